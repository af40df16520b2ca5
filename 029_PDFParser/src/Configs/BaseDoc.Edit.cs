using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDF.Parser.Interfaces;
using PDF.Parser.Parser;
using WNClassLibrary;
using Xfinium.Pdf.Forms;

namespace PDF.Parser.Configs
{
    /// <summary>The editing of a template and its config XMLs (the config editor and the form designer).</summary>
    public abstract partial class BaseDoc
    {
        /// <summary>The folder of the config XMLs.</summary>
        public string ConfigFolder { get; private set; }

        public abstract List<string> GetFieldNames();

        /// <summary>Sets an information entry of the template.</summary>
        public abstract void ChangeProperty(string name, string text);

        protected abstract Dictionary<string, FieldType> GetFieldTypes();

        public void RefreshConfig()
        {
            Configs.Clear();
            LoadConfigs(ConfigFolder);
        }

        /// <summary>Writes the config XMLs the template names; one that does not exist yet is made empty.</summary>
        public void SaveConfig()
        {
            var names = GetSplittedStringProperty("/CONFIGFILES") ?? new List<string>();
            for (var i = 0; i < names.Count; i++)
            {
                var config = i < Configs.Count ? Configs[i] as ParserConfig : null;
                (config ?? new ParserConfig()).Save(Path.Combine(ConfigFolder ?? "", names[i]));
            }
            RefreshConfig();
        }

        /// <summary>Each template field of a document field takes the kind of that field.</summary>
        public void PresetTypes()
        {
            var types = GetFieldTypes();
            foreach (var tf in Configs.SelectMany(c => c.TemplatePages.SelectMany(p => p.TemplateFields)))
            {
                if (tf.TemplateName != null && types.TryGetValue(tf.TemplateName, out var type) && type != FieldType.Undefined)
                    tf.Fieldtype = type;
            }
        }

        /// <summary>Renames the template field in every config; an empty new name deletes it.</summary>
        public void ChangeOrDeleteTemplateField(string oldName, string newName)
        {
            foreach (var page in Configs.SelectMany(c => c.TemplatePages))
            {
                foreach (var tf in page.TemplateFields.Where(t => t.TemplateName == oldName).ToList())
                {
                    if (string.IsNullOrEmpty(newName)) page.TemplateFields.Remove(tf);
                    else tf.TemplateName = newName;
                }
            }
        }

        public TemplateField GetTemplateField(string name, int configNumber = 0)
        {
            return configNumber >= 0 && configNumber < Configs.Count ? Configs[configNumber].GetTemplateFeld(name) : null;
        }
    }

    public partial class PdfDoc
    {
        public override List<string> GetFieldNames()
        {
            return Document.Form.Fields.Select(f => f.Name).ToList();
        }

        public override void ChangeProperty(string name, string text)
        {
            Document.DocumentInformation.CosDictionary[name] = new Xfinium.Pdf.Core.Cos.PdfCosString(text);
        }

        protected override Dictionary<string, FieldType> GetFieldTypes()
        {
            var result = new Dictionary<string, FieldType>();
            foreach (var f in Document.Form.Fields)
            {
                result[f.Name] = f is PdfRadioButtonField ? FieldType.Radiobutton : f is PdfCheckBoxField ? FieldType.Checkbox
                    : f is PdfComboBoxField ? FieldType.Combobox : f is PdfListBoxField ? FieldType.Listbox
                    : f is PdfPushButtonField ? FieldType.Image : FieldType.Text;
            }
            return result;
        }

        /// <summary>The template page showing where the field stands (the config editor's preview).</summary>
        public ViewInfos GetViewInfos(string fieldname)
        {
            using (var stream = File.OpenRead(TemplateFilename))
            {
                return new ViewInfos(stream, fieldname);
            }
        }
    }
}
