/*
 * Extends the radio box with one more radio button, an "other" choice, and a text box that is
 * enabled only while that button is checked. Setting a value checks each radio whose Tag equals
 * it. If nothing matches, the extra button is checked and the value goes into the text box.
 * Reading gives the text box contents while the extra button is checked, and the base value
 * otherwise. Changes to the extra button and to the text both run SetMandatory.
 */
namespace PDF.View.ParserControls
{
    using Parser.Frm.Formfields;
    using Parser.Interfaces;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class UniRadioTextBox : UniRadioBox
    {
        private TextBox _textBox;
        private RadioButton _rbSonstige;

        public override FieldType FieldType => FieldType.RadioText;

        public UniRadioTextBox(RadioFormField field, IFlowContainer container)
            : base(field, container)
        {
            // Any orientation other than Horizontal counts as a flow break, and the flag is passed
            // inverted to AdjustSubControl for the extra button.
            var flowBreak = field.Orientation != Parser.Frm.Formfields.Orientation.Horizontal;

            var title = string.IsNullOrEmpty(field.Sonstige.Title) ? "Sonstige:" : field.Sonstige.Title;
            // The width is the measured caption plus 20 pixels. Tag holds field.Sonstige, so
            // SetValue can compare it like any other option.
            _rbSonstige = new RadioButton
            {
                AutoSize = false,
                Tag = field.Sonstige,
                Text = title,
                Margin = new Padding(0),
                Padding = new Padding(0),
                Width = TextRenderer.MeasureText(title, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular)).Width + 20,
                Height = 18
            };
            _rbSonstige.CheckedChanged += RbCheckedChanged;
            _rbSonstige.CheckedChanged += SetMandatory;

            AdjustSubControl(_rbSonstige, !flowBreak);

            // Falls back to 150 pixels when FieldWidth is 0. The box starts disabled, and
            // RbCheckedChanged enables it.
            _textBox = new TextBox { AutoSize = false, Margin = new Padding(0), Padding = new Padding(0), Width = FieldWidth == 0 ? 150: FieldWidth, Enabled = false, Height = 20 };
            _textBox.TextChanged += SetMandatory;

            AdjustSubControl(_textBox, false);
        }

        /// <summary>
        /// If the extra button is checked while the text is empty, this is false. Otherwise it is
        /// true when any child RadioButton is checked.
        /// </summary>
        public override bool HasValue => (!_rbSonstige.Checked || _textBox.Text.Length > 0) ? Controls.Cast<Control>().FirstOrDefault(x => x is RadioButton && ((RadioButton)x).Checked) != null : false;

        protected override void SetValue(object value)
        {
            bool written = false;
            foreach (Control x in Controls)
            {
                var rb = x as RadioButton;
                // The loop does not stop at the first match, so every radio whose Tag equals the
                // value gets checked.
                if (rb != null && rb.Tag.Equals(value))
                {
                    rb.Checked = true;
                    written = true;
                }
            }

            // If no option matched, the value is shown as free text under the extra button, and a
            // null value gives empty text.
            if (written != true)
            {
                _rbSonstige.Checked = true;
                _textBox.Text = value?.ToString();
            }
            else
            {
                // A regular option matched, so any leftover free text is cleared.
                _textBox.Text = "";
            }
        }

        protected override object GetValue()
        {
            if (_rbSonstige.Checked)
            {
                return _textBox.Text;
            }

            return base.GetValue();
        }

        private void RbCheckedChanged(object sender, EventArgs e)
        {
            // Called for the extra button only, so the text box is editable exactly while that
            // button is checked.
            _textBox.Enabled = ((RadioButton)sender).Checked;
        }
    }
}
