// Stand-in for the viewer controls of XFINIUM.PDF (paid, not served here): a scrolling window
// that shows the pages of a PDF one below the other at a zoom in percent. The pages are drawn by
// PDFtoImage 5.3.0 (PDFium); the renderer factory is taken and not used.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PDFtoImage;

namespace Xfinium.Graphics.Gdi
{
    public class GdiRendererFactory
    {
    }
}

namespace Xfinium.Pdf.Rendering.Core
{
    /// <summary>The page images of a visual document at one zoom.</summary>
    internal static class PageImages
    {
        internal static List<Bitmap> Render(byte[] pdf, double zoom)
        {
            var images = new List<Bitmap>();
            if (pdf == null)
            {
                return images;
            }
            var count = Conversion.GetPageCount(new MemoryStream(pdf));
            for (var i = 0; i < count; i++)
            {
                var png = new MemoryStream();
                Conversion.SavePng(png, new MemoryStream(pdf), page: i, options: new RenderOptions(Dpi: System.Math.Max(1, (int)(96 * zoom / 100)), WithAnnotations: true, WithFormFill: true));
                png.Position = 0;
                images.Add(new Bitmap(png));
            }
            return images;
        }
    }
}

namespace Xfinium.Pdf.View
{
    /// <summary>A PDF loaded for viewing; Viewers are the views that show it.</summary>
    public class PdfVisualDocument
    {
        internal byte[] Data { get; private set; }

        public List<PdfDocumentView> Viewers { get; } = new List<PdfDocumentView>();

        public PdfPageCollection Pages { get; private set; }

        public void Load(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            Data = ms.ToArray();
            Pages = new PdfFixedDocument(new MemoryStream(Data)).Pages;
            foreach (var viewer in Viewers)
            {
                viewer.Redraw();
            }
        }
    }

    public class PdfDocumentView : ScrollableControl
    {
        private PdfVisualDocument document;
        private double zoom = 100;
        private List<Bitmap> images = new List<Bitmap>();

        public PdfDocumentView()
        {
            AutoScroll = true;
            BackColor = Color.Gray;
            DoubleBuffered = true;
        }

        public object GraphicRendererFactory { get; set; }

        public PdfVisualDocument Document
        {
            get => document;
            set
            {
                document?.Viewers.Remove(this);
                document = value;
                document?.Viewers.Add(this);
                Redraw();
            }
        }

        /// <summary>The zoom in percent.</summary>
        public double Zoom
        {
            get => zoom;
            set
            {
                zoom = value;
                Redraw();
            }
        }

        /// <summary>The page shown first (from 0); setting it scrolls there.</summary>
        public int PageNumber
        {
            get
            {
                var y = 0;
                for (var i = 0; i < images.Count; i++)
                {
                    y += images[i].Height;
                    if (y > ContentPosition.Y)
                    {
                        return i;
                    }
                }
                return 0;
            }
            set
            {
                var y = 0;
                for (var i = 0; i < value && i < images.Count; i++)
                {
                    y += images[i].Height;
                }
                ContentPosition = new Point(0, y);
            }
        }

        /// <summary>The size of all pages one below the other.</summary>
        public Size ContentSize => AutoScrollMinSize;

        /// <summary>The point of the content at the top left of the window.</summary>
        public Point ContentPosition
        {
            get => new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            set => AutoScrollPosition = value;
        }

        internal void Redraw()
        {
            images.ForEach(i => i.Dispose());
            images = Rendering.Core.PageImages.Render(document?.Data, zoom);
            var width = 0;
            var height = 0;
            foreach (var image in images)
            {
                width = System.Math.Max(width, image.Width);
                height += image.Height;
            }
            AutoScrollMinSize = new Size(width, height);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var y = AutoScrollPosition.Y;
            foreach (var image in images)
            {
                e.Graphics.DrawImage(image, AutoScrollPosition.X, y, image.Width, image.Height);
                y += image.Height;
            }
        }
    }
}
