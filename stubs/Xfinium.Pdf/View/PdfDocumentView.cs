// Stand-in for the viewer control of XFINIUM.PDF (paid, not served here): a scrolling control
// that shows the pages of a loaded PDF one below the other at the zoom in percent, rendered by
// the PdfPageRenderer stand-in (PDFtoImage). The renderer factory has no function here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xfinium.Pdf.Rendering;

namespace Xfinium.Graphics.Gdi
{
    public class GdiRendererFactory
    {
    }
}

namespace Xfinium.Pdf.Rendering.Core
{
    internal static class RenderingCore
    {
    }
}

namespace Xfinium.Pdf.View
{
    /// <summary>The view state of a document: zoom, page, size of the drawn pages and scroll position.</summary>
    public class PdfDocumentViewer
    {
        internal PdfDocumentView Owner;
        private double zoom = 100;
        private Point contentPosition;

        public double Zoom { get => zoom; set { zoom = value; Owner?.Redraw(); } }

        public int PageNumber { get; set; }

        public Size ContentSize => Owner?.ContentSize ?? Size.Empty;

        public Point ContentPosition
        {
            get => contentPosition;
            set { contentPosition = value; if (Owner != null) Owner.AutoScrollPosition = value; }
        }
    }

    /// <summary>A PDF loaded for viewing.</summary>
    public class PdfVisualDocument
    {
        public List<PdfPage> Pages { get; private set; } = new List<PdfPage>();

        public List<PdfDocumentViewer> Viewers { get; } = new List<PdfDocumentViewer> { new PdfDocumentViewer() };

        internal event EventHandler Loaded;

        public void Load(Stream stream)
        {
            var copy = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(copy);
            copy.Position = 0;
            var doc = new PdfFixedDocument(copy);
            Pages = Enumerable.Range(0, doc.Pages.Count).Select(i => doc.Pages[i]).ToList();
            Loaded?.Invoke(this, EventArgs.Empty);
        }
    }

    public class PdfDocumentView : ScrollableControl
    {
        private PdfVisualDocument document;
        private readonly List<Bitmap> images = new List<Bitmap>();

        public PdfDocumentView()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = Color.Gray;
        }

        public object GraphicRendererFactory { get; set; }

        public PdfVisualDocument Document
        {
            get => document;
            set
            {
                if (document != null) document.Loaded -= OnLoaded;
                document = value;
                if (document != null)
                {
                    document.Viewers[0].Owner = this;
                    document.Loaded += OnLoaded;
                }
                Redraw();
            }
        }

        public double Zoom { get => document?.Viewers[0].Zoom ?? 100; set { if (document != null) document.Viewers[0].Zoom = value; } }

        public int PageNumber { get => document?.Viewers[0].PageNumber ?? 0; set { if (document != null) document.Viewers[0].PageNumber = value; } }

        internal Size ContentSize => new Size(images.Select(i => i.Width).DefaultIfEmpty(0).Max(), images.Sum(i => i.Height));

        private void OnLoaded(object sender, EventArgs e) => Redraw();

        internal void Redraw()
        {
            images.ForEach(i => i.Dispose());
            images.Clear();
            if (document != null)
            {
                var dpi = 72 * Zoom / 100;
                foreach (var page in document.Pages)
                    images.Add(new PdfPageRenderer(page).ConvertPageToImage(new PdfRendererSettings { DpiX = dpi, DpiY = dpi }));
            }
            AutoScrollMinSize = ContentSize;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var y = AutoScrollPosition.Y;
            foreach (var image in images)
            {
                e.Graphics.DrawImage(image, AutoScrollPosition.X, y);
                y += image.Height;
            }
        }
    }
}
