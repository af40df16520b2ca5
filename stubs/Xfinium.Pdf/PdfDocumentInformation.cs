// Stand-in for the document information of XFINIUM.PDF (paid, not served here): the info
// dictionary entries of a PDF that the callers read.
namespace Xfinium.Pdf
{
    public class PdfDocumentInformation
    {
        public string Title { get; set; }
        public string Subject { get; set; }
        public string Keywords { get; set; }
    }
}
