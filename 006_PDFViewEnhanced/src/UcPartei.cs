/*
 * Edits a party record from a view model. Initialize fetches the model by view id, LoadFormFields
 * shows the running number, staircase, floor and door, and StoreFields writes them back onto the
 * same EPartei object. Any change to the running number is copied into the door box.
 */
using System;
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
    public partial class UcPartei : UserControl
    {
        private VmPartei frmModel;
        private ControllerBase ctrl;
        public UcPartei()
        {
            InitializeComponent();
        }

        public void Initialize(ControllerBase controller, int viewId)
        {
            this.ctrl = controller;
            this.frmModel = this.ctrl.GetViewModel(viewId) as VmPartei;
            if (this.frmModel == null)
            {
                return;    // Standard Initialisierung, falls Typumwandlung fehlgeschlagen
            }

            this.LoadFormFields();        // Daten im Datensatzformular anzeigen
        }

        internal void StoreFields()
        {
            if (this.frmModel.Person is EPartei pt)
            {
                // A person that is not an EPartei is left unchanged.
                pt.Lfdnr = this.tbLfdNr.Text.ToShortNull();
                pt.Stiege = this.tbStiege.Text;
                pt.Geschoss = this.tbGeschoss.Text;
                pt.Wgsnr = this.tbTuer.Text;

            }
            return;

        }


        private void LoadFormFields()
        {
            if (this.frmModel.Person is EPartei p)
            {
                // Setting this text fires tbLfdNr_TextChanged, which overwrites the door box, so
                // the door is assigned afterwards to keep Wgsnr. A missing number leaves the box
                // empty.
                this.tbLfdNr.Text = p.Lfdnr?.ToString() ?? null;
                this.tbStiege.Text = p.Stiege ;
                this.tbGeschoss.Text = p.Geschoss ;
                this.tbTuer.Text = p.Wgsnr ;
            }
        }

        /// <summary>
        /// Runs on user edits and during loading alike, and replaces whatever door text was there.
        /// </summary>
        private void tbLfdNr_TextChanged(object sender, EventArgs e)
        {
            this.tbTuer.Text = this.tbLfdNr.Text;
        }
    }
}
