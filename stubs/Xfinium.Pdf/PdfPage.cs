// Stand-in for the pages of XFINIUM.PDF (paid, not served here): a page of a PDFsharp document
// with the form fields whose widgets lie on it, its annotations and drawing onto it.
using System.Collections.Generic;
using System.Linq;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xfinium.Pdf.Annotations;
using Xfinium.Pdf.Forms;
using Xfinium.Pdf.Graphics;

namespace Xfinium.Pdf
{
    public class PdfPage
    {
        internal PdfPage(PdfSharp.Pdf.PdfPage page, PdfFixedDocument document)
        {
            Attach(page, document);
        }

        internal PdfSharp.Pdf.PdfPage Inner { get; private set; }

        internal PdfFixedDocument Document { get; private set; }

        public double Height => Inner.Height.Point;

        public double Width => Inner.Width.Point;

        /// <summary>
        /// Moves the page to its copy in another document; the fields already handed out then
        /// stand for their copies (the annotations keep their order).
        /// </summary>
        internal void Attach(PdfSharp.Pdf.PdfPage page, PdfFixedDocument document)
        {
            if (fields != null)
            {
                var old = AnnotationDictionaries().ToList();
                Inner = page;
                var copies = AnnotationDictionaries().ToList();
                foreach (var field in fields)
                {
                    // A field with widget kids is found through its first widget's /Parent.
                    var i = old.IndexOf(field.Dictionary);
                    var parent = i < 0;
                    if (parent)
                    {
                        i = old.FindIndex(a => PdfDocumentForm.Resolve(a.Elements["/Parent"]) == field.Dictionary);
                    }
                    if (i >= 0 && i < copies.Count)
                    {
                        field.Dictionary = parent ? PdfDocumentForm.Resolve(copies[i].Elements["/Parent"]) : copies[i];
                    }
                }
            }
            Inner = page;
            Document = document;
        }

        private PdfFieldCollection fields;

        /// <summary>The fields with a widget on this page, in the order of the page's annotations.</summary>
        public PdfFieldCollection Fields => fields ?? (fields = FindFields());

        private PdfFieldCollection FindFields()
        {
            {
                var list = new List<PdfField>();
                var seen = new HashSet<PdfDictionary>();
                foreach (var widget in AnnotationDictionaries())
                {
                    var fieldDict = widget.Elements.ContainsKey("/T") ? widget : PdfDocumentForm.Resolve(widget.Elements["/Parent"]);
                    if (fieldDict != null && PdfField.Inherited(fieldDict, "/FT") != null && seen.Add(fieldDict))
                    {
                        list.Add(PdfField.Create(fieldDict, PdfField.FullName(fieldDict), this));
                    }
                }
                return new PdfFieldCollection(list);
            }
        }

        public PdfAnnotationCollection Annotations => new PdfAnnotationCollection(this);

        public PdfGraphics Graphics => new PdfGraphics(this);

        internal IEnumerable<PdfDictionary> AnnotationDictionaries()
        {
            var annots = Inner.Elements.GetArray("/Annots");
            if (annots == null)
            {
                yield break;
            }
            foreach (var item in annots.Elements)
            {
                var dict = PdfDocumentForm.Resolve(item);
                if (dict != null)
                {
                    yield return dict;
                }
            }
        }
    }
}

namespace Xfinium.Pdf.Core
{
    /// <summary>A PDF file whose pages can be copied into another document.</summary>
    public class PdfFile
    {
        private readonly PdfDocument document;

        public PdfFile(Stream stream)
        {
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }
            document = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
        }

        /// <summary>The page with its fields; adding it to a document's pages copies it there.</summary>
        public PdfPage ExtractPage(int index)
        {
            return new PdfPage(document.Pages[index], null);
        }
    }
}
