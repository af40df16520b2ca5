// Stand-in for the annotations of XFINIUM.PDF (paid, not served here): a square annotation added
// to a page's /Annots through PDFsharp.
using PdfSharp.Pdf;
using Xfinium.Pdf.Graphics;

namespace Xfinium.Pdf.Annotations
{
    public abstract class PdfAnnotation
    {
        public string Author { get; set; }

        public string Contents { get; set; }

        public PdfVisualRectangle VisualRectangle { get; set; }

        internal abstract PdfDictionary Write(PdfPage page);
    }

    public class PdfSquareAnnotation : PdfAnnotation
    {
        public PdfRgbColor BorderColor { get; set; }

        public double BorderWidth { get; set; }

        public PdfRgbColor InteriorColor { get; set; }

        internal override PdfDictionary Write(PdfPage page)
        {
            var dict = new PdfDictionary(page.Inner.Owner);
            dict.Elements.SetName("/Type", "/Annot");
            dict.Elements.SetName("/Subtype", "/Square");
            dict.Elements["/Rect"] = (VisualRectangle ?? new PdfVisualRectangle()).ToRect(page.Height);
            dict.Elements.SetString("/T", Author ?? "");
            dict.Elements.SetString("/Contents", Contents ?? "");
            if (BorderColor != null)
            {
                dict.Elements["/C"] = BorderColor.ToArray();
            }
            if (InteriorColor != null)
            {
                dict.Elements["/IC"] = InteriorColor.ToArray();
            }
            var border = new PdfDictionary(page.Inner.Owner);
            border.Elements.SetReal("/W", BorderWidth);
            dict.Elements["/BS"] = border;
            return dict;
        }
    }

    public class PdfAnnotationCollection
    {
        private readonly PdfPage page;

        internal PdfAnnotationCollection(PdfPage page)
        {
            this.page = page;
        }

        public void Add(PdfAnnotation annotation)
        {
            var dict = annotation.Write(page);
            page.Inner.Owner.Internals.AddObject(dict);
            var annots = page.Inner.Elements.GetArray("/Annots");
            if (annots == null)
            {
                annots = new PdfArray(page.Inner.Owner);
                page.Inner.Elements["/Annots"] = annots;
            }
            annots.Elements.Add(dict.Reference);
        }
    }
}
