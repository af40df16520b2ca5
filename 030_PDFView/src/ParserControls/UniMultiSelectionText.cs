/*
 * Adds an "other" option to a multi-selection checkbox field: an extra checkbox tagged with the
 * field's Sonstige tag value and a text box enabled only while that checkbox is checked. Values
 * are semicolon-separated strings; SetValue checks each checkbox whose tag appears and puts
 * entries no checkbox claimed into the text box, and GetValue appends the text and a trailing
 * semicolon to the base value when "other" is checked. Both sub-controls call SetMandatory on
 * change so the required state follows edits.
 */
using PDF.Parser.Classes;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PDF.View.ParserControls
{
    /// <summary>
    /// Steuerelement für Multiauswahlfelder mit "Sonstige"
    /// </summary>
    public class UniMultiSelectionText : UniMultiSelection
    {
        #region member

        /// <summary>
        /// Textfeld für den Auswahltext
        /// </summary>
        private TextBox textBox;

        /// <summary>
        /// Checkbox
        /// </summary>
        private CheckBox cbSonstige;

        /// <summary>
        /// Text für das "sonstige" Feld
        /// </summary>
        private string soTitle;

        /// <summary>
        /// Tagvalue für die Sonstige Checkbox
        /// </summary>
        private string soTagValue;

        #endregion

        #region Prop

        /// <summary>
        /// Feldtyp
        /// </summary>
        public override FieldType FieldType => FieldType.SelectionTextMultiple;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialisiert ein neu erzeugtes <see cref="T:PDF.View.ParserControls.UniMultiSelectionText"></see>-Objekt der Klasse.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="container"></param>
        public UniMultiSelectionText(RadioFormField field, IFlowContainer container) : base(field, container)
        {
            bool oriented = field.Orientation == PDF.Parser.Frm.Formfields.Orientation.Horizontal ? true : false;

            // A null or empty Sonstige title falls back to "Sonstiges", so the checkbox label is
            // never empty.
            this.soTitle = string.IsNullOrEmpty(field.Sonstige.Title) ? "Sonstiges" : field.Sonstige.Title;
            this.soTagValue = field.Sonstige.TagValue;

            this.cbSonstige = new CheckBox
            {
                AutoSize = false,
                Tag = soTagValue,
                Text = soTitle,
                Margin = new Padding(0),
                Padding = new Padding(0),
                Width = TextRenderer.MeasureText(soTitle, new Font(FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular)).Width + 20,
                Height = 18
            };

            cbSonstige.CheckedChanged += CbCheckedChanged;
            cbSonstige.CheckedChanged += this.SetMandatory;

            this.AdjustSubControl(cbSonstige, oriented);

            this.textBox = new TextBox
            {
                AutoSize = false,
                Margin = new Padding(0),
                Padding = new Padding(0),
                Width = 150,
                Enabled = false,
                Height = 20
            };

            textBox.TextChanged += this.SetMandatory;

            this.AdjustSubControl(textBox, false);
        }
        #endregion

        #region Public

        /// <summary>
        /// Gibt einen Wert zurück, der angibt, ob eine Checkbox bzw. ein Textfeld mit Inhalt gewählt ist.
        /// </summary>
        public override bool HasValue => !(cbSonstige.Checked && textBox.Text.Length == 0) && Controls.Cast<Control>().FirstOrDefault(x => x is CheckBox && ((CheckBox)x).Checked) != null;

        #endregion

        #region Protected

        /// <summary>
        /// Setzt den Wert des Steuerelements.
        /// </summary>
        /// <param name="value"></param>
        protected override void SetValue(object value)
        {
            // A null value unchecks every checkbox; the text box keeps its text but is disabled
            // through CbCheckedChanged if "other" was checked.
            if (value == null)
            {
                foreach (var cb in Controls.OfType<CheckBox>())
                {
                    cb.Checked = false;
                }
                return;
            }

            var text = "";

            if (!(value is string))
            {
                text = value.ToString();
            }
            else
                text = (string)value;

            List<string> values = text.Split(new [] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();

            var soChecked = false;

            foreach (var cb in Controls.OfType<CheckBox>())
            {
                // Tags are compared by string equality, and a matched entry is removed so it
                // cannot be claimed twice or reach the text box; of duplicate entries only the
                // first copy is removed.
                var check = values.FirstOrDefault(x => x.Equals(cb.Tag));
                cb.Checked = check != null;
                if (check != null)
                {
                    values.Remove(check);
                    if (cb == cbSonstige)
                    {
                        soChecked = true;
                    }
                }
            }

            // Example with tag "S": "A;S;foo" checks A and "other" and leaves ["foo"], so the text
            // box shows "foo"; "A;X" leaves ["X"], but "other" stays unchecked and the text is
            // cleared. An empty tag value lets any leftover entry switch "other" on.
            if (values.Count > 0 && (values.Contains(soTagValue) || soChecked || string.IsNullOrEmpty(soTagValue)))
            {
                cbSonstige.Checked = true;
                string writeValue = "";

                // IndexOf returns -1 when no copy of the tag remains, so the loop starts at 0;
                // leftovers are joined without separators, so ["foo", "bar"] becomes "foobar", and
                // whitespace-only entries are skipped.
                for (int i = values.IndexOf(soTagValue) + 1; i < values.Count; i++)
                {
                    var val = values[i];
                    if (!string.IsNullOrWhiteSpace(val))
                    {
                        writeValue += val;
                    }
                }
                textBox.Text = writeValue;
            }
            else
            {
                textBox.Text = "";
            }
        }

        /// <summary>
        /// Gibt den Wert des Steuerelements zurück.
        /// </summary>
        /// <returns></returns>
        protected override object GetValue()
        {

            if (cbSonstige.Checked)
            {
                return $"{ base.GetValue()}{textBox.Text};";
            }

            return base.GetValue();
        }
        #endregion

        #region Private

        /// <summary>
        /// Aktiviert oder deaktiviert das Textfeld.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbCheckedChanged(object sender, EventArgs e)
        {
            // Only cbSonstige is wired to this private handler, so the sender is that checkbox.
            textBox.Enabled = ((CheckBox)sender).Checked;
        }
        #endregion
    }
}
