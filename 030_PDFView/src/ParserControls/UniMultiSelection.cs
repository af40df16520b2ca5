/*
 * Shows a radio-style form field as a set of check boxes, one per value, so several values can be
 * chosen at once. Each box keeps the value's key in Tag and its display text, or the key, in Text.
 * Value joins the checked keys with semicolons, and setting it checks exactly the listed keys.
 * Boxes sit in one row, or one per row when the field is vertical. DisabledRbs holds display texts
 * whose boxes are disabled, and every box is re-evaluated whenever that collection changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using PDF.Parser.Frm.Actionitems;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDFParser.Interfaces;
using ScriptEngine;
using WNClassLibrary;
using System.Linq;
using PDF.Parser;
using Char = System.Char;

namespace PDF.View.ParserControls
{
    public class UniMultiSelection : UniBaseControl, IParserRadioButtonControl
    {
        public override FieldType FieldType => FieldType.Checkbox;

        public ObservableCollection<string> DisabledRbs { get; set; }

        public IList<string> GetItems()
        {
            List<string> items = new List<string>();
            foreach(CheckBox cb in this.Controls.OfType<CheckBox>())
            {
                // Returns the keys, not the display texts, in control order.
                items.Add(cb.Tag.ToString());
            }
            return items;
        }

        /// <summary>
        /// Shows the semicolon-joined keys, not the captions.
        /// </summary>
        public override string VisibleText => (string) Value;

        public UniMultiSelection(RadioFormField field, IFlowContainer container) : base(field, container, true)
        {
            // Any orientation other than Vertical lays the boxes out side by side.
            bool flow = field.Orientation != PDF.Parser.Frm.Formfields.Orientation.Vertical;
            
            SetSpecialControl(this);

            DisabledRbs = new ObservableCollection<string>();
            DisabledRbs.CollectionChanged += ListChanged;

            for (int i = 0; i < field.Values.Items.Count; i++)
            {
                PropertyItem pi = field.Values.Items[i];
                string value = string.IsNullOrEmpty(pi.Value)?pi.Key:pi.Value;

                // Width is the caption measured in an 8.25pt regular sans-serif font plus a fixed
                // 20 pixels, so each box fits its own text.
                CheckBox cb = new CheckBox
                {
                    Tag = pi.Key,
                    Text = value, 
                    Margin = new Padding(0), 
                    Padding = new Padding(0) ,
                    Width = TextRenderer.MeasureText(value, new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25f, System.Drawing.FontStyle.Regular)).Width + 20,
                    Height = 18
                };
                cb.CheckedChanged += SetMandatory;
                // The first box always starts below the label. In a vertical field each box goes
                // below the previous one, and a break follows every box but the last.
                AdjustSubControl(cb, i == 0 || !flow);
                if (!flow)
                {
                    if (i < field.Values.Items.Count - 1)
                    {
                        MakeBreak(null);
                    }
                }
            }
            ReadOnly = field.ReadOnly;
        }

        protected override void StartingSize()
        {
            // Small starting size; the padding leaves 5 pixels under the last row.
            Size = new Size(20,5);
            this.Padding = new Padding(0, 0, 0, 5);
            this.Margin = new Padding(0);
        }

        public override object Value
        {
            get => GetValue();
            set => SetValue(value);
        }
        protected override void DoOnChange(ScriptExecuter se, string function)
        {
            // The script runs only when a box becomes checked, not when it is cleared, and it also
            // runs once right away when attached. Each call adds another handler to every box.
            foreach (CheckBox cb in Controls.OfType<CheckBox>())
            {
                cb.CheckedChanged += (e, c) =>
                {
                    if (cb.Checked)
                    {
                        ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_CHANGE);
                    }
                };
            }

            ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_CHANGE);
        }

        public override bool HasValue => Controls.OfType<CheckBox>().Any(x => x.Checked);

        protected virtual void SetValue(object value)
        {
            // null clears every box.
            if (value == null)
            {
                foreach (CheckBox cb in Controls.OfType<CheckBox>())
                {
                    cb.Checked = false;
                }
                return;
            }
            string str = "";
            if (!(value is string))
            {
                str = value.ToString();
            }
            else
            {
                str = (string) value;
            }

            // Each item is compared exactly and case-sensitively with the box's key. For example,
            // "A;C" checks A and C and clears B. The trailing empty item from "A;C;" matches no
            // box unless a key is empty.
            string[] clicked = str.Split(';');

            foreach (CheckBox cb in Controls.OfType<CheckBox>())
            {
                // Checks the boxes listed in the value and clears all others.
                cb.Checked = clicked.FirstOrDefault(x => x.Equals(cb.Tag)) != null;
            }
        }

        protected virtual object GetValue()
        {
            String s = "";
            try
            {
                // Builds the keys of checked boxes in control order, each followed by a semicolon,
                // e.g. "A;C;". Nothing checked gives an empty string, and any exception gives
                // null.
                foreach (CheckBox cb in this.Controls.OfType<CheckBox>())
                {
                    if (cb.Checked)
                    {
                        s += cb.Tag + ";";
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            return s;
        }

        private void ListChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            foreach (CheckBox cb in this.Controls.OfType<CheckBox>())
            {
                // Matches on the caption, so DisabledRbs must hold display texts, not keys.
                cb.Enabled = !DisabledRbs.Contains(cb.Text);
            }
        }
        string IParserField.Name { get => Name; set => Name = value; }
    }
}
