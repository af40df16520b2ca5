using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PDF.Parser.Interfaces;

namespace PDF.Parser.Configs
{
    /// <summary>
    /// A config XML of a template (a name in the template's /CONFIGFILES, in the template folder):
    /// &lt;ParserConfig&gt; with &lt;ParserTables&gt;, &lt;TemplateGlobals&gt; (TemplateField
    /// elements whose VALUE becomes a global), &lt;TemplatePages&gt; (TemplatePage elements with
    /// their TemplateFields) and &lt;DefaultCategories&gt;.
    /// </summary>
    public class ParserConfig : IParserConfig
    {
        public List<ParserTable> ParserTables { get; set; } = new List<ParserTable>();

        public List<TemplateField> TemplateGlobals { get; set; } = new List<TemplateField>();

        public List<TemplatePage> TemplatePages { get; set; } = new List<TemplatePage>();

        public List<DefaultCategory> DefaultCategories { get; set; } = new List<DefaultCategory>();

        /// <summary>The field of that name on any page, else the global; the case is ignored.</summary>
        public TemplateField GetTemplateFeld(string name)
        {
            return TemplatePages.SelectMany(p => p.TemplateFields).Concat(TemplateGlobals)
                .FirstOrDefault(f => string.Equals(f.TemplateName?.Trim(), name?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public static ParserConfig Load(string fileName)
        {
            using (var reader = new StreamReader(fileName))
            {
                return (ParserConfig)new XmlSerializer(typeof(ParserConfig)).Deserialize(reader);
            }
        }

        public void Save(string fileName)
        {
            using (var writer = new StreamWriter(File.Create(fileName)))
            {
                new XmlSerializer(typeof(ParserConfig)).Serialize(writer, this);
            }
        }
    }

    public partial class TemplatePage
    {
        public TemplatePage()
        {
        }

        public TemplatePage(int pageNr)
        {
            PageNr = pageNr;
        }

        [XmlAttribute]
        public int PageNr { get; set; }

        public List<TemplateField> TemplateFields { get; set; } = new List<TemplateField>();
    }

    /// <summary>A table the data module loads for the template: its name and SQL with @parameters.</summary>
    public partial class ParserTable
    {
        [XmlAttribute]
        public string Name { get; set; }

        public string Sql { get; set; }

        public List<ParserParameter> Parameters { get; set; } = new List<ParserParameter>();
    }

    public partial class ParserParameter
    {
        [XmlAttribute]
        public string Name { get; set; }

        public string Script { get; set; }
    }

    public partial class DefaultCategory
    {
        [XmlAttribute]
        public string Name { get; set; }
    }

    /// <summary>The pages (PDF) or tabs (form) of an opened document.</summary>
    public class DocView
    {
        public List<IParserFieldCollection> Tabs { get; set; } = new List<IParserFieldCollection>();
    }
}
