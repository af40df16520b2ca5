// Stand-in for the form fields and widgets of XFINIUM.PDF (paid, not served here): the field
// dictionaries of a PDF read and written through PDFsharp. Changed values set /NeedAppearances,
// so viewers draw them; reading back takes /V.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PdfSharp.Pdf;
using Xfinium.Pdf.Graphics;

namespace Xfinium.Pdf.Forms
{
    public class PdfField
    {
        private object memoryValue;

        internal PdfField(PdfDictionary dictionary, string name, PdfPage page)
        {
            Dictionary = dictionary;
            fullName = name;
            FieldPage = page;
        }

        private string fullName;

        /// <summary>The page the field was found on (its first widget's).</summary>
        internal PdfPage FieldPage { get; }

        internal PdfDictionary Dictionary { get; set; }

        /// <summary>The fully qualified name; setting it renames the field (its /T).</summary>
        public string Name
        {
            get => fullName;
            set
            {
                Dictionary.Elements.SetString("/T", value);
                fullName = value;
            }
        }

        public string AlternateName
        {
            get => Dictionary.Elements.GetString("/TU");
            set => Dictionary.Elements.SetString("/TU", value ?? "");
        }

        public string MappingName
        {
            get => Dictionary.Elements.ContainsKey("/TM") ? Dictionary.Elements.GetString("/TM") : null;
            set => Dictionary.Elements.SetString("/TM", value ?? "");
        }

        public bool ReadOnly
        {
            get => (Flags & 1) != 0;
            set => Flags = value ? Flags | 1 : Flags & ~1;
        }

        internal int Flags
        {
            get => (Inherited(Dictionary, "/Ff") as PdfInteger)?.Value ?? 0;
            set => Dictionary.Elements.SetInteger("/Ff", value);
        }

        /// <summary>
        /// /V as text (a name without its slash). Text, numbers and dates are written to /V; any
        /// other object (an image stream) is only kept with the field.
        /// </summary>
        public virtual object Value
        {
            get
            {
                if (memoryValue != null)
                {
                    return memoryValue;
                }
                var v = Inherited(Dictionary, "/V");
                if (v is PdfName n)
                {
                    return n.Value.TrimStart('/');
                }
                return (v as PdfString)?.Value;
            }
            set
            {
                memoryValue = null;
                if (value == null)
                {
                    Dictionary.Elements.Remove("/V");
                }
                else if (value is string || value.GetType().IsPrimitive || value is decimal || value is System.DateTime)
                {
                    Dictionary.Elements.SetString("/V", System.Convert.ToString(value, CultureInfo.CurrentCulture));
                }
                else
                {
                    memoryValue = value;
                    return;
                }
                Owner?.Form.SetNeedAppearances();
            }
        }

        public List<PdfFieldWidget> Widgets
        {
            get
            {
                var kids = Dictionary.Elements.GetArray("/Kids");
                var dicts = kids == null
                    ? new List<PdfDictionary> { Dictionary }
                    : kids.Elements.Select(PdfDocumentForm.Resolve).Where(d => d != null).ToList();
                return dicts.Select(d => CreateWidget(d)).ToList();
            }
        }

        internal PdfFixedDocument Owner => FieldPage?.Document;

        internal virtual PdfFieldWidget CreateWidget(PdfDictionary widget) => new PdfFieldWidget(widget, this);

        internal static PdfItem Inherited(PdfDictionary dict, string key)
        {
            for (var d = dict; d != null; d = PdfDocumentForm.Resolve(d.Elements["/Parent"]))
            {
                if (d.Elements.ContainsKey(key))
                {
                    var item = d.Elements[key];
                    return (item as PdfSharp.Pdf.Advanced.PdfReference)?.Value ?? item;
                }
            }
            return null;
        }

        internal static string FullName(PdfDictionary dict)
        {
            var parts = new List<string>();
            for (var d = dict; d != null; d = PdfDocumentForm.Resolve(d.Elements["/Parent"]))
            {
                if (d.Elements.ContainsKey("/T"))
                {
                    parts.Insert(0, d.Elements.GetString("/T"));
                }
            }
            return string.Join(".", parts);
        }

        /// <summary>Adds the terminal fields below dict (kids that carry a /T are fields).</summary>
        internal static void Collect(PdfDictionary dict, string parent, List<PdfField> list, PdfFixedDocument document)
        {
            if (dict == null)
            {
                return;
            }
            var kids = dict.Elements.GetArray("/Kids");
            var fieldKids = kids?.Elements.Select(PdfDocumentForm.Resolve).Where(k => k != null && k.Elements.ContainsKey("/T")).ToList();
            if (fieldKids != null && fieldKids.Count > 0)
            {
                foreach (var kid in fieldKids)
                {
                    Collect(kid, null, list, document);
                }
                return;
            }
            list.Add(Create(dict, FullName(dict), FindPage(dict, document)));
        }

        private static PdfPage FindPage(PdfDictionary field, PdfFixedDocument document)
        {
            var kids = field.Elements.GetArray("/Kids");
            var widget = kids != null && kids.Elements.Count > 0 ? PdfDocumentForm.Resolve(kids.Elements[0]) : field;
            return document.Pages.FirstOrDefault(p => p.AnnotationDictionaries().Contains(widget)) ?? (document.Pages.Count > 0 ? document.Pages[0] : null);
        }

        internal static PdfField Create(PdfDictionary dict, string name, PdfPage page)
        {
            var type = (Inherited(dict, "/FT") as PdfName)?.Value;
            var flags = (Inherited(dict, "/Ff") as PdfInteger)?.Value ?? 0;
            switch (type)
            {
                case "/Tx":
                    return new PdfTextBoxField(dict, name, page);
                case "/Btn":
                    if ((flags & (1 << 16)) != 0)
                    {
                        return new PdfPushButtonField(dict, name, page);
                    }
                    if ((flags & (1 << 15)) != 0)
                    {
                        return new PdfRadioButtonField(dict, name, page);
                    }
                    return new PdfCheckBoxField(dict, name, page);
                case "/Ch":
                    if ((flags & (1 << 17)) != 0)
                    {
                        return new PdfComboBoxField(dict, name, page);
                    }
                    return new PdfListBoxField(dict, name, page);
                default:
                    return new PdfField(dict, name, page);
            }
        }
    }

    public class PdfTextBoxField : PdfField
    {
        internal PdfTextBoxField(PdfDictionary dictionary, string name, PdfPage page) : base(dictionary, name, page)
        {
        }

        public bool Multiline => (Flags & (1 << 12)) != 0;

        public string Text
        {
            get => Value?.ToString();
            set => Value = value;
        }

        internal override PdfFieldWidget CreateWidget(PdfDictionary widget) => new PdfTextBoxWidget(widget, this);
    }

    public class PdfPushButtonField : PdfField
    {
        internal PdfPushButtonField(PdfDictionary dictionary, string name, PdfPage page) : base(dictionary, name, page)
        {
        }
    }

    public class PdfComboBoxField : PdfField
    {
        internal PdfComboBoxField(PdfDictionary dictionary, string name, PdfPage page) : base(dictionary, name, page)
        {
        }
    }

    public class PdfListBoxField : PdfField
    {
        internal PdfListBoxField(PdfDictionary dictionary, string name, PdfPage page) : base(dictionary, name, page)
        {
        }
    }

    /// <summary>Checked when /V names the export value of its widget (not /Off).</summary>
    public class PdfCheckBoxField : PdfField
    {
        internal PdfCheckBoxField(PdfDictionary dictionary, string name, PdfPage page) : base(dictionary, name, page)
        {
        }

        public bool Checked
        {
            get
            {
                var v = base.Value as string;
                return !string.IsNullOrEmpty(v) && v != "Off";
            }
            set => Select(value ? ExportValue : null);
        }

        /// <summary>
        /// The export value checks the box, "Off" or nothing unchecks it; any other text changes
        /// nothing.
        /// </summary>
        public override object Value
        {
            get => base.Value;
            set
            {
                var text = value?.ToString().Trim();
                if (string.IsNullOrEmpty(text) || text == "Off")
                {
                    Checked = false;
                }
                else if (string.Equals(text, ExportValue, System.StringComparison.OrdinalIgnoreCase))
                {
                    Checked = true;
                }
            }
        }

        private string ExportValue => (Widgets.FirstOrDefault() as PdfCheckBoxWidget)?.ExportValue ?? "Yes";

        internal override PdfFieldWidget CreateWidget(PdfDictionary widget) => new PdfCheckBoxWidget(widget, this);

        /// <summary>Sets /V and each widget's /AS to the given export value, or /Off.</summary>
        internal void Select(string export)
        {
            Dictionary.Elements.SetName("/V", "/" + (export ?? "Off"));
            foreach (var widget in Widgets.OfType<PdfButtonWidget>())
            {
                var on = export != null && widget.ExportValue == export;
                widget.Dictionary.Elements.SetName("/AS", "/" + (on ? export : "Off"));
            }
        }
    }

    /// <summary>Its value is the export value of the chosen button; an unknown one changes nothing.</summary>
    public class PdfRadioButtonField : PdfCheckBoxField
    {
        internal PdfRadioButtonField(PdfDictionary dictionary, string name, PdfPage page) : base(dictionary, name, page)
        {
        }

        public override object Value
        {
            get => base.Value as string == "Off" ? null : base.Value;
            set
            {
                var widget = Widgets.OfType<PdfButtonWidget>().FirstOrDefault(w => value != null && string.Equals(w.ExportValue, value.ToString().Trim(), System.StringComparison.OrdinalIgnoreCase));
                if (widget != null)
                {
                    Select(widget.ExportValue);
                }
            }
        }

        internal override PdfFieldWidget CreateWidget(PdfDictionary widget) => new PdfRadioButtonWidget(widget, this);
    }
}
