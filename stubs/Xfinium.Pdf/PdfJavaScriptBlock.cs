// Stand-in for the named document JavaScript of XFINIUM.PDF (paid, not served here): the
// /Names /JavaScript entries of the catalog, read on load and written back on save (PDFsharp).
using System.Collections.Generic;
using PdfSharp.Pdf;

namespace Xfinium.Pdf
{
    public class PdfJavaScriptBlock
    {
        public string Name { get; set; }

        public string SourceCode { get; set; }

        internal static List<PdfJavaScriptBlock> Load(PdfDocument document)
        {
            var list = new List<PdfJavaScriptBlock>();
            var names = document.Internals.Catalog.Elements.GetDictionary("/Names")?.Elements.GetDictionary("/JavaScript")?.Elements.GetArray("/Names");
            for (var i = 0; names != null && i + 1 < names.Elements.Count; i += 2)
            {
                var action = PdfDocumentForm.Resolve(names.Elements[i + 1]);
                list.Add(new PdfJavaScriptBlock { Name = names.Elements.GetString(i), SourceCode = action?.Elements.GetString("/JS") });
            }
            return list;
        }

        internal static void Store(PdfDocument document, List<PdfJavaScriptBlock> blocks)
        {
            var catalog = document.Internals.Catalog;
            var names = catalog.Elements.GetDictionary("/Names");
            if (blocks.Count == 0 && names == null)
            {
                return;
            }
            if (names == null)
            {
                names = new PdfDictionary(document);
                catalog.Elements["/Names"] = names;
            }
            var array = new PdfArray(document);
            foreach (var block in blocks)
            {
                var action = new PdfDictionary(document);
                action.Elements.SetName("/S", "/JavaScript");
                action.Elements.SetString("/JS", block.SourceCode ?? "");
                array.Elements.Add(new PdfString(block.Name ?? ""));
                array.Elements.Add(action);
            }
            var tree = new PdfDictionary(document);
            tree.Elements["/Names"] = array;
            names.Elements["/JavaScript"] = tree;
        }
    }
}
