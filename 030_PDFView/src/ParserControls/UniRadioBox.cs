/*
 * Turns a radio field's values into a group of radio buttons, each holding its key in Tag and
 * showing its value, or the key when the value is empty. Value reads and writes the selection by
 * comparing keys as strings. DisabledRbs disables buttons by their shown text and moves the check
 * to the first enabled button when the checked one is disabled. Buttons run in a row unless the
 * field is vertical.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MHSingleton;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using ScriptEngine;

namespace PDF.View.ParserControls
{
    public class UniRadioBox : UniBaseControl, IParserRadioButtonControl
    {
        #region Attributes

        public override FieldType FieldType => FieldType.Radiobutton;

        #endregion

        #region Constructors

        public UniRadioBox(RadioFormField field, IFlowContainer container) : base(field, container)
        {
            var isHorizontal = field.Orientation != PDF.Parser.Frm.Formfields.Orientation.Vertical;
            SetSpecialControl(this);

            DisabledRbs = new ObservableCollection<string>();
            DisabledRbs.CollectionChanged += ListChanged;

            for (int i = 0; i < field.Values.Items.Count; i++)
            {
                var rec = field.Values.Items[i];
                var text = string.IsNullOrEmpty(rec.Value) ? rec.Key : rec.Value;
                var rb = new RadioButton
                {
                    Tag = rec.Key,
                    Text = text,
                    Margin = new Padding(0),
                    Padding = new Padding(0),
                    Width = TextRenderer
                        .MeasureText(text, new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular)).Width + 25,
                    Height = 18
                };
                rb.CheckedChanged += SetMandatory;
                // The first button, and every button in vertical layout, passes true to
                // AdjustSubControl.
                AdjustSubControl(rb, i == 0 || !isHorizontal);
                if (!isHorizontal)
                {
                    // Vertical layout breaks after every button except the last; the last also
                    // gets a break when Sonstige is set.
                    if ((i == field.Values.Items.Count - 1 && field.Sonstige != null) || i < field.Values.Items.Count - 1)
                    {
                        MakeBreak();
                    }
                }
            }

            ReadOnly = field.ReadOnly;
        }
        #endregion

        #region Implementation of IParserRadioButtonControl
        public ObservableCollection<string> DisabledRbs { get; set; }
        /// <summary>
        /// Returns keys, not shown texts, in control order.
        /// </summary>
        public IList<string> GetItems()
        {
            var res = new List<string>();
            foreach (var ctrl in Controls.OfType<RadioButton>())
            {
                res.Add(ctrl.Tag.ToString());
            }

            return res;
        }

        public override object Value
        {
            get => GetValue();
            set => SetValue(value);
        }

        /// <summary>
        /// Text of the first checked button, or null when none is checked or reading fails, in
        /// which case the error is logged.
        /// </summary>
        public override string VisibleText
        {
            get
            {
                try
                {
                    foreach (var ctrl in Controls.OfType<RadioButton>())
                    {
                        if (ctrl.Checked)
                        {
                            return ctrl.Text;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
                }

                return null;
            }
        }


        protected override void StartingSize()
        {
            Size = new Size(20,5);
            Padding = new Padding(0, 0, 0, 5);
            Margin = new Padding(0);
        }
        /// <summary>
        /// Each button runs the script when it becomes checked, not when it is unchecked; the
        /// script also runs once right away.
        /// </summary>
        protected override void DoOnChange(ScriptExecuter se, string function)
        {
            foreach (var rb in Controls.OfType<RadioButton>())
                rb.CheckedChanged += (e, g) =>
                {
                    if (rb.Checked) ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_CHANGE);
                };
            ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_CHANGE);
        }
        public override bool HasValue => Controls.OfType<RadioButton>().Any(x => x.Checked);
        /// <summary>
        /// Compares string forms, so value 2 checks the button whose key is "2"; a value matching
        /// no key unchecks every button.
        /// </summary>
        protected virtual void SetValue(object value)
        {
            foreach (var ctrl in Controls.OfType<RadioButton>())
            {
                ctrl.Checked = Equals(ctrl.Tag?.ToString(), value?.ToString());
            }
        }

        /// <summary>
        /// Returns the Tag object of the first checked button, or null when none is checked.
        /// </summary>
        protected virtual object GetValue()
        {
            foreach (var ctrl in Controls.OfType<RadioButton>())
            {
                if (ctrl.Checked) return ctrl.Tag;
            }

            return null;
        }

        /// <summary>
        /// Matches on shown text rather than key; any change recomputes every button.
        /// </summary>
        private void ListChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            foreach (var ctr in Controls.OfType<RadioButton>())
            {
                ctr.Enabled = !DisabledRbs.Contains(ctr.Text);
                if (!ctr.Enabled && ctr.Checked)
                    SelectOtherThanDisabled();
            }
        }

        /// <summary>
        /// Checks the first enabled button; if none is enabled, the check stays where it was.
        /// </summary>
        private void SelectOtherThanDisabled()
        {
            foreach (var ctr in Controls.OfType<RadioButton>())
            {
                if (ctr.Enabled)
                {
                    ctr.Checked = true;
                    return;
                }
            }
        }
        #endregion

        string IParserField.Name
        {
            get => Name;
            set => Name = value;
        }
    }
}
