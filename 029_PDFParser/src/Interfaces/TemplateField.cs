using System.Collections.Generic;
using System.Xml.Serialization;

namespace PDF.Parser.Interfaces
{
    /// <summary>
    /// A field of a template config: the PDF field (or global) it belongs to and its scripts.
    /// Script gives the values the field is filled with (VALUE, DEFAULT, FILL, VISIBLE, REMOVE,
    /// INDEX, LOOKUP, DRAWTABLE, TABLECOLUMN, DATASOURCE), WritebackScript reads a filled field
    /// back, DocScript gives the control's event scripts by injection type.
    /// </summary>
    public class TemplateField
    {
        public TemplateField()
        {
        }

        public TemplateField(string templateName)
        {
            TemplateName = templateName;
        }

        public TemplateField(TemplateField source)
        {
            TemplateName = source.TemplateName;
            Script = source.Script;
            WritebackScript = source.WritebackScript;
            DocScript = source.DocScript;
            Fieldtype = source.Fieldtype;
            Unchangeable = source.Unchangeable;
            PageDependent = source.PageDependent;
        }

        [XmlAttribute]
        public string TemplateName { get; set; }

        [XmlAttribute]
        public FieldType Fieldtype { get; set; } = FieldType.Text;

        [XmlAttribute]
        public bool Unchangeable { get; set; }

        public string Script { get; set; }

        public string WritebackScript { get; set; }

        public string DocScript { get; set; }

        /// <summary>Set for the fields whose writeback script reads per page ("*P").</summary>
        [XmlIgnore]
        public bool PageDependent { get; set; }

        /// <summary>The values the last run of Script gave.</summary>
        [XmlIgnore]
        public Dictionary<string, object> CalculatedValues { get; set; } = new Dictionary<string, object>();
    }
}
