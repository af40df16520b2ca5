// Stand-in for Xfinium.Pdf.PdfFixedDocument of XFINIUM.PDF (paid, not served here): for now only
// what 021 PdfInfo reads, the document information of a PDF file, handing on to PDFsharp. The file
// is read once and closed; later work adds the members 012, 029 and 030 call.
using PdfSharp.Pdf.IO;

namespace Xfinium.Pdf
{
    public class PdfFixedDocument
    {
        public PdfFixedDocument(string path)
        {
            using (var document = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                DocumentInformation = new PdfDocumentInformation
                {
                    Title = document.Info.Title,
                    Subject = document.Info.Subject,
                    Keywords = document.Info.Keywords,
                };
            }
        }

        public PdfDocumentInformation DocumentInformation { get; }
    }
}
