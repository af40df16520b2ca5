// Stand-in for the page renderer of XFINIUM.PDF (paid, not served here), handing on to
// PDFtoImage 5.3.0 (PDFium, natives for x86 and Arm): the page as the document was read, with its
// annotations and form fields, at the asked resolution. A page added after reading (a copy) is
// a blank white page of its size.
using System.Drawing;
using System.IO;
using PDFtoImage;

namespace Xfinium.Pdf.Rendering
{
    public class PdfRendererSettings
    {
        public double DpiX { get; set; } = 96;

        public double DpiY { get; set; } = 96;
    }

    public class PdfPageRenderer
    {
        private readonly PdfPage page;

        public PdfPageRenderer(PdfPage page)
        {
            this.page = page;
        }

        public Bitmap ConvertPageToImage(PdfRendererSettings settings)
        {
            var index = page.Document?.Pages.IndexOf(page) ?? -1;
            var source = page.Document?.Source;
            if (source != null && index >= 0 && index < page.Document.SourcePageCount)
            {
                var png = new MemoryStream();
                Conversion.SavePng(png, new MemoryStream(source), page: index, options: new RenderOptions(Dpi: (int)settings.DpiX, WithAnnotations: true, WithFormFill: true));
                png.Position = 0;
                return new Bitmap(png);
            }

            var bitmap = new Bitmap(System.Math.Max(1, (int)(page.Width * settings.DpiX / 72)), System.Math.Max(1, (int)(page.Height * settings.DpiY / 72)));
            using (var g = System.Drawing.Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
            }
            return bitmap;
        }
    }
}
