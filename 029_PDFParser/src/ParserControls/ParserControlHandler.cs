/*
 * Applies the computed values of a TemplateField to a form control. HandleField sends image fields
 * to HandleImages and falls back to text handling. Every other field is checked for the REMOVE
 * flag, passed to the handler matching its control interface, and then to HandleTextField as well.
 * Values are read from CalculatedValues by keys such as FILL, VALUE, DEFAULT, VISIBLE, LOOKUP,
 * INDEX and DATASOURCE, and a control is marked for removal by setting Description to "REMOVE".
 */
using System;
using System.Collections.Generic;
using PDF.Parser.Interfaces;
using WNClassLibrary;
using DataItem = WNClassLibrary.DataItem;

namespace PDF.Parser.ParserControls
{
	public static class ParserControlHandler
	{
		public static void HandleField(IParserControl control, TemplateField tf)
		{
			if (tf == null)
			{
				return;
			}
			if (tf.Fieldtype == FieldType.Image)
			{
				if (!HandleImages(control, tf))
				{
					// HandleImages returns false when FILL is blank or false, when VALUE is
					// missing, or when the control is no image control, and the field is then
					// treated as text.
					HandleTextField(control, tf);
				}
				return;
			}
			CheckForRemove(control, tf);
			if (control is IParserCheckBoxControl)
			{
				HandleCheckboxes((IParserCheckBoxControl)control, tf);
			}
			else if (control is IParserRadioButtonControl)
			{
				HandleRadioButtons((IParserRadioButtonControl)control, tf);
			}
			else if (control is IParserComboBoxControl)
			{
				HandleComboBox((IParserComboBoxControl)control, tf);
			}
			else if (control is IParserListBoxControl)
			{
				HandleListBox((IParserListBoxControl)control, tf);
			}
			else if (control is IParserButtonControl)
			{
				HandleButtonBox((IParserButtonControl)control, tf);
			}
			// This runs after the type-specific handler too, so VALUE is also written through the
			// generic Value setter and VISIBLE can still mark the control.
			HandleTextField(control, tf);
		}

		private static bool HandleImages(IParserControl control, TemplateField tf)
		{
			if (tf != null && tf.Unchangeable)
			{
				control.ReadOnly = true;
			}
			// A missing FILL means fill, and a blank one means skip. Any other FILL must read
			// "True" or "False" in any case, since Convert.ToBoolean throws FormatException on
			// other text.
			if (tf == null || (tf.CalculatedValues.TryGetValue("FILL", out object fillObj) && (string.IsNullOrWhiteSpace((fillObj != null) ? fillObj.ToString() : null) || !Convert.ToBoolean(fillObj.ToString()))))
			{
				return false;
			}
			bool removeField = CheckForRemove(control, tf);
			if (tf.CalculatedValues.TryGetValue("VALUE", out object value))
			{
				if (!(control is IParserImageControl imageControl))
				{
					return false;
				}
				imageControl.Value = value;
				if (removeField)
				{
					control.Description = "REMOVE";
				}
				return true;
			}
			return false;
		}

		private static bool CheckForRemove(IParserControl control, TemplateField tf)
		{
			// Only a REMOVE entry that converts to true marks the control; on PdfFieldControl the
			// marker lands in the field's MappingName.
			if (tf.CalculatedValues.TryGetValue("REMOVE", out object remove) && remove != null && Convert.ToBoolean(remove.ToString()))
			{
				control.Description = "REMOVE";
				return true;
			}
			return false;
		}

		private static void HandleTable(IParserTableControl control, List<DataItem> table)
		{
			if (table != null)
			{
				control.DrawTable(table);
			}
		}

		private static void HandleColumn(IParserTableControl control, List<DataItem> table)
		{
			if (table != null)
			{
				control.DrawColumn(table);
			}
		}

		private static void HandleButtonBox(IParserButtonControl control, TemplateField tf)
		{
			if (tf == null || (tf.CalculatedValues.TryGetValue("FILL", out object fillObj) && (string.IsNullOrWhiteSpace((fillObj != null) ? fillObj.ToString() : null) || !Convert.ToBoolean(fillObj.ToString()))))
			{
				return;
			}
			bool removeField = CheckForRemove(control, tf);
			if (tf.CalculatedValues.TryGetValue("VALUE", out object value))
			{
				IParserButtonControl button = control as IParserButtonControl;
				if (button == null)
				{
					return;
				}
				button.Value = value;
				if (removeField)
				{
					control.Description = "REMOVE";
				}
			}
		}

		private static void HandleTextField(IParserControl control, TemplateField tf)
		{
			if (tf.Unchangeable)
			{
				control.ReadOnly = true;
			}
			// VISIBLE is checked before FILL, so a hidden field is marked for removal even when
			// filling is off.
			if (tf.CalculatedValues.TryGetValue("VISIBLE", out object visibleObj) && !visibleObj.ConvertObjectToBoolean(true))
			{
				control.Description = "REMOVE";
				return;
			}
			if (tf.CalculatedValues.TryGetValue("FILL", out object fillObj) && !fillObj.ConvertObjectToBoolean(true))
			{
				return;
			}
			// Only the first present key among VALUE, DRAWTABLE and TABLECOLUMN is used. A null
			// VALUE falls back to DEFAULT, and without DEFAULT the control is set to null.
			if (tf.CalculatedValues.TryGetValue("VALUE", out object value))
			{
				if (value == null)
				{
					if (tf.CalculatedValues.TryGetValue("DEFAULT", out value))
					{
						control.Value = value;
					}
					else
					{
						control.Value = null;
					}
				}
				else
				{
					control.Value = value;
				}
			}
			else if (tf.CalculatedValues.TryGetValue("DRAWTABLE", out value))
			{
				HandleTable(control as IParserTableControl, value as List<DataItem>);
			}
			else if (tf.CalculatedValues.TryGetValue("TABLECOLUMN", out value))
			{
				HandleColumn(control as IParserTableControl, value as List<DataItem>);
			}
		}

		private static void HandleComboBox(IParserComboBoxControl control, TemplateField tf)
		{
			bool fill = true;
			if (tf.CalculatedValues.TryGetValue("FILL", out object fillObj))
			{
				try
				{
					// A null FILL converts to false here, while non-boolean text is ignored and
					// leaves fill true.
					fill = Convert.ToBoolean((fillObj != null) ? fillObj.ToString() : null);
				}
				catch (Exception)
				{
				}
			}
			// LOOKUP replaces the item list even when filling is off, and the selection is reset
			// before clearing.
			if (tf.CalculatedValues.TryGetValue("LOOKUP", out object lookupObj))
			{
				if (control.Items != null && control.Items.Count > 0)
				{
					control.SelectedIndex = -1;
					control.ClearItems();
				}
				List<DataItem> items = (List<DataItem>)lookupObj;
				if (items != null)
				{
					foreach (DataItem item in items)
					{
						control.AddItem(item);
					}
				}
			}
			if (!fill)
			{
				return;
			}
			object value = null;
			if (fill && tf.CalculatedValues.TryGetValue("VALUE", out value))
			{
				if (value == null)
				{
					tf.CalculatedValues.TryGetValue("DEFAULT", out value);
				}
				// A non-blank VALUE or DEFAULT is applied as text and ends the method, so INDEX is
				// only used when neither gives text.
				if (!string.IsNullOrWhiteSpace((value != null) ? value.ToString() : null))
				{
					control.SelectedIndex = -1;
					control.Value = value.ToString();
					return;
				}
			}
			// INDEX must be a boxed int below the item count; with three items, INDEX 2 selects
			// the last one and INDEX 3 is skipped.
			if (control.Items.Count > 0 && tf.CalculatedValues.TryGetValue("INDEX", out object indexObj) && indexObj != null && (int)indexObj < control.Items.Count)
			{
				control.SelectedIndex = (int)indexObj;
			}
			else if (!string.IsNullOrWhiteSpace((value != null) ? value.ToString() : null))
			{
				control.Value = value;
			}
			// A value that matched no item is appended and selected; with three items it becomes
			// index 3.
			if (control.SelectedIndex == -1 && control.Value != null)
			{
				control.AddItem(new DataItem(control.Value.ToString(), control.Value, null));
				control.SelectedIndex = control.Items.Count - 1;
			}
		}

		private static void HandleListBox(IParserListBoxControl control, TemplateField tf)
		{
			// List boxes are always made non-editable, and DATASOURCE is bound only when filling
			// is on and it is an IRecordList.
			control.Editable = false;
			bool fill = true;
			if (tf.CalculatedValues.TryGetValue("FILL", out object fillObj))
			{
				try
				{
					fill = Convert.ToBoolean((fillObj != null) ? fillObj.ToString() : null);
				}
				catch (Exception)
				{
				}
			}
			if (fill && tf.CalculatedValues.TryGetValue("DATASOURCE", out object dataSource))
			{
				MeldaVex.DBConnection.IRecordList recordList = dataSource as MeldaVex.DBConnection.IRecordList;
				if (recordList != null)
				{
					control.SetDataSource(recordList);
				}
			}
		}

		private static void HandleRadioButtons(IParserRadioButtonControl control, TemplateField tf)
		{
			if (tf == null || (tf.CalculatedValues.TryGetValue("FILL", out object fillObj) && !Convert.ToBoolean(fillObj.ToString())))
			{
				return;
			}
			if (tf.CalculatedValues.TryGetValue("VALUE", out object value))
			{
				if (value == null)
				{
					return;
				}
				control.Value = value;
				// The value is read back after setting. If the control reports other text,
				// ignoring case and surrounding spaces, DEFAULT is applied instead, for example
				// when VALUE names no option of the group.
				if ((control.Value == null || !control.Value.ToString().ToUpper().Trim()
					.Equals(value.ToString().ToUpper().Trim())) && tf.CalculatedValues.TryGetValue("DEFAULT", out value))
				{
					control.Value = value;
				}
			}
		}

		private static void HandleCheckboxes(IParserCheckBoxControl control, TemplateField tf)
		{
			if (tf == null || (tf.CalculatedValues.TryGetValue("FILL", out object fillObj) && !Convert.ToBoolean(fillObj.ToString())))
			{
				return;
			}
			if (tf.CalculatedValues.TryGetValue("VALUE", out object value))
			{
				string setValue = value as string;
				if (string.IsNullOrWhiteSpace(setValue) && tf.CalculatedValues.TryGetValue("DEFAULT", out value))
				{
					setValue = value as string;
				}
				// "J" or "JA" in any case checks the box, as does text equal to the checked export
				// value; "ja" checks it, while "N" leaves it unchecked unless that is the export
				// value.
				control.Checked = !string.IsNullOrWhiteSpace(setValue) && (string.Equals("J", setValue, StringComparison.CurrentCultureIgnoreCase) || string.Equals("JA", setValue, StringComparison.CurrentCultureIgnoreCase) || string.Equals(control.ValueChecked?.ToUpper().Trim(), setValue, StringComparison.CurrentCultureIgnoreCase));
			}
		}
	}
}
