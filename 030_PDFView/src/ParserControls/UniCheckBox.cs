/*
 * Checkbox field that maps the three check states to configurable values: Checked to ValueChecked,
 * Unchecked to ValueUnChecked and Indeterminate to ValueNull. Setting Value accepts those values
 * or booleans, and Indeterminate is used only when ValueNullAllowed is true. The label text lives
 * on the checkbox itself, so the mandatory marker goes there. A value counts as present whenever
 * the state is not Indeterminate.
 */
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PDF.View.ParserControls
{
    public class UniCheckBox : UniBaseControl, IParserCheckBoxControl
    {
        private readonly CheckBox checkBox;
        public override FieldType FieldType => FieldType.Checkbox;

        public UniCheckBox(CheckBoxFormField field, IFlowContainer container) : base(field, container, false)
        {
            // Width is at least 80 pixels, or the label's measured width plus 20 when wider; for
            // example, a 100-pixel label gives 120.
            int checkBoxWidth = 80;
            if (checkBoxWidth < TextRenderer.MeasureText(field.Label, new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular)).Width + 20)
            {
                checkBoxWidth = TextRenderer.MeasureText(field.Label, new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular)).Width + 20;
            }
            checkBox = new CheckBox
            {
                AutoSize = false,
                Padding = new Padding(0),
                Margin = new Padding(0, 3, 0, 0),
                Text = field.Label,
                Width = checkBoxWidth,
                Height = 18
            };
            SetSpecialControl(checkBox);
            ValueNullAllowed = field.ValueNullAllowed;
            ValueChecked = field.ValueChecked;
            ValueUnChecked = field.ValueUnchecked;
            ValueNull = field.ValueNull;

            // Placed beside rather than below, so the panel widens to fit the checkbox.
            AdjustSubControl(checkBox, false);
            // Mandatory colouring is re-evaluated on every state change.
            checkBox.CheckedChanged += SetMandatory;
            ReadOnly = field.ReadOnly;
        }

        public override bool HasValue => checkBox.CheckState != CheckState.Indeterminate;

        /// <summary>
        /// Same logic as the base method, but the " *" marker is added to and removed from the
        /// checkbox text, since this control has no header label.
        /// </summary>
        protected override void ChangeMandatoryColor()
        {
            if (Mandatory)
            {
                if (checkBox != null && !checkBox.Text.EndsWith(" *"))
                {
                    checkBox.Text += " *";
                }
                BackColor = !HasValue ? Color.Red : System.Windows.Forms.Control.DefaultBackColor;
            }
            else
            {
                if (checkBox != null && checkBox.Text.EndsWith(" *"))
                {
                    checkBox.Text = checkBox.Text.Substring(0, checkBox.Text.Length - 2);
                }
                BackColor = System.Windows.Forms.Control.DefaultBackColor;
            }
            MandatoryListener?.RefreshMandatory(RequiresValue);
        }

        public override object Value
        {
            get
            {
                return checkBox.CheckState == CheckState.Checked
                    ? ValueChecked
                    : checkBox.CheckState == CheckState.Unchecked ? ValueUnChecked : ValueNull;
            }
            set
            {
                // Null or ValueNull clears the box, true or ValueChecked checks it, and false or
                // ValueUnChecked unchecks it. Anything else ends the same way as null. Matching
                // uses Equals on the given value, so the string "1" matches a ValueChecked of "1"
                // but the int 1 does not.
                if (value == null || value.Equals(ValueNull))
                {
                    // Without ValueNullAllowed, clearing gives Unchecked, so Value then reads back
                    // as ValueUnChecked, not ValueNull.
                    checkBox.CheckState = ValueNullAllowed ? CheckState.Indeterminate : CheckState.Unchecked;
                    return;
                }
                if ((value is bool && (bool)value) || value.Equals(ValueChecked))
                {
                    checkBox.CheckState = CheckState.Checked;
                    return;
                }
                if ((value is bool && !(bool)value) || value.Equals(ValueUnChecked))
                {
                    checkBox.CheckState = CheckState.Unchecked;
                    return;
                }

                checkBox.CheckState = ValueNullAllowed ? CheckState.Indeterminate : CheckState.Unchecked;
            }
        }

        #region Interface ICheckBoxControl

        /// <summary>
        /// Reads the WinForms Checked flag, which is also true in the Indeterminate state.
        /// </summary>
        public bool Checked
        {
            get
            {
                return checkBox.Checked;
            }
            set
            {
                checkBox.Checked = value;
            }
        }

        public string ValueChecked { get; set; }

        public string ValueUnChecked { get; set; }

        public object ValueNull { get; set; }

        public bool ValueNullAllowed { get; set; }

        #endregion Interface ICheckBoxControl

        #region Injektion

        /// <summary>
        /// Hooks CheckedChanged instead of TextChanged and relies only on the handler's per-type
        /// guard.
        /// </summary>
        protected override void DoOnChange(ScriptEngine.ScriptExecuter se, string function)
        {
            checkBox.CheckedChanged += (object e, EventArgs g) =>
            {
                ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_CHANGE);
            };
        }

        #endregion Injektion

        string IParserField.Name
        {
            get
            {
                return this.Name;
            }

            set
            {
                this.Name = value;
            }
        }

    }
}
