/*
 * Shows a filterable list of hits from the VmSuche view model. Each change of the search text
 * replaces the list's data source with the result of Model.Suche. OK, Enter or a double click
 * passes the selected item to Model.Auswahl and closes. The model loads once in the constructor,
 * before the first fill with the empty search text.
 */
using System.Drawing;
using System.Windows.Forms;
using PDF.ViewModel;
using SharedViews;
using WNClassLibrary;

namespace PDF.View
{
    /// <summary>The search dialog of a searchable list (911) over VmSuche: type to filter, pick with OK or a double click.</summary>
    public class FormComboSuche : FormBase
    {
        private readonly TextBox tbSuche = new TextBox { Dock = DockStyle.Top, Name = "tbSuche" };
        private readonly ListBox lbTreffer = new ListBox { Dock = DockStyle.Fill, Name = "lbTreffer" };

        public FormComboSuche(ControllerBase controller) : base(controller)
        {
            Text = "Suche";
            ClientSize = new Size(360, 400);
            StartPosition = FormStartPosition.CenterParent;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var btnCancel = new Button { Text = "Abbrechen" };
            var btnOk = new Button { Text = "OK" };
            btnCancel.Click += (s, e) => Close();
            btnOk.Click += (s, e) => Choose();
            lbTreffer.DoubleClick += (s, e) => Choose();
            tbSuche.TextChanged += (s, e) => Fill();
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            // The Fill list is added first, so it docks last and takes the space left by the
            // search box and the button bar.
            Controls.Add(lbTreffer);
            Controls.Add(tbSuche);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            // Laden comes before Fill, because Fill asks the model for hits; without a VmSuche the
            // list is left with no data source.
            Model?.Laden();
            Fill();
        }

        private VmSuche Model => ViewModel as VmSuche;

        protected override int GetViewId() => 10019;

        private void Fill()
        {
            lbTreffer.DataSource = Model?.Suche(tbSuche.Text);
        }

        private void Choose()
        {
            // Without a selection, OK and the double click do nothing and the dialog stays open.
            if (lbTreffer.SelectedItem == null) return;
            Model.Auswahl(lbTreffer.SelectedItem);
            Close();
        }
    }
}
