// Stand-in for the document information of XFINIUM.PDF (paid, not served here): the info
// dictionary of a PDF (PDFsharp's), by its known entries and as a COS dictionary by key.
using PdfSharp.Pdf;
using Xfinium.Pdf.Core.Cos;

namespace Xfinium.Pdf
{
    public class PdfDocumentInformation
    {
        private readonly PdfDocument document;

        internal PdfDocumentInformation(PdfDocument document)
        {
            this.document = document;
            CosDictionary = new PdfCosDictionary(document.Info.Elements);
        }

        public string Title => document.Info.Title;

        public string Subject => document.Info.Subject;

        public string Keywords => document.Info.Keywords;

        public PdfCosDictionary CosDictionary { get; }
    }
}
