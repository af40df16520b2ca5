/*
 * Builds a text field whose inner editor depends on the validation type. Date and Time get a
 * DateTimePicker. Any other type gets a TextBox, which also filters keys for Number and checks the
 * maximum length. When Validation is null, the constructor returns before any editor, unit label
 * or width is set up. The Value getter formats the picker with its current custom format, and the
 * setter normalises input by type before writing it as text. A unit label follows the editor.
 */
namespace PDF.View.ParserControls
{
    using Parser.Frm;
    using Parser.Frm.Formfields;
    using Parser.Interfaces;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WNClassLibrary;

    public class UniTextBox : UniBaseControl, IParserTextControl
    {
        private Label _unitLabel;
        private string _unit;

        public override FieldType FieldType => Parser.Interfaces.FieldType.Text;

        public UniTextBox(TextFormField field, IFlowContainer container, ControllerBase ctrl)
            : base(field, container, true)
        {
            Validation = field.Validation;
            // Without a Validation object, no special control or unit label is created.
            if (Validation == null) return;
            if (Validation.Type == Validationtype.Date || Validation.Type == Validationtype.Time)
            {
                var dtp = new DateTimePicker { AutoSize = false, Padding = new Padding(0), Margin = new Padding(0) };

                switch (Validation.Type)
                {
                    case Validationtype.Date:
                        dtp.Format = DateTimePickerFormat.Custom;
                        // A single space shows an empty picker and acts as the "no value" marker
                        // that the Value getter and setter check for.
                        dtp.CustomFormat = " ";
                        dtp.ValueChanged += (sender, args) =>
                        {
                            // The first real selection switches from the blank marker to the
                            // visible date format and clears the mandatory red.
                            dtp.CustomFormat = "dd.MM.yyyy";
                            BackColor = DefaultBackColor;
                        };
                        // 10 characters times 10 pixels gives a default width of 100.
                        if (FieldWidth == 0) FieldWidth = "dd.MM.yyyy".Length * 10;
                        dtp.KeyDown += (sender, args) =>
                        {
                            // Backspace or Delete blanks the picker again. A mandatory field then
                            // turns red.
                            if (args.KeyCode == Keys.Back || args.KeyCode == Keys.Delete)
                                dtp.CustomFormat = " ";
                            if (Mandatory) BackColor = Color.Red;
                        };
                        break;
                    case Validationtype.Time:
                        dtp.Format = DateTimePickerFormat.Custom;
                        dtp.CustomFormat = " ";
                        dtp.ValueChanged += (sender, args) =>
                        {
                            dtp.CustomFormat = "HH:mm";
                            BackColor = DefaultBackColor;
                        };
                        // (5 + 2) characters times 10 pixels gives 70.
                        if (FieldWidth == 0) FieldWidth = ("HH:mm".Length + 2) * 10;
                        dtp.KeyDown += (sender, args) =>
                        {
                            if (args.KeyCode == Keys.Back || args.KeyCode == Keys.Delete)
                                dtp.CustomFormat = " ";
                            if (Mandatory) BackColor = Color.Red;
                        };
                        // Shows a spinner in place of the calendar drop-down, which suits a time
                        // of day.
                        dtp.ShowUpDown = true;
                        break;
                }

                dtp.ValueChanged += SetMandatory;
                dtp.KeyDown += SetMandatory;
                SetSpecialControl(dtp);
                // Setting Cancel keeps focus in the picker until validation passes. An empty
                // picker text is not checked.
                dtp.Validating += (sender, args) =>
                {
                    if (!string.IsNullOrEmpty(dtp.Text))
                        if (!FrmValidator.DateTimeValidation(this, Validation))
                            args.Cancel = true;
                };

            }
            else
            {
                var textBox = new TextBox { AutoSize = false, Padding = new Padding(0), Margin = new Padding(0), Height = 20 };
                textBox.TextChanged += SetMandatory;
                SetSpecialControl(textBox);

                if (Validation.Type == Validationtype.Number)
                {
                    textBox.KeyPress += TextBoxKeyPress;
                    textBox.Validating += (sender, args) =>
                    {
                        // Empty input passes the number check, so only mandatory handling covers
                        // blanks.
                        if (string.IsNullOrEmpty(textBox.Text)) return;
                        if (!FrmValidator.NumberValidation(this, Validation))
                            args.Cancel = true;
                    };
                    // 70 pixels is the default width for number fields.
                    if (FieldWidth == 0) FieldWidth = 70;
                }

                // The maximum length check runs for every text box, including number fields.
                textBox.Validating += (sender, args) =>
                {
                    if (!FrmValidator.MaxLengthValidation(this, Validation))
                        args.Cancel = true;
                };

                // Each row is 18 pixels high, and the control grows by the rows beyond the first.
                // For example, RowCount 3 gives 54 pixels and adds 36.
                if (field.RowCount > 1)
                {
                    textBox.Multiline = true;
                    SpecialControl.Height = 18 * field.RowCount;
                    Height += SpecialControl.Height - 18;
                }
            }

            // A width still unset after the type cases defaults to 256.
            if (FieldWidth == 0) FieldWidth = 256;

            // Multi-row fields ignore FieldWidth and always use 256.
            SpecialControl.Size = new Size(field.RowCount > 1 ? 256 : FieldWidth, SpecialControl.Height);
            AdjustSubControl(SpecialControl, true);

            _unitLabel = new Label { Padding = new Padding(0), Margin = new Padding(0) };
            Unit = field.Unit;
            AdjustSubControl(_unitLabel, false);

            ReadOnly = field.ReadOnly;


            // Widens the control to at least 140 pixels unless it sits in a UniContainerControl
            // whose Mini is set.
            if (!(container is UniContainerControl) || !((UniContainerControl)container).Mini)
            {
                if (Size.Width < 140)
                {
                    if (!(container is UniContainerControl) || !((UniContainerControl)container).Mini)
                    {
                        Size = new Size(140, Size.Height);
                    }
                }

            }
        }

        public override object Value
        {
            get
            {
                var dtp = SpecialControl as DateTimePicker;
                if (dtp != null)
                {
                    // The blank marker reads as null, not as the picker's stored DateTime.
                    if (dtp.CustomFormat == " ")
                        return null;

                    // The custom format goes into a composite format string. With "HH:mm", a time
                    // of 9:05 gives "09:05".
                    return string.Format("{0:" + dtp.CustomFormat + "}", dtp.Value);
                }

                return SpecialControl.Text;
            }
            set
            {
                // Null, DBNull and empty text all clear the editor: a picker goes back to the
                // blank marker, and a TextBox gets null text.
                if (null == value || value is DBNull || string.IsNullOrEmpty(value?.ToString()))
                {
                    var dtp = SpecialControl as DateTimePicker;
                    if (dtp != null)
                    {
                        dtp.CustomFormat = " ";
                    }
                    else
                    {
                        SpecialControl.Text = null;
                    }
                    return;
                }

                try
                {
                    // First tries an exact dd.MM.yyyy parse. If that throws, for example because
                    // the value is not a string, it parses the value's text in the current
                    // culture. A second failure reaches the outer catch.
                    if (Validation.Type == Validationtype.Date)
                    {
                        try
                        {
                            SpecialControl.Text = DateTime.ParseExact((string)value, "dd.MM.yyyy", System.Globalization.CultureInfo.CurrentCulture).ToString("dd.MM.yyyy");
                        }
                        catch
                        {
                            SpecialControl.Text = DateTime.Parse(value.ToString(), System.Globalization.CultureInfo.CurrentCulture).ToString("dd.MM.yyyy");
                        }
                    }
                    else if (Validation.Type == Validationtype.Time)
                    {
                        try
                        {
                            SpecialControl.Text = DateTime.ParseExact((string)value, "HH:mm", System.Globalization.CultureInfo.CurrentCulture).ToString("HH:mm");
                        }
                        catch
                        {
                            SpecialControl.Text = DateTime.Parse(value.ToString(), System.Globalization.CultureInfo.CurrentCulture).ToString("HH:mm");
                        }
                    }
                    else if (Validation.Type == Validationtype.Number)
                    {
                        if (Validation.Digits >= 0)
                        {
                            if (double.TryParse(value.ToString(), out var doubleVal))
                            {
                                // Truncates toward zero and does not round. With Digits 2, 3.14159
                                // becomes 314.159, then 314, then 3.14. Input that does not parse
                                // as a number leaves the text unchanged.
                                var v = Math.Truncate(doubleVal * Math.Pow(10, Convert.ToInt16(Validation.Digits))) / Math.Pow(10, Convert.ToInt16(Validation.Digits));
                                SpecialControl.Text = v.ToString(System.Globalization.CultureInfo.CurrentCulture);
                            }
                        }
                        else
                        {
                            // A negative Digits skips truncation and writes the raw text.
                            SpecialControl.Text = value.ToString();
                        }
                    }
                    else
                    {
                        SpecialControl.Text = value.ToString();
                    }
                }
                catch
                {
                    // Any failure while parsing or formatting writes the value's plain text.
                    SpecialControl.Text = value.ToString();
                }
            }
        }

        public TextValidation Validation { get; set; }

        public void ValidationError(Exception e)
        {
            // Shows the exception message in an OK-only dialog with a fixed caption.
            MessageBox.Show(e.Message, @"Eingabefehler", MessageBoxButtons.OK);
        }

        public string Unit
        {
            get
            {
                return _unit;
            }

            set
            {
                // Does nothing before the label exists, as after the constructor's early return
                // for a null Validation, and _unit is left unchanged as well.
                if (_unitLabel == null) return;

                _unit = value;
                _unitLabel.Text = _unit;
                // An empty unit gives zero width, so the label takes no space. Otherwise the width
                // is the measured text plus 2 pixels.
                _unitLabel.Width = string.IsNullOrEmpty(_unit) ? 0 : TextRenderer.MeasureText(_unit, new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Regular)).Width + 2;
                _unitLabel.Height = 18;
            }
        }

        private void TextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks every key except control keys, digits and minus. A comma is also let through,
            // but only when Digits is above 0.
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && (!(Validation.Digits > 0) || (e.KeyChar != ',')) && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (Validation.Digits > 0)
            {
                // A second comma is rejected once the text already holds one.
                if (e.KeyChar == ',' && (sender as TextBox)?.Text.IndexOf(',') > -1)
                {
                    e.Handled = true;
                }
            }

            // A second minus is rejected. Only the count of minus signs is checked here.
            if (e.KeyChar == '-' && (sender as TextBox)?.Text.IndexOf('-') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Forwards the interface's Name to this control's own Name property.
        /// </summary>
        string IParserField.Name
        {
            get { return Name; }
            set { Name = value; }
        }
    }
}
