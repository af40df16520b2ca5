/*
 * Dialog that gathers the devices, a year and an FTP choice for a device job and passes them to
 * the controller as one action. The list is filled at construction from the controller's user rows
 * marked as clients, but only when the controller is a ControllerService. Subclasses can change
 * the list source through GetSyncClients and the parameter build through PrepareSyncParams. On OK
 * the parameters go to HandleAction with MOBILEDEVICE_ANLEGEN, and any message in the result is
 * shown. The dialog closes when there is no result or the result reports success; otherwise it
 * stays open for another try.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WNClassLibrary;
using MeldaVex.DBLoader;
using JALVORO.Controller;
using JALVORO.Engine.Helper;

namespace JALVORO.View
{
    /// <summary>
    /// Dialog of a device job (new year, delete, and the base of the template and new-device
    /// dialogs): the devices to choose, the year, "über FTP"; OK hands the job to the controller
    /// (MOBILEDEVICE_ANLEGEN with the FullSyncParams) and shows its answer.
    /// </summary>
    public class FormFullSync : Form, IViewBase
    {
        /// <summary>
        /// Job kind from the constructor, copied into every FullSyncParams; it keeps its default
        /// when the parameterless constructor is used.
        /// </summary>
        private readonly FullSyncParams.Syncart syncArt;
        protected ListBox lbClients;
        protected Button btnOk;
        protected Button btnCancel;
        protected Label label1;
        protected CheckBox cbFtp;
        protected Label lbJahr;
        protected NumericUpDown tbJahr;

        public FormFullSync()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the controls exist before LoadClients fills the list.
        /// </summary>
        public FormFullSync(ControllerBase ctrl, FullSyncParams.Syncart syncArt) : this()
        {
            Ctrl = ctrl;
            this.syncArt = syncArt;
            LoadClients();
        }

        public ControllerBase Ctrl { get; }

        public void PrepareText(string text)
        {
            label1.Text = text;
        }

        /// <summary>The devices of the list.</summary>
        protected virtual RecordAnwender[] GetSyncClients(ControllerService controllerService)
        {
            return controllerService.DevInfo.DbLoader.Anwender.Where(p => p.IsClient).ToArray();
        }

        protected void LoadClients()
        {
            // Clearing first lets a repeated call rebuild the list without doubles; with any other
            // controller the list stays empty.
            lbClients.Items.Clear();
            if (Ctrl is ControllerService controllerService)
            {
                foreach (var client in GetSyncClients(controllerService))
                    lbClients.Items.Add(client.Name);
            }
        }

        /// <summary>The chosen devices, the year and the FTP choice; false when none is chosen.</summary>
        protected virtual bool PrepareSyncParams(FullSyncParams syncParams)
        {
            var controllerService = Ctrl as ControllerService;
            if (controllerService == null)
                return false;
            var names = lbClients.SelectedItems.Cast<object>().Select(p => p.ToString()).ToList();
            // Selected names are matched back to rows by name, so two rows with the same name both
            // come back: picking "A" when two rows are named "A" gives a length of 2.
            syncParams.SelectedClients = controllerService.DevInfo.DbLoader.Anwender.Where(p => names.Contains(p.Name)).ToArray();
            return syncParams.SelectedClients.Length > 0;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            var syncParams = new FullSyncParams
            {
                SyncArt = syncArt,
                Jahr = (short)tbJahr.Value,
                UseFtp = cbFtp.Checked,
                SelectedClients = new RecordAnwender[0]
            };
            if (!PrepareSyncParams(syncParams))
                return;
            // Starts as null; if the controller leaves it null, the code below treats that as
            // success.
            WNClassLibrary.MVC.HandleActionResult result = null;
            Ctrl.HandleAction(ActionId.MOBILEDEVICE_ANLEGEN, syncParams, ref result);
            if (result != null && !string.IsNullOrEmpty(result.Message))
                Ctrl.ViewGenerator?.ShowMessage(result.Message, Text, result.MessageTyp);
            if (result == null || result.IsSuccess)
            {
                // Setting DialogResult before Close is what makes ShowDlg return true.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        public bool ShowDlg()
        {
            return ShowDialog() == DialogResult.OK;
        }

        public void ShowForResult(object context, int request)
        {
            Show();
        }

        private void InitializeComponent()
        {
            lbClients = new ListBox();
            btnOk = new Button();
            btnCancel = new Button();
            label1 = new Label();
            cbFtp = new CheckBox();
            lbJahr = new Label();
            tbJahr = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)tbJahr).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(4, 8);
            label1.Text = "Geräte auswählen:";
            lbClients.Location = new System.Drawing.Point(4, 26);
            lbClients.Size = new System.Drawing.Size(330, 200);
            lbClients.SelectionMode = SelectionMode.MultiExtended;
            lbJahr.AutoSize = true;
            lbJahr.Location = new System.Drawing.Point(4, 236);
            lbJahr.Text = "Jahr:";
            tbJahr.Location = new System.Drawing.Point(46, 234);
            tbJahr.Minimum = 2000;
            tbJahr.Maximum = 2100;
            tbJahr.Value = DateTime.Today.Year;
            cbFtp.AutoSize = true;
            cbFtp.Location = new System.Drawing.Point(4, 262);
            cbFtp.Text = "Übertragung über FTP";
            cbFtp.Checked = true;
            btnOk.Location = new System.Drawing.Point(178, 290);
            btnOk.Text = "OK";
            btnOk.Click += BtnOkClick;
            btnCancel.Location = new System.Drawing.Point(259, 290);
            btnCancel.Text = "Abbrechen";
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(340, 320);
            Controls.Add(lbClients);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Controls.Add(label1);
            Controls.Add(cbFtp);
            Controls.Add(lbJahr);
            Controls.Add(tbJahr);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Geräte";
            ((System.ComponentModel.ISupportInitialize)tbJahr).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
