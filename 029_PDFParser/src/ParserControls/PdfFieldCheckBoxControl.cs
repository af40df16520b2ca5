/*
 * Wraps a PDF check box field so its state is exposed as text. That text is the first widget's
 * export value when checked, and ValueUnChecked ("N" by default) when not.
 */
using PDF.Parser.Interfaces;
using Xfinium.Pdf.Forms;

namespace PDF.Parser.ParserControls
{
	public class PdfFieldCheckBoxControl : PdfFieldControl, IParserCheckBoxControl, IParserControl, IParserField
	{
		private readonly PdfCheckBoxField cbField;

		public bool Checked
		{
			get
			{
				return ((PdfCheckBoxField)base.Control).Checked;
			}
			set
			{
				((PdfCheckBoxField)base.Control).Checked = value;
				// Setting Checked also writes the matching text into the field's value, keeping
				// both in step.
				Value = value ? ValueChecked : ValueUnChecked;
			}
		}

		public string ValueChecked
		{
			get
			{
				// This needs at least one widget and uses the export value of the first one.
				return ((PdfCheckBoxWidget)((PdfField)cbField).Widgets[0]).ExportValue;
			}
			set
			{
				((PdfCheckBoxWidget)((PdfField)cbField).Widgets[0]).ExportValue = value;
			}
		}

		public string ValueUnChecked { get; set; }

		public override object Value
		{
			get
			{
				// The value is derived from the checked state, not read from the underlying field.
				if (!Checked)
				{
					return ValueUnChecked;
				}
				return ValueChecked;
			}
			set
			{
				((PdfField)(PdfCheckBoxField)base.Control).Value = value;
			}
		}

		public override FieldType FieldType => FieldType.Checkbox;

		public object ValueNull { get; set; }

		public bool ValueNullAllowed { get; set; }

		public PdfFieldCheckBoxControl(PdfCheckBoxField fld)
			: base(fld)
		{
			cbField = fld;
			ValueUnChecked = "N";
		}
	}
}
