using System.Collections.Generic;
using System.Xml.Serialization;
using PDF.Parser.Interfaces;

namespace PDF.Parser.Configs
{
    /// <summary>The parts of the config XML that the config editor (FormPdfStructure) edits.</summary>
    public partial class TemplatePage
    {
        public TemplatePage(int pageNr, string name) : this(pageNr)
        {
            Name = name;
        }

        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>"(page number) name", as the config editor's page nodes show it.</summary>
        public override string ToString() => "(" + (PageNr + 1) + ") " + Name;
    }

    /// <summary>
    /// A table is either a condition on the table of its name (SELECT * FROM name WHERE condition)
    /// or a whole SELECT; a detail table names its master table.
    /// </summary>
    public partial class ParserTable
    {
        public ParserTable()
        {
        }

        /// <summary>A table of a whole SELECT (the config editor's "SQL").</summary>
        public ParserTable(string tableName, string sqlSelect, List<ParserParameter> parameters)
        {
            Name = tableName;
            Sql = sqlSelect;
            SqlSelectSpecified = true;
            Parameters = parameters;
        }

        /// <summary>A condition on the table of its name (the config editor's "Condition").</summary>
        public ParserTable(string tableName, List<ParserParameter> parameters, string condition)
        {
            Name = tableName;
            Condition = condition;
            ConditionSpecified = true;
            Parameters = parameters;
        }

        [XmlIgnore]
        public string TableName { get => Name; set => Name = value; }

        [XmlIgnore]
        public string SqlSelect { get => Sql; set => Sql = value; }

        [XmlIgnore]
        public bool SqlSelectSpecified { get; set; }

        [XmlAttribute]
        public string Condition { get; set; }

        [XmlIgnore]
        public bool ConditionSpecified { get; set; }

        [XmlAttribute]
        public string MasterTable { get; set; }

        [XmlIgnore]
        public bool MasterTableSpecified { get; set; }

        public List<DefaultCategory> DefaultCategories { get; set; } = new List<DefaultCategory>();
    }

    /// <summary>A parameter takes its value from a field of another table (the master) or from its script.</summary>
    public partial class ParserParameter
    {
        public ParserParameter()
        {
        }

        public ParserParameter(string name)
        {
            Name = name;
        }

        [XmlAttribute]
        public string NameInOtherTable { get; set; }

        [XmlAttribute]
        public string FromTable { get; set; }
    }

    /// <summary>The default values of a table's new records when the category applies (When).</summary>
    public partial class DefaultCategory
    {
        public DefaultCategory()
        {
        }

        public DefaultCategory(string when)
        {
            Name = when;
        }

        [XmlIgnore]
        public string When { get => Name; set => Name = value; }

        public List<TemplateField> Defaults { get; set; } = new List<TemplateField>();
    }
}
