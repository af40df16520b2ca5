/*
 * Renders a list of data items into a PDF field. The items are either drawn as rows on the page
 * inside the first widget, or written as text lines into a text box field.
 */
using System.Collections.Generic;
using System.Text;
using PDF.Parser.Interfaces;
using Xfinium.Pdf;
using Xfinium.Pdf.Forms;
using Xfinium.Pdf.Graphics;
using WNClassLibrary;

namespace PDF.Parser.ParserControls
{
	public class PdfTableControl : PdfFieldControl, IParserTableControl, IParserControl, IParserField
	{
		private readonly PdfField pdfField;

		public override FieldType FieldType => FieldType.Listbox;

		public PdfTableControl(PdfField fld)
			: base(fld)
		{
			pdfField = fld;
		}

		public void DrawTable(List<DataItem> table)
		{
			if (!(pdfField.Widgets?.Count > 0))
			{
				return;
			}
			PdfVisualRectangle rect = pdfField.Widgets[0].VisualRectangle;
			PdfStringAppearanceOptions fontBrush = new PdfStringAppearanceOptions
			{
				Brush = new PdfBrush(),
				Font = pdfField.Widgets[0].Font
			};
			// Row height is twice the font size, or four times for a multiline text box; a 10 pt
			// font in a single-line field gives 20 pt rows.
			int multiplyer = ((pdfField is PdfTextBoxField textBoxField && textBoxField.Multiline) ? 4 : 2);
			double rowHeight = pdfField.Widgets[0].Font.Size * multiplyer;
			int i = 0;
			if (table != null)
			{
				PdfPage page = pdfField.Widgets[0]?.Page;
				if (page == null)
				{
					return;
				}
				for (i = 0; i < table.Count; i++)
				{
					PdfStringLayoutOptions layoutOptions = new PdfStringLayoutOptions
					{
						HorizontalAlign = ((PdfTextBoxWidget)pdfField.Widgets[0]).Align,
						VerticalAlign = PdfStringVerticalAlign.Middle,
						X = rect.Left + 3.0,
						Y = rect.Top + i * rowHeight,
						Height = rowHeight,
						Width = rect.Width - 6.0
					};
					// Drawing stops once the next row would pass the bottom of the widget. With 20
					// pt rows in a 70 pt tall widget, rows 0 to 2 are drawn and row 3 ends the
					// loop.
					if (i * rowHeight + rowHeight > rect.Height)
					{
						break;
					}
					DataItem row = table[i];
					page.Graphics.DrawString(row.Text.Trim(), fontBrush, layoutOptions);
				}
			}
		}

		public void DrawColumn(List<DataItem> table)
		{
			if (!(pdfField.Widgets?.Count > 0))
			{
				return;
			}
			PdfTextBoxField pdfTextBoxField = pdfField as PdfTextBoxField;
			if (pdfTextBoxField != null)
			{
				StringBuilder strb = new StringBuilder();
				if (table != null)
				{
					foreach (DataItem row in table)
					{
						strb.AppendLine(row.Text.Trim());
					}
				}
				// Other field types are left unchanged, and a null table writes empty text.
				pdfTextBoxField.Text = strb.ToString();
			}
		}
	}
}
