/*
 * Registers a device for syncing: the user either picks an existing client from the list to
 * replace, or types a new device name and chooses Android (with a connection key), Windows or
 * Windows with invoices. Radio-button click handlers switch which inputs are enabled or visible.
 * PrepareSyncParams, overriding the base form, turns these inputs into FullSyncParams and returns
 * false to stop on missing or invalid input. SetInputMode(1) switches the form to renaming an
 * existing device and has to be called before PrepareSyncParams for that mode to take effect.
 */
using System;
using System.Windows.Forms;
using WNClassLibrary;
using MeldaVex.DBLoader;
using JALVORO.Engine.Helper;

namespace JALVORO.View
{
    public partial class FormNewClient : FormFullSync
    {
        /// <summary>
        /// Mode stored by SetInputMode; 1 selects the rename path in PrepareSyncParams, and any
        /// other value, including the default 0, selects the add/replace path.
        /// </summary>
        private int inputTyp;
        private RadioButton rbOldDevice;
        private RadioButton rbNewDevice;
        private MaskedTextBox tbKey;
        private MaskedTextBox tbDevName;
        private Panel paOs;
        private RadioButton rbWindows;
        private RadioButton rbAndroid;
        private RadioButton rbWinRech;
        public FormNewClient(ControllerBase contr, FullSyncParams.Syncart syncArt) : base(contr, syncArt)
        {
            InitializeComponent();
        }
        public FormNewClient()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by both device buttons: the list is usable only when replacing, and the name box
        /// and OS panel only for a new device; choosing a new device also clears and focuses the
        /// name box.
        /// </summary>
        private void RbOldDeviceClick(object sender, EventArgs e)
        {
            lbClients.Enabled = rbOldDevice.Checked;
            tbDevName.Enabled = rbNewDevice.Checked;
            paOs.Visible = rbNewDevice.Checked;
            if (sender == rbNewDevice)
            {
                tbDevName.Clear();
                tbDevName.Focus();
            }
        }
        /// <summary>
        /// Only typ 1 changes controls: it locks the choice to the existing-device list, enables
        /// the name box for the new name and hides the key field.
        /// </summary>
        public void SetInputMode(int typ)
        {
            inputTyp = typ;
            if (typ == 1)
            {
                rbOldDevice.Checked = true;
                rbOldDevice.Enabled = false;
                rbNewDevice.Enabled = false;
                label1.Visible = false;
                tbKey.Visible = false;
                tbDevName.Enabled = true;
            }
         }
      protected override bool PrepareSyncParams(FullSyncParams syncParams)
      {
         // Rename mode rejects an empty name, anything but exactly one selected client, disallowed
         // characters or a name already in the list, all before the base fills SelectedClients.
         if (inputTyp == 1)
         {
            var newDev = tbDevName.Text.ToUpper().Trim();
            if (string.IsNullOrEmpty(newDev))
               return false;
            if (lbClients.SelectedItems.Count != 1)
               return false;
            if (!DeviceNameKorrekt(newDev))
               return false;
            if (lbClients.Items.Contains(newDev))
               return false;
            if (!base.PrepareSyncParams(syncParams))
               return false;
            // The service takes three names: the device, its new name and a third, none here.
            syncParams.SelectedClients = new[] { syncParams.SelectedClients[0], new RecordAnwender { Name = newDev }, null };
            return true;
         }
         // The key follows the OS choice; for Android the mask's separating spaces are removed, so
         // four groups of four become 16 characters.
         if (rbAndroid.Checked)
            syncParams.DeviceKey = tbKey.Text.Replace(" ", "");
         else if (rbWindows.Checked)
            syncParams.DeviceKey = "WINDOWS";
         else if (rbWinRech.Checked)
            syncParams.DeviceKey = "WINRECH";

         if (string.IsNullOrEmpty(syncParams.DeviceKey))
         {
            MessageBox.Show("Verbindungsschlüssel muss angegeben werden!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
         }
         // Replacing a device leaves client selection to the base form.
         if (rbOldDevice.Checked)
            return base.PrepareSyncParams(syncParams);
         // A typed name becomes the only selected client; with no name, the result depends on what
         // SelectedClients already holds.
         if (!string.IsNullOrEmpty(tbDevName.Text))
         {
            var s = tbDevName.Text.ToUpper().Trim();
            if (!DeviceNameKorrekt(s))
               return false;
            syncParams.SelectedClients = new[] { new RecordAnwender { Name = s } };
         }
         return syncParams.SelectedClients.Length > 0;
      }

        /// <summary>
        /// Callers upper-case and trim first; a name that fails IsSubsetOf against A–Z and 0–9
        /// shows an error and returns false.
        /// </summary>
        private bool DeviceNameKorrekt(string devName)
        {
         if (!devName.IsSubsetOf("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789"))
         {
            MessageBox.Show("Für den Gerätenamen sind keine Umlaute oder Sonderzeichen erlaubt!", "Fehler",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
         }
         return true;
        }

      /// <summary>
      /// The key field and its label are shown only for Android.
      /// </summary>
      private void rbAndroid_Click(object sender, EventArgs e)
      {
         tbKey.Visible = rbAndroid.Checked;
         label1.Visible = rbAndroid.Checked;
      }

      /// <summary>
      /// Digits from the top row or numpad and the letters A–F pass; any other key press is
      /// suppressed.
      /// </summary>
      private void tbKey_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
         { 
            e.SuppressKeyPress = false;
            return;
         }
         if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
         {
            e.SuppressKeyPress = false;
            return;
         }
         if (e.KeyCode >= Keys.A && e.KeyCode <= Keys.F)
         {
            e.SuppressKeyPress = false;
            return;
         }
         e.SuppressKeyPress = true;
      }
   }
}
