// Stand-in for Xfinium.Pdf.PdfFixedDocument of XFINIUM.PDF (paid, not served here): a PDF file
// with its pages, form fields, document information and named JavaScript, handing on to PDFsharp.
// The file or stream is read whole, so nothing stays open.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xfinium.Pdf.Forms;

namespace Xfinium.Pdf
{
    public class PdfFixedDocument
    {
        public PdfFixedDocument(string path)
            : this(new MemoryStream(File.ReadAllBytes(path)))
        {
        }

        public PdfFixedDocument(Stream stream)
        {
            if (stream.CanSeek)
            {
                stream.Position = 0;
            }
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            Source = copy.ToArray();
            copy.Position = 0;
            Inner = PdfReader.Open(copy, PdfDocumentOpenMode.Modify);
            Pages = new PdfPageCollection(this);
            foreach (var page in Inner.Pages)
            {
                Pages.Wrap(page);
            }
            SourcePageCount = Pages.Count;
            Form = new PdfDocumentForm(this);
            DocumentInformation = new PdfDocumentInformation(Inner);
            JavaScriptBlocks = PdfJavaScriptBlock.Load(Inner);
        }

        internal PdfDocument Inner { get; }

        /// <summary>The file as it was read, and its page count then (the renderer draws from it).</summary>
        internal byte[] Source { get; }

        internal int SourcePageCount { get; }

        public PdfPageCollection Pages { get; }

        public PdfDocumentForm Form { get; }

        public PdfDocumentInformation DocumentInformation { get; }

        public List<PdfJavaScriptBlock> JavaScriptBlocks { get; }

        public void Save(Stream stream)
        {
            PdfJavaScriptBlock.Store(Inner, JavaScriptBlocks);
            Inner.Save(stream, false);
        }

        public void Save(string path)
        {
            using (var stream = File.Create(path))
            {
                Save(stream);
            }
        }
    }

    /// <summary>The pages of a document; Add takes a page of another document (PdfFile.ExtractPage).</summary>
    public class PdfPageCollection : IEnumerable<PdfPage>
    {
        private readonly PdfFixedDocument document;
        private readonly List<PdfPage> pages = new List<PdfPage>();

        internal PdfPageCollection(PdfFixedDocument document)
        {
            this.document = document;
        }

        public int Count => pages.Count;

        public PdfPage this[int index] => pages[index];

        internal int IndexOf(PdfPage page) => pages.IndexOf(page);

        internal PdfPage Wrap(PdfSharp.Pdf.PdfPage page)
        {
            var p = new PdfPage(page, document);
            pages.Add(p);
            return p;
        }

        /// <summary>
        /// Copies the page into this document; its fields join the document's form. The page
        /// object afterwards stands for the copy.
        /// </summary>
        public void Add(PdfPage page)
        {
            var copy = document.Inner.AddPage(page.Inner);
            page.Attach(copy, document);
            pages.Add(page);
            document.Form.AddPageFields(page);
        }

        public IEnumerator<PdfPage> GetEnumerator() => pages.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The AcroForm of a document.</summary>
    public class PdfDocumentForm
    {
        private readonly PdfFixedDocument document;

        internal PdfDocumentForm(PdfFixedDocument document)
        {
            this.document = document;
            var acro = document.Inner.Internals.Catalog.Elements.GetDictionary("/AcroForm");
            var list = new List<PdfField>();
            var top = acro?.Elements.GetArray("/Fields");
            if (top != null)
            {
                foreach (var item in top.Elements)
                {
                    PdfField.Collect(Resolve(item), null, list, document);
                }
            }
            Fields = new PdfFieldCollection(list);
        }

        public PdfFieldCollection Fields { get; }

        internal static PdfDictionary Resolve(PdfItem item)
        {
            return (item as PdfSharp.Pdf.Advanced.PdfReference)?.Value as PdfDictionary ?? item as PdfDictionary;
        }

        /// <summary>The fields of an added page join /AcroForm /Fields and this form.</summary>
        internal void AddPageFields(PdfPage page)
        {
            var catalog = document.Inner.Internals.Catalog;
            var acro = catalog.Elements.GetDictionary("/AcroForm");
            if (acro == null)
            {
                acro = new PdfDictionary(document.Inner);
                document.Inner.Internals.AddObject(acro);
                catalog.Elements["/AcroForm"] = acro.Reference;
            }
            var top = acro.Elements.GetArray("/Fields");
            if (top == null)
            {
                top = new PdfArray(document.Inner);
                acro.Elements["/Fields"] = top;
            }
            foreach (var field in page.Fields)
            {
                var dict = field.Dictionary;
                if (dict.Reference != null)
                {
                    top.Elements.Add(dict.Reference);
                }
                Fields.Items.Add(field);
            }
        }

        /// <summary>Viewers build the appearance of changed values themselves.</summary>
        internal void SetNeedAppearances()
        {
            var acro = document.Inner.Internals.Catalog.Elements.GetDictionary("/AcroForm");
            acro?.Elements.SetBoolean("/NeedAppearances", true);
        }
    }

    /// <summary>Fields by index or by name (null when no field has the name).</summary>
    public class PdfFieldCollection : IEnumerable<PdfField>
    {
        internal PdfFieldCollection(List<PdfField> items)
        {
            Items = items;
        }

        internal List<PdfField> Items { get; }

        public int Count => Items.Count;

        public PdfField this[int index] => Items[index];

        public PdfField this[string name] => Items.FirstOrDefault(f => f.Name == name);

        /// <summary>Takes the field out of its document: its widgets leave their pages, it leaves /AcroForm.</summary>
        public void Remove(PdfField field)
        {
            Items.Remove(field);
            var document = field.FieldPage?.Document;
            foreach (var widget in field.Widgets)
            {
                foreach (var page in (IEnumerable<PdfPage>)document?.Pages ?? new[] { field.FieldPage })
                {
                    page.Inner.Elements.GetArray("/Annots")?.Elements.Remove(page.Inner.Elements.GetArray("/Annots").Elements.FirstOrDefault(a => PdfDocumentForm.Resolve(a) == widget.Dictionary));
                }
            }
            var top = document?.Inner.Internals.Catalog.Elements.GetDictionary("/AcroForm")?.Elements.GetArray("/Fields");
            top?.Elements.Remove(top.Elements.FirstOrDefault(f => PdfDocumentForm.Resolve(f) == field.Dictionary));
            document?.Form.Fields.Items.RemoveAll(f => f.Dictionary == field.Dictionary);
        }

        public IEnumerator<PdfField> GetEnumerator() => Items.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
