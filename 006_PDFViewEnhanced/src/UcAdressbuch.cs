/*
 * Edits an address-book entry held by a view model. Initialize fetches the model from the
 * controller by view id, LoadFormFields copies the entry into the controls, and StoreFields writes
 * the edited values back onto the same entity. The usage value is a bit set, and each of the seven
 * check boxes maps to one bit from 1 to 64.
 */
using System.Windows.Forms;
using WNClassLibrary;
using ValreVio;
using QuaneNo;
using WNClassLibrary.Interfaces;
using WNClassLibrary.Logging;
using QuaneNo.Misc;
using PDF.ViewModel;
using PDF.Records;
using PDF.Entities;
using PDF.View.Enhanced.Misc;
using WNViews;

namespace PDF.View.Enhanced
{
    public partial class UcAdressbuch : UserControl
    {
        private VmAdressbuch frmModel;
        private ControllerBase ctrl;
        public UcAdressbuch()
        {
            InitializeComponent();
        }

        public void Initialize(ControllerBase controller, int viewId)
        {
            this.ctrl = controller;
            this.frmModel = this.ctrl.GetViewModel(viewId) as VmAdressbuch;
            // If the controller returns another view model type, the controls keep their designer
            // defaults.
            if (this.frmModel == null)
            {
                return;    // Standard Initialisierung, falls Typumwandlung fehlgeschlagen
            }

            this.LoadFormFields();        // Daten im Datensatzformular anzeigen
        }

        /// <summary>
        /// Requires a successful Initialize, because frmModel is read without a null check; a
        /// person that is not an EAdressbuch is left unchanged.
        /// </summary>
        internal void StoreFields()
        {
            if (this.frmModel.Person is EAdressbuch ad)
            {
                ad.Eintragstyp = this.tbKategorie.Text;
                ad.Bezeichnung = this.tbKennung.Text;
                // Rebuilt solely from the boxes, so the result ranges from 0 to 127; for example,
                // Mitarbeiter plus Lieferant gives 1 + 16 = 17.
                ad.Verwendung = (this.cbMitarbeiter.Checked ? 1 : 0)
                + (this.cbPruefer.Checked ? 2 : 0)
                + (this.cbInstallateur.Checked ? 4 : 0)
                + (this.cbFanghersteller.Checked ? 8 : 0)
                + (this.cbLieferant.Checked ? 16 : 0)
                + (this.cbBehoerde.Checked ? 32 : 0)
                + (this.cbGasversorger.Checked ? 64 : 0);

            }
            return;

        }


        private void LoadFormFields()
        {
            // The combo box is sorted and editable, so the entry's own type still shows even when
            // it is not one of the listed categories.
            foreach (EEingabe e in frmModel.Adressbuchkategorien)
            {
                this.tbKategorie.Items.Add(e.Wert);
            }
            if (this.frmModel.Person is EAdressbuch ad)
            {
                this.tbKategorie.Text = ad.Eintragstyp ;
                this.tbKennung.Text = ad.Bezeichnung ;
                // Each box tests one bit: a stored 17 checks Mitarbeiter (17 & 1 = 1) and
                // Lieferant (17 & 16 = 16) and clears the others.
                this.cbMitarbeiter.Checked = (ad.Verwendung & 1) == 1;
                this.cbPruefer.Checked = (ad.Verwendung & 2) == 2;
                this.cbInstallateur.Checked = (ad.Verwendung & 4) == 4;
                this.cbFanghersteller.Checked = (ad.Verwendung & 8) == 8;
                this.cbLieferant.Checked = (ad.Verwendung & 16) == 16;
                this.cbBehoerde.Checked = (ad.Verwendung & 32) == 32;
                this.cbGasversorger.Checked = (ad.Verwendung & 64)== 64;
            }
        }

    }
}
