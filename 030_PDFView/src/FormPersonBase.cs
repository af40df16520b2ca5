/*
 * Builds a two-column label and field grid for a person's name, address and contact. An optional
 * subclass control is docked under the grid and a button bar at the bottom, and then the view
 * model's person is loaded into the fields. Subclasses plug in through three hooks:
 * CreateExtraControl and InitializeExtraControl run inside this constructor, and StoreExtraFields
 * runs on OK just before the write. OK copies the fields back into the person, address and place
 * records and closes only when Model.WriteData succeeds.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PDF.ViewModel;
using SharedViews;
using WNClassLibrary;

namespace PDF.View
{
    /// <summary>
    /// The person dialogs of the form scripts (address book 909, party 910, person 913): the
    /// person handed over (or a new one) with name, address and contact, below it the dialog's
    /// own fields; OK stores it through the view model and closes.
    /// </summary>
    public abstract class FormPersonBase : FormBase
    {
        private readonly TableLayoutPanel grid = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(8) };
        private readonly ComboBox cbAnrede = new ComboBox();
        private readonly ComboBox cbTitel = new ComboBox();
        private readonly TextBox tbVorname = new TextBox();
        private readonly TextBox tbName = new TextBox();
        private readonly TextBox tbStrasse = new TextBox();
        private readonly TextBox tbHausnr = new TextBox();
        private readonly ComboBox cbPlz = new ComboBox();
        private readonly ComboBox cbOrt = new ComboBox();
        private readonly TextBox tbTelefon = new TextBox();
        private readonly TextBox tbEmail = new TextBox();

        protected FormPersonBase(ControllerBase controller, string title) : base(controller)
        {
            Text = title;
            ClientSize = new Size(420, 520);
            StartPosition = FormStartPosition.CenterParent;
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddRow("Anrede", cbAnrede);
            AddRow("Titel", cbTitel);
            AddRow("Vorname", tbVorname);
            AddRow("Name", tbName);
            AddRow("Straße", tbStrasse);
            AddRow("Hausnummer", tbHausnr);
            AddRow("PLZ", cbPlz);
            AddRow("Ort", cbOrt);
            AddRow("Telefon", tbTelefon);
            AddRow("E-Mail", tbEmail);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "OK", Name = "btnOk" };
            btnOk.Click += BtnOkClick;
            btnCancel.Click += (s, e) => Close();
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            // This is a virtual call from the constructor, so an override runs before the
            // subclass's own constructor body.
            var extra = CreateExtraControl();
            if (extra != null)
            {
                extra.Dock = DockStyle.Fill;
                // The Fill control is added before the Top grid and the Bottom buttons, so it
                // docks last and gets the remaining space.
                Controls.Add(extra);
            }
            Controls.Add(grid);
            Controls.Add(buttons);

            // The person loads before LoadFields reads it and before the extra control
            // initializes. The PLZ handler is attached only afterwards, so filling cbPlz here does
            // not run it.
            Model?.LoadPerson();
            LoadFields();
            if (extra != null) InitializeExtraControl();
            // When the chosen postcode maps to exactly one place, that place is filled in; with
            // several or none, cbOrt keeps its text.
            cbPlz.SelectedIndexChanged += (s, e) => { var o = Model.OrteZurPlz(cbPlz.Text); if (o.Count == 1) cbOrt.Text = o[0]; };
        }

        protected VmPersonBase Model => ViewModel as VmPersonBase;

        /// <summary>The dialog's own fields (null for none).</summary>
        protected virtual Control CreateExtraControl() => null;

        protected virtual void InitializeExtraControl() { }

        /// <summary>Takes the dialog's own fields into the record.</summary>
        protected virtual void StoreExtraFields() { }

        /// <summary>
        /// Each call adds a label and then its control, so with ColumnCount 2 every pair fills one
        /// row.
        /// </summary>
        private void AddRow(string label, Control control)
        {
            control.Dock = DockStyle.Fill;
            grid.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            grid.Controls.Add(control);
        }

        private void LoadFields()
        {
            // Without a loaded person, the combo boxes stay empty and no field is filled.
            if (Model?.Person == null) return;
            cbAnrede.Items.AddRange(Model.Anreden.Select(a => (object)a.Wert).ToArray());
            cbTitel.Items.AddRange(Model.Titel.Select(a => (object)a.Wert).ToArray());
            cbPlz.Items.AddRange(Model.PlzList.Distinct().Cast<object>().ToArray());
            cbOrt.Items.AddRange(Model.OrtList.Distinct().Cast<object>().ToArray());
            var p = Model.Person.SPerson;
            cbAnrede.Text = p.Anrede;
            cbTitel.Text = p.Titel;
            tbVorname.Text = p.Vorname;
            tbName.Text = p.Name1;
            // Prefers the text house number Hausnr and falls back to the numeric Hnr.
            tbHausnr.Text = p.Hausnr ?? p.Hnr?.ToString();
            tbTelefon.Text = p.Tel1;
            tbEmail.Text = p.Email;
            tbStrasse.Text = Model.Person.SAdresse.Strasse;
            cbPlz.Text = Model.Person.SOrt.Plz;
            cbOrt.Text = Model.Person.SOrt.Ort;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            if (Model?.Person == null) return;
            var p = Model.Person.SPerson;
            p.Anrede = cbAnrede.Text;
            p.Titel = cbTitel.Text;
            p.Vorname = tbVorname.Text;
            p.Name1 = tbName.Text;
            // A number that parses as short, such as "12", goes to Hnr and leaves Hnrtxt null.
            // "12a" or 40000 leaves Hnr null and keeps the raw text in Hnrtxt.
            p.Hnr = short.TryParse(tbHausnr.Text, out var hnr) ? hnr : (short?)null;
            p.Hnrtxt = p.Hnr == null ? tbHausnr.Text : null;
            p.Tel1 = tbTelefon.Text;
            p.Email = tbEmail.Text;
            var adresse = Model.Person.SAdresse;
            // A changed street clears the address id; an unchanged one keeps it.
            if (adresse.Strasse != tbStrasse.Text)
            {
                adresse.Id = null;
                adresse.Strasse = tbStrasse.Text;
            }
            var ort = Model.Person.SOrt;
            // On a postcode or place change, the id comes from the model's Orte entry that matches
            // both values, or is null when none matches. The address id is cleared as well, even
            // if the street is unchanged.
            if (ort.Plz != cbPlz.Text || ort.Ort != cbOrt.Text)
            {
                ort.Id = Model.Orte.FirstOrDefault(o => o.Plz == cbPlz.Text && o.Ort == cbOrt.Text)?.Id;
                ort.Plz = cbPlz.Text;
                ort.Ort = cbOrt.Text;
                adresse.Id = null;
            }
            // Subclass fields go into the record before WriteData, so they are part of the same
            // write.
            StoreExtraFields();
            if (Model.WriteData())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // On failure the dialog stays open with the entries kept and shows the model's
                // ErrorMessage.
                MessageBox.Show("Speichern nicht möglich:" + Model.ErrorMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
