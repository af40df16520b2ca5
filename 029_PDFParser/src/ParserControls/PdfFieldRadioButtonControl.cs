using PDF.Parser.Interfaces;
using Xfinium.Pdf.Forms;

namespace PDF.Parser.ParserControls
{
	/// <summary>A radio button group of a PDF; its value is the export value of the chosen button.</summary>
	public class PdfFieldRadioButtonControl : PdfFieldControl, IParserRadioButtonControl, IParserControl, IParserField
	{
		public override FieldType FieldType => FieldType.Radiobutton;

		public PdfFieldRadioButtonControl(PdfRadioButtonField fld)
			: base(fld)
		{
		}
	}
}
