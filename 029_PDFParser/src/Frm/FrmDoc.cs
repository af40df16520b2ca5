using PDF.Parser.Frm.Formfields;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDF.Parser.Interfaces;
using WNClassLibrary;

namespace PDF.Parser.Configs
{
    /// <summary>
    /// An opened FRM form: its FormConfig, the config XMLs it names, the window it is filled
    /// into (FormView) and, once filled, one collection of controls per tab (DocView.Tabs).
    /// </summary>
    public class FrmDoc : BaseDoc
    {
        public FrmDoc(FileInfo fileInfo, string configFolder, bool create)
        {
            TemplateFilename = fileInfo.FullName;
            Document = create || !fileInfo.Exists ? new FormConfig { Name = fileInfo.Name } : FormConfig.Load(fileInfo.FullName);
            if (string.IsNullOrEmpty(Document.Name)) Document.Name = fileInfo.Name;
            LoadConfigs(configFolder);
        }

        public FormConfig Document { get; }

        public IFormView FormView { get; set; }

        public override List<IParserPage> Tabs => Document.Tabs.Cast<IParserPage>().ToList();

        public override PropertyList Properties => Document.Properties;

        public override PropertyItem GetProperty(string name)
        {
            return Document.Properties.Items.FirstOrDefault(p => p.Key == name);
        }

        /// <summary>The names of the form's fields, groups included.</summary>
        public override List<string> GetFieldNames()
        {
            return Document.AllFields.Select(f => f.Name).ToList();
        }

        /// <summary>A filled form is stored through its write-back scripts, not as a file.</summary>
        public override void Save(string destination)
        {
        }

        /// <summary>Writes the form; a bare file name goes into the template folder.</summary>
        public override void SaveTemplate(string destination)
        {
            if (!Path.IsPathRooted(destination)) destination = Path.Combine(ConfigFolder ?? "", destination);
            Document.Save(destination);
            TemplateFilename = destination;
        }

        public override void ChangeProperty(string name, string text)
        {
            var item = GetProperty(name);
            if (item == null) Document.Properties.Add(name, text);
            else item.Value = text;
        }

        protected override Dictionary<string, FieldType> GetFieldTypes()
        {
            return Document.AllFields.Where(f => f.Name != null).GroupBy(f => f.Name).ToDictionary(g => g.Key, g => g.First().FieldType);
        }
    }
}
