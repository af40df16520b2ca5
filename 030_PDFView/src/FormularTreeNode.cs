using System.Windows.Forms;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;

namespace PDF.View {
	/// <summary>
	/// Mirrors the form structure, from config to tabs to fields, with container fields nested
	/// recursively as FORMGROUP. lf must match the given type, or the cast throws.
	/// </summary>
	public class FormularTreeNode : TreeNode {

		public IParserField LinkedField;
		public FieldType Type;

		public FormularTreeNode (IParserField lf, FieldType type) {
			LinkedField = lf;
			Type = type;
			switch (type) {
				case FieldType.FORMCONFIG: {
					var config=(FormConfig)lf;
					Name=config.Name;
					Text=config.Name;
					foreach (var tab in config.Tabs) {
						Nodes.Add(new FormularTreeNode(tab, FieldType.FORMPAGE));
					}
				}
					break;
				case FieldType.FORMPAGE: {
					var config=(FormTab)lf;
					Name=config.Name;
					Text=config.Name;
					foreach (var field in config.Fields) {
						Nodes.Add(field is ContainerFormField ? new FormularTreeNode(field as ContainerFormField, FieldType.FORMGROUP) : new FormularTreeNode(field, FieldType.FORMFIELD));
					}
				}
					break;
				case FieldType.FORMFIELD: {
					var config=(FormField)lf;
					Name=config.Name;
					Text=config.Name;
					// The kind is narrowed to the concrete control. A subclass that is not listed
					// keeps FORMFIELD.
					if (config is TextFormField) {
						Type=FieldType.STATICTEXT;
					}else if (config is CheckBoxFormField) {
						Type=FieldType.CHECKBOX;
					}else if (config is ComboBoxFormField) {
						Type=FieldType.DROPDOWN;
					}else if (config is ListBoxFormField) {
						Type=FieldType.LISTBOX;
					}else if (config is RadioFormField) {
						Type=FieldType.RADIOBUTTON;
					}else if (config is PictureFormField) {
						Type=FieldType.IMAGE;
					}else if (config is ButtonFormField) {
						Type=FieldType.BUTTON;
					}
				}
					break;
				case FieldType.FORMGROUP: {
					var config=(ContainerFormField)lf;
					Name=config.Name;
					Text=config.Name;
					foreach (var ff in config.Controls) {
						Nodes.Add(ff is ContainerFormField ? new FormularTreeNode(ff as ContainerFormField, FieldType.FORMGROUP) : new FormularTreeNode(ff, FieldType.FORMFIELD));
					}
				}
					break;
				// Placeholder node, named "NEU". Types not listed leave Name and Text unset.
				case FieldType.PARSERGLOBALS:
					Name="NEU";
					Text="NEU";
					break;
			}
		}
	}
}
