// Stand-in for the page renderer of XFINIUM.PDF (paid, not served here). Rendering PDF pages is
// not rebuilt: the image is a blank white page of the page's size at the asked resolution.
using System.Drawing;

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
            var bitmap = new Bitmap(System.Math.Max(1, (int)(page.Width * settings.DpiX / 72)), System.Math.Max(1, (int)(page.Height * settings.DpiY / 72)));
            bitmap.SetResolution((float)settings.DpiX, (float)settings.DpiY);
            using (var g = System.Drawing.Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
            }
            return bitmap;
        }
    }
}
