/*
 * Defines the XML-serialized field model of an FRM form and the input checks of its text fields.
 * FormField holds the settings every kind shares; each subclass adds its own attributes and
 * reports its kind through the FieldType override. The XmlInclude list on FormField lets the
 * serializer write and read the subclasses inside lists typed as FormField. Each subclass's
 * FormField constructor copies the common settings, so a field can be rebuilt as another kind
 * keeping its name, label and layout. ContainerFormField nests fields and reuses FormTab's static
 * helpers. FrmValidator checks a field's current Value and shows a message box when a check fails.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using PDF.Parser.Interfaces;
using WNClassLibrary;

namespace PDF.Parser.Frm.Formfields
{
    /// <summary>How a radio group lays out its choices.</summary>
    public enum Orientation
    {
        Vertical,
        Horizontal
    }

    /// <summary>The input check of a text field.</summary>
    public enum Validationtype
    {
        /// <summary>
        /// First member, so a TextValidation that never had its Type set (value 0) performs no
        /// check.
        /// </summary>
        No_validation,
        Number,
        Date,
        Time
    }

    public class TextValidation
    {
        [XmlAttribute]
        public Validationtype Type { get; set; }

        /// <summary>Decimals of a number; none without a number check.</summary>
        public int? Digits { get; set; }

        /// <summary>The limits of a number (decimal) or a date/time (DateTime).</summary>
        public object MinValue { get; set; }

        public object MaxValue { get; set; }

        /// <summary>The longest text allowed; none or 0 for any.</summary>
        public int? MaxLength { get; set; }
    }

    /// <summary>The kind of a list column.</summary>
    public enum ListItemPropertyType
    {
        TEXT,
        CHECK,
        CHECK2
    }

    /// <summary>A column of a list field: the record property it shows and its title.</summary>
    public class ListItemProperty
    {
        public ListItemProperty()
        {
        }

        /// <summary>
        /// Copies the three settings into a new column object, so editing the copy leaves the
        /// source column as it was.
        /// </summary>
        public ListItemProperty(ListItemProperty other)
        {
            PropName = other.PropName;
            Title = other.Title;
            PropType = other.PropType;
        }

        [XmlAttribute]
        public string PropName { get; set; }

        [XmlAttribute]
        public string Title { get; set; }

        [XmlAttribute]
        public ListItemPropertyType PropType { get; set; }
    }

    /// <summary>The free-text choice of a radio group ("Sonstige").</summary>
    public class RadioTemplateField
    {
        public RadioTemplateField()
        {
        }

        public RadioTemplateField(string title, string fieldName, string tagValue, FieldType fieldType)
        {
            Title = title;
            FieldName = fieldName;
            TagValue = tagValue;
            FieldType = fieldType;
        }

        /// <summary>The name of the free text in the config's scripts.</summary>
        [XmlAttribute]
        public string FieldName { get; set; }

        [XmlAttribute]
        public FieldType FieldType { get; set; }

        [XmlAttribute]
        public string Title { get; set; }

        [XmlAttribute]
        public string TagValue { get; set; }
    }

    /// <summary>
    /// A field of an FRM form. Its scripts are the template field of the same name in the
    /// form's config XML, as with the fields of a PDF template.
    /// </summary>
    [XmlInclude(typeof(TextFormField)), XmlInclude(typeof(CheckBoxFormField)), XmlInclude(typeof(ComboBoxFormField)),
     XmlInclude(typeof(RadioFormField)), XmlInclude(typeof(ListBoxFormField)), XmlInclude(typeof(PictureFormField)),
     XmlInclude(typeof(ButtonFormField)), XmlInclude(typeof(ContainerFormField))]
    public class FormField : IParserField
    {
        public FormField()
        {
        }

        /// <summary>A field of another kind made from the common settings of this one.</summary>
        public FormField(FormField other)
        {
            Name = other.Name;
            // Copies the backing field rather than FieldName, so a field whose script name was
            // never set keeps following Name instead of freezing the fallback value.
            fieldName = other.fieldName;
            Label = other.Label;
            ReadOnly = other.ReadOnly;
            Mandatory = other.Mandatory;
            Visible = other.Visible;
            FieldWidth = other.FieldWidth;
            RowConfig = other.RowConfig;
        }

        /// <summary>The field name as the config's template fields are named.</summary>
        [XmlIgnore]
        public string MappingName => FieldName?.ToUpper();

        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>The name of the field in the config's scripts; the name when not set.</summary>
        [XmlAttribute]
        public string FieldName { get => fieldName ?? Name; set => fieldName = value; }

        private string fieldName;

        [XmlAttribute]
        public string Label { get; set; }

        [XmlAttribute]
        public bool ReadOnly { get; set; }

        [XmlAttribute]
        public bool Mandatory { get; set; }

        /// <summary>
        /// XmlSerializer builds the object before reading attributes, so a field saved without this
        /// attribute stays visible; the same holds for the width of 400.
        /// </summary>
        [XmlAttribute]
        public bool Visible { get; set; } = true;

        [XmlAttribute]
        public int FieldWidth { get; set; } = 400;

        [XmlAttribute]
        public int RowConfig { get; set; }

        /// <summary>
        /// Runtime-only values, not written to the .frm file.
        /// </summary>
        [XmlIgnore]
        public object FieldTag { get; set; }

        [XmlIgnore]
        public object Value { get; set; }

        /// <summary>
        /// Computed from the subclass, never stored; the base class reports Undefined.
        /// </summary>
        [XmlIgnore]
        public virtual FieldType FieldType => FieldType.Undefined;

        /// <summary>
        /// The designer shows the label, or the name when the label is null or empty.
        /// </summary>
        public override string ToString() => string.IsNullOrEmpty(Label) ? Name : Label;
    }

    public class TextFormField : FormField
    {
        public TextFormField()
        {
        }

        public TextFormField(FormField other) : base(other)
        {
        }

        [XmlAttribute]
        public int RowCount { get; set; } = 1;

        [XmlAttribute]
        public string Unit { get; set; }

        /// <summary>
        /// Starts as a TextValidation of Type No_validation, so code reading Validation on a new
        /// field gets an object rather than null.
        /// </summary>
        public TextValidation Validation { get; set; } = new TextValidation();

        public override FieldType FieldType => FieldType.Text;
    }

    public class CheckBoxFormField : FormField
    {
        public CheckBoxFormField()
        {
        }

        public CheckBoxFormField(FormField other) : base(other)
        {
        }

        /// <summary>
        /// The strings this checkbox stands for when checked or unchecked; ValueNull and
        /// ValueNullAllowed cover the third, empty state.
        /// </summary>
        [XmlAttribute]
        public string ValueChecked { get; set; } = "T";

        [XmlAttribute]
        public string ValueUnchecked { get; set; } = "F";

        [XmlAttribute]
        public string ValueNull { get; set; }

        [XmlAttribute]
        public bool ValueNullAllowed { get; set; }

        public override FieldType FieldType => FieldType.Checkbox;
    }

    public class ComboBoxFormField : FormField
    {
        public ComboBoxFormField()
        {
        }

        public ComboBoxFormField(FormField other) : base(other)
        {
        }

        public PropertyList Values { get; set; } = new PropertyList();

        [XmlAttribute]
        public bool Editable { get; set; }

        [XmlAttribute]
        public bool Searchable { get; set; }

        public override FieldType FieldType => FieldType.Combobox;
    }

    public class RadioFormField : FormField
    {
        public RadioFormField()
        {
        }

        public RadioFormField(FormField other) : base(other)
        {
        }

        public PropertyList Values { get; set; } = new PropertyList();

        [XmlAttribute]
        public Orientation Orientation { get; set; }

        [XmlAttribute]
        public bool MultiSelection { get; set; }

        public RadioTemplateField Sonstige { get; set; }

        /// <summary>
        /// The kind follows from Sonstige: without a free-text choice it is a plain radio group,
        /// with one it is RadioText.
        /// </summary>
        public override FieldType FieldType => Sonstige == null ? FieldType.Radiobutton : FieldType.RadioText;
    }

    public class ListBoxFormField : FormField
    {
        public ListBoxFormField()
        {
        }

        public ListBoxFormField(FormField other) : base(other)
        {
        }

        public List<ListItemProperty> ListFields { get; set; } = new List<ListItemProperty>();

        public override FieldType FieldType => FieldType.Listbox;
    }

    public class PictureFormField : FormField
    {
        public PictureFormField()
        {
        }

        public PictureFormField(FormField other) : base(other)
        {
        }

        [XmlAttribute]
        public bool Signature { get; set; }

        public override FieldType FieldType => FieldType.Image;
    }

    public class ButtonFormField : FormField
    {
        public ButtonFormField()
        {
        }

        public ButtonFormField(FormField other) : base(other)
        {
        }

        [XmlAttribute]
        public string IconFile { get; set; }

        public override FieldType FieldType => FieldType.Button;
    }

    /// <summary>A group of fields: Mini shows a small header, Collapsed starts it folded.</summary>
    public class ContainerFormField : FormField, IParserPage
    {
        public ContainerFormField()
        {
        }

        public ContainerFormField(FormField other) : base(other)
        {
        }

        [XmlAttribute]
        public bool Mini { get; set; }

        [XmlAttribute]
        public bool Collapsed { get; set; }

        [XmlAttribute]
        public bool HasFrame { get; set; } = true;

        [XmlAttribute]
        public Orientation Orientation { get; set; }

        public List<FormField> Controls { get; set; } = new List<FormField>();

        public override FieldType FieldType => FieldType.Container;

        /// <summary>
        /// Uses the same helpers as a tab, so a negative or too-large index appends and a removal
        /// also searches groups nested in this one.
        /// </summary>
        public void AddItem(object item, int index) => FormTab.Insert(Controls, item, index);

        public bool DeleteItem(object item) => FormTab.Remove(Controls, item);

        public int IndexOf(object item) => Controls.IndexOf(item as FormField);

        /// <summary>
        /// Depth-first: each group comes before its own members, then the fields after it.
        /// </summary>
        public List<IParserField> GetAllFields() => FormTab.Flatten(Controls).Cast<IParserField>().ToList();

        public List<IParserControl> GetAllControls() => new List<IParserControl>();

        /// <summary>
        /// Looks up the name only among the direct controls; when none matches, null goes to
        /// DeleteItem, which then removes nothing and returns false.
        /// </summary>
        public void RemoveField(string fieldname) => DeleteItem(Controls.FirstOrDefault(f => f.Name == fieldname));

        public List<IParserField> GetNextLevelFields() => Controls.Cast<IParserField>().ToList();
    }

    /// <summary>The place-holder of a field being added in the designer, until its kind is chosen.</summary>
    public class FormFieldTemplate : FormField
    {
        public FormFieldTemplate(string name)
        {
            Name = name;
        }

        public override FieldType FieldType => FieldType.Template;
    }

    /// <summary>The input checks of the form's text fields; a failed check tells the user.</summary>
    public static class FrmValidator
    {
        public static bool DateTimeValidation(IParserField field, TextValidation validation)
        {
            // Empty or whitespace input passes, so the date check does not make a field mandatory;
            // parsing uses the current culture.
            var text = field.Value?.ToString();
            var ok = string.IsNullOrWhiteSpace(text) || System.DateTime.TryParse(text, out _);
            return Report(ok, field, "Bitte ein gültiges Datum bzw. eine gültige Zeit eingeben.");
        }

        public static bool NumberValidation(IParserField field, TextValidation validation)
        {
            var text = field.Value?.ToString();
            // Points are turned into commas before parsing with the de-AT culture, where the comma
            // is the decimal separator, so "12.5" becomes "12,5" and passes as twelve and a half,
            // while "abc" fails.
            var ok = string.IsNullOrWhiteSpace(text) || double.TryParse(text.Replace('.', ','), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo("de-AT"), out _);
            return Report(ok, field, "Bitte eine Zahl eingeben.");
        }

        public static bool MaxLengthValidation(IParserField field, TextValidation validation)
        {
            var text = field.Value?.ToString() ?? "";
            // No limit when validation is null, MaxLength is null or it is zero or below;
            // otherwise, with MaxLength 5, "Wiener" (6 characters) fails. A null Value counts as
            // an empty text.
            var ok = (validation?.MaxLength ?? 0) <= 0 || text.Length <= validation.MaxLength;
            return Report(ok, field, "Der Text ist länger als " + validation?.MaxLength + " Zeichen.");
        }

        private static bool Report(bool ok, IParserField field, string message)
        {
            // The box appears only on failure and is titled with the field's FieldName, or its
            // Name when that is null; the result is returned unchanged so callers can act on it.
            if (!ok) System.Windows.Forms.MessageBox.Show(message, field.FieldName ?? field.Name);
            return ok;
        }
    }
}
