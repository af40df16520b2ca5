/*
 * Adapts a PDF form field to the parser control interfaces, mapping name, value, read-only state
 * and visibility onto the field and its first widget. Description is stored in the field's mapping
 * name, which the control handler uses for its removal marker. Script hooks are attached through
 * DoOn and run when HandleAction raises OnExternCall.
 */
using System.Collections.Generic;
using PDF.Parser.Interfaces;
using ScriptEngine;
using Xfinium.Pdf;
using Xfinium.Pdf.Annotations;
using Xfinium.Pdf.Forms;
using Xfinium.Pdf.Graphics;
using WNClassLibrary;

namespace PDF.Parser.ParserControls
{
	public class PdfFieldControl : IParserControl, IParserField
	{
		private readonly PdfField pdfField;

		public string Label => pdfField.AlternateName;

		public virtual bool HasValue => pdfField?.Value != null;

		public int RowConfig { get; set; }

		public virtual FieldType FieldType => FieldType.Text;

		public object Control => pdfField;

		public string Name
		{
			get
			{
				return pdfField.Name;
			}
			set
			{
				pdfField.Name = value;
			}
		}

		public string FieldName => pdfField.Name;

		public string Description
		{
			get
			{
				return pdfField.MappingName;
			}
			set
			{
				pdfField.MappingName = value;
			}
		}

		public virtual object Value
		{
			get
			{
				return pdfField.Value;
			}
			set
			{
				pdfField.Value = value;
			}
		}

		public object ValueAfterInit { get; set; }

		public bool Visible
		{
			get
			{
				// Without widgets the field reports itself visible, and the setter does nothing.
				if (pdfField.Widgets?.Count > 0)
				{
					return !pdfField.Widgets[0].Invisible;
				}
				return true;
			}
			set
			{
				if (pdfField.Widgets?.Count > 0)
				{
					pdfField.Widgets[0].Invisible = !value;
				}
			}
		}

		public object FieldTag { get; set; }

		public bool ReadOnly
		{
			get
			{
				return pdfField.ReadOnly;
			}
			set
			{
				pdfField.ReadOnly = value;
			}
		}

		public bool Mandatory { get; set; }

		public IParserMandatoryCollection MandatoryListener { get; }

		public TemplateField SavedTemplateField { get; set; }

		public bool Initialized => Control != null;

		public virtual string VisibleText { get; }

		public int FieldWidth { get; set; }

		public bool Collapsed { get; set; }

		public bool RequiresValue
		{
			get
			{
				// A value is required only for mandatory fields that currently hold none.
				if (Mandatory)
				{
					return !HasValue;
				}
				return false;
			}
		}

		public Dictionary<INJECTIONTYPE, string> DocFunctions { get; set; }

		public PdfFieldControl(PdfField fld)
		{
			pdfField = fld;
			DocFunctions = new Dictionary<INJECTIONTYPE, string>();
		}

		public virtual void HandleAction(IList<object> parameter)
		{
			this.OnExternCall?.Invoke(parameter);
		}

		public void DetachEvents()
		{
			OnExternCall = null;
		}

		public void Init()
		{
		}

		public void DoAfterInit()
		{
		}

		public void DoOn(INJECTIONTYPE itype, ScriptExecuter se, IScriptData data, string function)
		{
			// Only DO_EXTERN injections are handled; other types are ignored.
			if (itype == INJECTIONTYPE.DO_EXTERN)
			{
				DoOnExtern(se, function);
			}
		}

		private void DoOnExtern(ScriptExecuter se, string function)
		{
			// Each call adds another handler, so calling DoOn twice runs the script twice per
			// HandleAction. The handler ignores the action parameters and passes this control to
			// the script, and DetachEvents removes all handlers.
			OnExternCall += delegate
			{
				se.Execute(function, this);
			};
		}

		public event ExternCallEventHandler OnExternCall;
	}
}
