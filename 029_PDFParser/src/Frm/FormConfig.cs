using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using PDF.Parser.Interfaces;
using WNClassLibrary;

namespace PDF.Parser.Frm.Formfields
{
    /// <summary>A tab of an FRM form with its fields.</summary>
    public class FormTab : FormField, IParserPage
    {
        public FormTab()
        {
        }

        public FormTab(FormField other) : base(other)
        {
        }

        [XmlAttribute]
        public string IconFile { get; set; }

        public override FieldType FieldType => FieldType.Tab;

        public List<FormField> Fields { get; set; } = new List<FormField>();

        public void AddItem(object item, int index) => Insert(Fields, item, index);

        public bool DeleteItem(object item) => Remove(Fields, item);

        public int IndexOf(object item) => Fields.IndexOf(item as FormField);

        public List<IParserField> GetAllFields() => Flatten(Fields).Cast<IParserField>().ToList();

        public List<IParserControl> GetAllControls() => new List<IParserControl>();

        public void RemoveField(string fieldname) => DeleteItem(Fields.FirstOrDefault(f => f.Name == fieldname));

        public List<IParserField> GetNextLevelFields() => Fields.Cast<IParserField>().ToList();

        /// <summary>Inserts at index; a negative or too large index appends.</summary>
        internal static void Insert(List<FormField> fields, object item, int index)
        {
            if (!(item is FormField f)) return;
            if (index < 0 || index > fields.Count) fields.Add(f);
            else fields.Insert(index, f);
        }

        /// <summary>Removes the field from this list or from a group in it.</summary>
        internal static bool Remove(List<FormField> fields, object item)
        {
            if (item is FormField f && fields.Remove(f)) return true;
            return fields.OfType<ContainerFormField>().Any(c => Remove(c.Controls, item));
        }

        /// <summary>The fields with those of the groups in them.</summary>
        internal static IEnumerable<FormField> Flatten(IEnumerable<FormField> fields)
        {
            foreach (var f in fields)
            {
                yield return f;
                if (f is ContainerFormField c)
                    foreach (var sub in Flatten(c.Controls)) yield return sub;
            }
        }
    }
}

namespace PDF.Parser.Configs
{
    using PDF.Parser.Frm.Formfields;

    /// <summary>
    /// The contents of an .frm file (XML): its name, information entries (/CONFIGFILES names the
    /// config XMLs with the field scripts, /PARAMS the grids FillPDF offers) and its tabs.
    /// </summary>
    public class FormConfig : IParserField, IParserPage
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public string Version { get; set; }

        public PropertyList Properties { get; set; } = new PropertyList();

        public List<FormTab> Tabs { get; set; } = new List<FormTab>();

        /// <summary>Removes a tab or a field wherever it stands.</summary>
        public bool DeleteItem(object item)
        {
            if (item is FormTab t) return Tabs.Remove(t);
            return Tabs.Any(tab => FormTab.Remove(tab.Fields, item));
        }

        public void AddItem(object item, int index)
        {
            if (!(item is FormTab t)) return;
            if (index < 0 || index > Tabs.Count) Tabs.Add(t);
            else Tabs.Insert(index, t);
        }

        public int IndexOf(object item) => Tabs.IndexOf(item as FormTab);

        public List<IParserField> GetNextLevelFields() => Tabs.Cast<IParserField>().ToList();

        public List<IParserField> GetAllFields() => AllFields.Cast<IParserField>().ToList();

        public List<IParserControl> GetAllControls() => new List<IParserControl>();

        public void RemoveField(string fieldname) => DeleteItem(Tabs.FirstOrDefault(t => t.Name == fieldname));

        // The designer's tree holds the form itself as its root field.
        string IParserField.FieldName => Name;

        FieldType IParserField.FieldType => FieldType.Config;

        object IParserField.Value { get; set; }

        bool IParserField.Visible { get; set; } = true;

        bool IParserField.Mandatory { get; set; }

        int IParserField.RowConfig { get; set; }

        public IEnumerable<FormField> AllFields => Tabs.SelectMany(t => FormTab.Flatten(t.Fields));

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(FormConfig));

        public static FormConfig Load(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                return (FormConfig)Serializer.Deserialize(stream);
            }
        }

        public void Save(string fileName)
        {
            using (var stream = File.Create(fileName))
            {
                Serializer.Serialize(stream, this);
            }
        }
    }
}
