/*
 * Places an image on a PDF form field by drawing PNG data over the field's first widget on its
 * page. A stored memory stream value is reported back as a byte array.
 */
using System.IO;
using PDF.Parser.Interfaces;
using Xfinium.Pdf;
using Xfinium.Pdf.Forms;
using Xfinium.Pdf.Graphics;
using WNClassLibrary;

namespace PDF.Parser.ParserControls
{
	public class PdfImageControl : PdfFieldControl, IParserImageControl, IParserControl, IParserField
	{
		private readonly PdfField pdfField;

		public override object Value
		{
			get
			{
				if (pdfField.Value is MemoryStream memoryStream)
				{
					return memoryStream.ToArray();
				}
				return pdfField.Value;
			}
			set
			{
				// Values that are not streams are ignored.
				if (value is Stream imageStream)
				{
					DrawImage(imageStream);
					pdfField.Value = value;
				}
			}
		}

		public override FieldType FieldType => FieldType.Image;

		public PdfImageControl(PdfField fld)
			: base(fld)
		{
			pdfField = fld;
		}

		public void DrawImage(Stream imageStream)
		{
			PdfVisualRectangle rect = pdfField.Widgets[0].VisualRectangle;
			// The stream is rewound first because it may sit at its end, as after the PNG
			// conversion in ImageHelper.
			imageStream.Seek(0L, SeekOrigin.Begin);
			PdfPngImage image = new PdfPngImage(imageStream);
			pdfField.Widgets[0].Page.Graphics.DrawImage(image, rect.Left, rect.Top, rect.Width, rect.Height);
		}
	}
}
