/*
 * Builds a highlighted copy of a PDF for previewing one field. The constructor copies the input
 * into MemStream and finds the first page holding a field with the given name. It draws a green
 * filled box over each of that field's widgets and records the page and corner points. Finally it
 * saves the marked document back into MemStream for the caller to read.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using MHSingleton;
using Xfinium.Pdf;
using Xfinium.Pdf.Annotations;
using Xfinium.Pdf.Forms;
using Xfinium.Pdf.Graphics;

namespace PDF.Parser.Parser
{
    public class ViewInfos
    {
        public string Field;
        public int Page;
        public Point PointEnd;
        public Point PointStart;

        public MemoryStream MemStream { get; } = new MemoryStream();

        /// <summary>
        /// The input stream must be seekable, since it is rewound before copying. Without a name or
        /// a match, Field stays null and Page and both points stay at zero, yet the document is
        /// still re-saved.
        /// </summary>
        public ViewInfos(Stream fileStream, string fieldname)
        {
            fileStream.Position = 0;
            fileStream.CopyTo(MemStream);
            MemStream.Position = 0;

            Page = 0;

            PointStart = new Point(0, 0);
            PointEnd = new Point(0, 0);
            try
            {

                var pdfDocument = new PdfFixedDocument(MemStream);

                PdfField f = null;
                PdfPage pdfPage = null;

                if (!string.IsNullOrEmpty(fieldname))
                {
                    for (var i = 0; i < pdfDocument.Pages.Count; i++)
                    {
                        pdfPage = pdfDocument.Pages[i];
                        f = pdfPage.Fields.FirstOrDefault(p => p.Name.ToUpper().Trim().Equals(fieldname.ToUpper().Trim()));

                        if (f != null)
                        {
                            Page = i;
                            break;
                        }
                    }
                }
               

                // With several widgets, every widget gets a box, but Field and the points end up
                // describing the last one. Coordinates are truncated to int: Left 100.7 and Width
                // 50 give start x 100 and end x 150.
                if (f?.Widgets != null && f.Widgets.Count > 0)
                {
                    foreach (var widget in f.Widgets)
                    {
                        CreateBoxAnnotation(widget.VisualRectangle, new PdfRgbColor(0, 255, 0), "", pdfPage);
                        PointStart = new Point((int)widget.VisualRectangle.Left, (int)widget.VisualRectangle.Top);
                        PointEnd = new Point((int)(widget.VisualRectangle.Left + widget.VisualRectangle.Width), (int)(widget.VisualRectangle.Top + widget.VisualRectangle.Height));
                        Field = f.Name;
                    }

                }

                // Truncating first discards the original bytes, so a shorter saved document leaves
                // no trailing remnant. A failure while parsing leaves MemStream holding the
                // unmarked copy.
                MemStream.SetLength(0);
                pdfDocument.Save(MemStream);
                MemStream.Position = 0;
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// The interior uses the same color as the border, so the 3-unit border and the fill form
        /// one solid box over the rectangle.
        /// </summary>
        private void CreateBoxAnnotation(PdfVisualRectangle pvr, PdfRgbColor rgb, string text, PdfPage page)
        {
          
            var annotation = new PdfSquareAnnotation
            {
                Author = "Beldadex",
                Contents = text,
                BorderColor = rgb,
                BorderWidth = 3,
                InteriorColor = rgb,
                VisualRectangle = pvr
            };

            page.Annotations.Add(annotation);
        }
    }
}
