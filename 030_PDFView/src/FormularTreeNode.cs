using System.Windows.Forms;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.Parser.Configs;

namespace PDF.View {
	/// <summary>
	/// Mirrors the form structure, from config to tabs to fields, with container fields nested
	/// recursively as Container. lf must match the given type, or the cast throws.
	/// </summary>
	public class FormularTreeNode : TreeNode {

		public IParserField LinkedField;
		public FieldType Type;

		public FormularTreeNode (IParserField lf, FieldType type) {
			LinkedField = lf;
			Type = type;
			switch (type) {
				case FieldType.Config: {
					var config=(FormConfig)lf;
					Name=config.Name;
					Text=config.Name;
					foreach (var tab in config.Tabs) {
						Nodes.Add(new FormularTreeNode(tab, FieldType.Tab));
					}
				}
					break;
				case FieldType.Tab: {
					var config=(FormTab)lf;
					Name=config.Name;
					Text=config.Name;
					foreach (var field in config.Fields) {
						Nodes.Add(field is ContainerFormField ? new FormularTreeNode(field as ContainerFormField, FieldType.Container) : new FormularTreeNode(field, FieldType.Undefined));
					}
				}
					break;
				case FieldType.Undefined: {
					var config=(FormField)lf;
					Name=config.Name;
					Text=config.Name;
					// The kind is narrowed to the concrete control. A subclass that is not listed
					// keeps Undefined.
					if (config is TextFormField) {
						Type=FieldType.Text;
					}else if (config is CheckBoxFormField) {
						Type=FieldType.Checkbox;
					}else if (config is ComboBoxFormField) {
						Type=FieldType.Combobox;
					}else if (config is ListBoxFormField) {
						Type=FieldType.Listbox;
					}else if (config is RadioFormField) {
						Type=FieldType.Radiobutton;
					}else if (config is PictureFormField) {
						Type=FieldType.Image;
					}else if (config is ButtonFormField) {
						Type=FieldType.Button;
					}
				}
					break;
				case FieldType.Container: {
					var config=(ContainerFormField)lf;
					Name=config.Name;
					Text=config.Name;
					foreach (var ff in config.Controls) {
						Nodes.Add(ff is ContainerFormField ? new FormularTreeNode(ff as ContainerFormField, FieldType.Container) : new FormularTreeNode(ff, FieldType.Undefined));
					}
				}
					break;
				// Placeholder node, named "NEU". Types not listed leave Name and Text unset.
				case FieldType.Template:
					Name="NEU";
					Text="NEU";
					break;
			}
		}
	}
}
