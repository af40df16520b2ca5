/*
 * Two-pane picker backed by VmSylefen. The left list shows the manufacturers matching the typed
 * text. The right list shows the selected manufacturer's boiler types, filtered by the second text
 * box. Changing the manufacturer selection or the type text refills the right list. OK, Enter or a
 * double click on a type hands the manufacturer and the type to Model.Auswahl and closes.
 */
using System.Drawing;
using System.Windows.Forms;
using PDF.ViewModel;
using SharedViews;
using ValreVio;
using WNClassLibrary;

namespace PDF.View
{
    /// <summary>
    /// FillPDF's boiler catalogue dialog (912) over VmSylefen: a manufacturer, then one of its
    /// boiler types; OK hands the choice back to the form.
    /// </summary>
    public class FormSylefen : FormBase
    {
        private readonly TextBox tbHersteller = new TextBox { Dock = DockStyle.Top, Name = "tbHersteller" };
        private readonly ListBox lbHersteller = new ListBox { Dock = DockStyle.Fill, Name = "lbHersteller", DisplayMember = "Name" };
        private readonly TextBox tbTyp = new TextBox { Dock = DockStyle.Top, Name = "tbTyp" };
        private readonly ListBox lbTypen = new ListBox { Dock = DockStyle.Fill, Name = "lbTypen", DisplayMember = "Bezeichnung" };

        public FormSylefen(ControllerBase controller) : base(controller)
        {
            Text = "Kesselkatalog";
            ClientSize = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            var split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 300 };
            // Controls added later dock first, so the label goes to the top, the text box sits
            // under it, and the list fills the rest; the right pane follows the same order.
            split.Panel1.Controls.Add(lbHersteller);
            split.Panel1.Controls.Add(tbHersteller);
            split.Panel1.Controls.Add(new Label { Text = "Hersteller", Dock = DockStyle.Top });
            split.Panel2.Controls.Add(lbTypen);
            split.Panel2.Controls.Add(tbTyp);
            split.Panel2.Controls.Add(new Label { Text = "Kesseltyp", Dock = DockStyle.Top });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var btnCancel = new Button { Text = "Abbrechen" };
            var btnOk = new Button { Text = "OK" };
            btnCancel.Click += (s, e) => Close();
            btnOk.Click += (s, e) => Choose();
            lbTypen.DoubleClick += (s, e) => Choose();
            tbHersteller.TextChanged += (s, e) => lbHersteller.DataSource = Model?.SucheHersteller(tbHersteller.Text);
            lbHersteller.SelectedIndexChanged += (s, e) => FillTypen();
            tbTyp.TextChanged += (s, e) => FillTypen();
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(split);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            // The model loads before the first manufacturer query, which uses the empty search
            // text.
            Model?.Laden();
            lbHersteller.DataSource = Model?.SucheHersteller("");
        }

        private VmSylefen Model => ViewModel as VmSylefen;

        protected override int GetViewId() => 10020;

        private void FillTypen()
        {
            // The selection is cast with as, so no selection, or an item that is not a
            // manufacturer, passes null to TypenVon.
            lbTypen.DataSource = Model?.TypenVon(lbHersteller.SelectedItem as EKesakesselhersteller, tbTyp.Text);
        }

        private void Choose()
        {
            // Only a selected boiler type confirms; without one, OK and the double click do
            // nothing and the dialog stays open.
            if (!(lbTypen.SelectedItem is EKesakesseltypen typ)) return;
            Model.Auswahl(lbHersteller.SelectedItem as EKesakesselhersteller, typ);
            Close();
        }
    }
}
