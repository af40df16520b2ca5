// Stand-in for the field widgets of XFINIUM.PDF (paid, not served here): the widget annotation
// of a field (PDFsharp dictionary), its rectangle with the origin at the top left of its page,
// its font size (/DA), alignment (/Q) and export value (the "on" appearance name).
using System.Linq;
using PdfSharp.Pdf;
using Xfinium.Pdf.Graphics;

namespace Xfinium.Pdf.Forms
{
    public class PdfFieldWidget
    {
        private readonly PdfField owner;

        internal PdfFieldWidget(PdfDictionary dictionary, PdfField field)
        {
            Dictionary = dictionary;
            owner = field;
        }

        internal PdfDictionary Dictionary { get; }

        /// <summary>The page whose annotations hold this widget.</summary>
        public PdfPage Page
        {
            get
            {
                var document = owner.FieldPage?.Document;
                var page = document?.Pages.FirstOrDefault(p => p.AnnotationDictionaries().Contains(Dictionary));
                return page ?? owner.FieldPage;
            }
        }

        /// <summary>The hidden flag (/F bit 2).</summary>
        public bool Invisible
        {
            get => (Dictionary.Elements.GetInteger("/F") & 2) != 0;
            set
            {
                var f = Dictionary.Elements.GetInteger("/F");
                Dictionary.Elements.SetInteger("/F", value ? f | 2 : f & ~2);
            }
        }

        public PdfVisualRectangle VisualRectangle
        {
            get => PdfVisualRectangle.FromRect(Dictionary.Elements.GetArray("/Rect"), Page?.Height ?? 0);
            set => Dictionary.Elements["/Rect"] = value.ToRect(Page?.Height ?? 0);
        }

        /// <summary>The size of /DA ("/Helv 10 Tf"); an automatic size (0) or none counts as 10.</summary>
        public PdfFont Font
        {
            get
            {
                var da = (PdfField.Inherited(Dictionary, "/DA") as PdfString)?.Value ?? "";
                var parts = da.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
                var i = System.Array.IndexOf(parts, "Tf");
                double size = 0;
                if (i >= 1)
                {
                    double.TryParse(parts[i - 1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out size);
                }
                return new PdfFont(size > 0 ? size : 10);
            }
        }
    }

    public class PdfTextBoxWidget : PdfFieldWidget
    {
        internal PdfTextBoxWidget(PdfDictionary dictionary, PdfField field) : base(dictionary, field)
        {
        }

        public PdfStringHorizontalAlign Align
        {
            get
            {
                var q = PdfField.Inherited(Dictionary, "/Q") as PdfInteger;
                return q == null ? PdfStringHorizontalAlign.Left : (PdfStringHorizontalAlign)q.Value;
            }
        }
    }

    public class PdfButtonWidget : PdfFieldWidget
    {
        internal PdfButtonWidget(PdfDictionary dictionary, PdfField field) : base(dictionary, field)
        {
        }

        /// <summary>The appearance name other than Off; setting it renames that appearance.</summary>
        public string ExportValue
        {
            get => States()?.Elements.Keys.Select(k => k.TrimStart('/')).FirstOrDefault(k => k != "Off");
            set
            {
                var old = ExportValue;
                foreach (var key in new[] { "/N", "/D" })
                {
                    var states = Dictionary.Elements.GetDictionary("/AP")?.Elements.GetDictionary(key);
                    if (old != null && states != null && states.Elements.ContainsKey("/" + old))
                    {
                        var item = states.Elements["/" + old];
                        states.Elements.Remove("/" + old);
                        states.Elements["/" + value] = item;
                    }
                }
            }
        }

        private PdfDictionary States()
        {
            var ap = Dictionary.Elements.GetDictionary("/AP");
            return ap?.Elements.GetDictionary("/N");
        }
    }

    public class PdfCheckBoxWidget : PdfButtonWidget
    {
        internal PdfCheckBoxWidget(PdfDictionary dictionary, PdfField field) : base(dictionary, field)
        {
        }
    }

    public class PdfRadioButtonWidget : PdfButtonWidget
    {
        internal PdfRadioButtonWidget(PdfDictionary dictionary, PdfField field) : base(dictionary, field)
        {
        }
    }
}
