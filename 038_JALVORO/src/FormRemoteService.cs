/*
 * Shows the progress and results of remote synchronisation and forwards the user's menu choices to
 * the controller. Status events from the "StatusEventHandler" data module are moved onto the UI
 * thread with Invoke and drive the status strip, the info panel and the client list. The client
 * list is rebuilt from the "StatusEntryLogger" module whenever a sync ends or the controller
 * reports a history change. Selecting a client row stores its device name, which the device menu
 * commands pass on, and most menu items send their control name as a command string through
 * HandleAction.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using SharedViews;
using JALVORO.View.Properties;
using WNClassLibrary;
using JALVORO.Controller;
using MeldaVex.DBLoader;

namespace JALVORO
{
	public partial class FormRemoteService : FormBase
	{
		/// <summary>
		/// Holds the group header of the last selected row; it stays null until a row is selected,
		/// and the device settings and remote delete commands then receive null.
		/// </summary>
		private string currentDeviceName;

        private readonly StatusEventHandler sh;
		protected StatusEventHandler Sh
		{
			get { return sh; }
		}
        private ModulStatusLog logging;
        public ModulStatusLog Logging
        {
            get
            {
                // Looked up lazily and cached; if the module is missing or of another type, the
                // field stays null and the lookup repeats on every access.
                return logging ?? (logging = Ctrl.DataProvider.GetDataModul("StatusEntryLogger") as ModulStatusLog);
            }
        }

        private string currentClient;

		public FormRemoteService(ControllerBase controller, object dm) : base(controller)
		{
			InitializeComponent();
			// If the module is not a StatusEventHandler, no subscription is made and status
			// messages never reach this form.
			sh = Ctrl.DataProvider.GetDataModul("StatusEventHandler") as StatusEventHandler;
			if (sh != null)
			{
				sh.StatusChanged += new StatusChangedEventHandler(DoOnStatusChanged);
			}

			controller.OnNotifyChange += new ControllerBase.NotifyChangeEventHandler(controller_OnNotifyChange);

			this.lvClients.Items.Clear();
			this.lvClients.Groups.Clear();

			// The version label is built by prefixing: with ControllerTyp.Client and configuration
			// "Praxis" the text becomes "Praxis Client Version 3.3.5".
			var ctrlService = Ctrl as ControllerService;
			if (ctrlService != null) 
			{
			    toolStripVersion.Text = (controller.IsInDemo ? "Version 3.3.5 DEMO " : "Version 3.3.5");
                if (ctrlService.ControllerTyp == ControllerTyp.Client)
                {
                    toolStripVersion.Text = "Client " + toolStripVersion.Text;
                }
                var cfg = ctrlService.DevInfo.Config;
				if (cfg.ConfigurationName != "Standard") 
				{
					toolStripVersion.Text = cfg.ConfigurationName + " " + toolStripVersion.Text;
				}
                // Database menu items are enabled only when the loader runs as server.
                datenbankToolStripMenuItem.Enabled = ctrlService.DevInfo.DbLoader.IsServer;
            }
		}

		private void controller_OnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
		{
			// Both ids are tested independently, so each notification can trigger at most one of
			// the two actions.
			if (e.ChangeId == (int) ControllerService.ChangeId.CID_UpdateLogHistory)
			{
			    RebuildLogHistory();
			}
			if (e.ChangeId == (int)ControllerService.ChangeId.CID_NewDatabase)
			{
			    NewDatabaseAvailable();
			}
		}

        private void NewDatabaseAvailable()
        {
            MessageBox.Show(JALVORO.View.Properties.Resources.NEW_DB_AVAILABLE, "Neue Datenbank", MessageBoxButtons.OK);
        }

		/// <summary>
		/// Clears all items and refills them by calling RefreshClientList once per log entry, so an
		/// empty Entries collection leaves the list empty; EndUpdate in finally restores painting
		/// even if the refresh throws.
		/// </summary>
		private void RebuildLogHistory()
		{
			// Log aktualisieren
			lvClients.BeginUpdate();
			lvClients.Items.Clear();
			try
			{
				foreach (StatusEntry entry in Logging.Entries)
				{
                    RefreshClientList();
				}
			}
			finally
			{
				lvClients.EndUpdate();
			}
		}

		private delegate void StatusChangedFunc(object sender, StatusEntryEventArgs e);
		private void DoOnStatusChanged(object sender, StatusChangedEventArgs e)
		{
			DoOnDisplayStatusMessage(e);
		}

        private delegate void StatusChangedFunc1(StatusChangedEventArgs e);
		private void DoOnDisplayStatusMessage(StatusChangedEventArgs e)
		{
			try
			{
				StatusChangedFunc1 dlg = DisplayStatusMessage;
				// Invoke blocks the raising thread until the UI thread has run
				// DisplayStatusMessage; any exception, such as one raised after the form handle is
				// gone, is swallowed.
				Invoke(dlg, new object[] {e});
			}
			catch
			{
                // ignored
			}
		}

		/// <summary>
		/// The checks below are independent, so one message can update the status strip, the panel
		/// and the client list at once.
		/// </summary>
		private void DisplayStatusMessage(StatusChangedEventArgs e)
		{
            if ((e.MessageTyp == StatusMessageTyp.Ausfuehren) || (e.MessageTyp == StatusMessageTyp.AktuellerStatus))
            {
                toolStripUser.Text = e.ClientName;
                toolStripModus.Text = e.WorkFlowKey;
                toolStripProgress.Text = e.Message;
                // The bar appears only while 0 < CurrCnt < MaxCnt: CurrCnt 3 of 10 shows "3/10",
                // while 10 of 10 or 0 of 10 hides it.
                toolStripProgBar.Visible = (e.MaxCnt > 0) && (e.CurrCnt > 0) && (e.CurrCnt < e.MaxCnt);
                if (toolStripProgBar.Visible)
                {
                    // Maximum is set before Value because Value must lie within Minimum and
                    // Maximum.
                    toolStripProgBar.Maximum = e.MaxCnt;
                    toolStripProgBar.Value = e.CurrCnt;
                    toolStripProgCnt.Text = e.CurrCnt + "/" + e.MaxCnt;
                }
                else
                {
                    toolStripProgCnt.Text = "";
                }
                toolStripBtnCancel.Visible = toolStripProgBar.Visible;
            }
            if (e.MessageTyp == StatusMessageTyp.AktuellerStatus)
            {
                // A red label means an error is on display; the early return also skips the 2001,
                // 1100 and history handling below for this message.
                if (lbAktion.ForeColor == Color.Red) // Fehlermeldungen nicht löschen
                {
                    return;
                }
                paInfo.Visible = true;
                lbAktion.Text = e.Message;
                lbAktion.ForeColor = Color.Black;
                lbMessZusatz.Text = e.ZusatzInfo;
                btnCancel.Text = "Abbruch";
                if (!string.IsNullOrEmpty(e.MobileClients))
                {
                    lbClients.Text = e.MobileClients;
                }
                // Message 2004 fills the panel and then hides it.
                if (e.MessId == 2004)
                {
                    paInfo.Visible = false;
                }
            }
            if (e.MessageTyp == StatusMessageTyp.FehlerMeldung)
            {
                paInfo.Visible = true;
                lbAktion.Text = e.Message;
                lbAktion.ForeColor = Color.Red;
                lbMessZusatz.Text = e.ZusatzInfo;
                btnCancel.Text = "OK";
                if (!string.IsNullOrEmpty(e.MobileClients))
                {
                    lbClients.Text = e.MobileClients;
                }
                if (e.MessId == 2004)
                {
                    paInfo.Visible = false;
                }
            }
            // Re-enables the layout and menu and clears the status fields before the client list
            // is merged again.
            if (e.MessId == 2001) // Sync beendet
            {
                splitContainer1.Enabled = true;
                menuStrip1.Enabled = true;
                toolStripProgress.Text = "";
                toolStripUser.Text = "";
                toolStripModus.Text = "";
                toolStripProgBar.Visible = false;
                RefreshClientList();
            }
            if (e.MessId == 1100) // Update
            {
                if (MessageBox.Show("Es sind Updates vorhanden. Sollen die Updates jetzt installiert werden?", 
                    "Updates", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, 
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Starts the named program and closes the form, which runs
                    // FormRemoteServiceFormClosing and may still be cancelled there.
                    Process.Start(e.AppName);
                    Close();
                }
            }
			if (e.MessageTyp == StatusMessageTyp.UpdateHistory)
			{
				RefreshClientList();
			}
			// Pumps pending window messages so the updated labels repaint while the raising thread
			// waits on Invoke.
			Application.DoEvents();
		}

        /// <summary>
        /// Merges the log into the list view without removing anything: groups are matched by
        /// header to ClientName and items by text to ServiceName, with the last match winning if
        /// several exist. New items get the sync time (for example "14:05") and an empty third
        /// column; existing ones only update the time.
        /// </summary>
        private void RefreshClientList()
        {
            foreach (StatusGroup statusGroup in Logging.Groups)
            {
                ListViewGroup g = null;
                for (int i = 0; i < lvClients.Groups.Count; i++)
                {
                    if (lvClients.Groups[i].Header.Equals(statusGroup.ClientName))
                    {
                        g = lvClients.Groups[i];
                    }
                }
                if (g == null)
                {
                    g = new ListViewGroup(statusGroup.ClientName);
                    lvClients.Groups.Add(g);
                }
                foreach (GroupEntry groupEntry in statusGroup.GroupEntries)
                {
                    ListViewItem item = null;
                    for (int i = 0; i < g.Items.Count; i++)
                    {
                        if (g.Items[i].Text.Equals(groupEntry.ServiceName))
                        {
                            item = g.Items[i];
                        }
                    }
                    var time = groupEntry.LastSync.ToString("HH:mm");
                    if (item == null)
                    {
                        item = new ListViewItem(g) {Text = groupEntry.ServiceName};
                        lvClients.Items.Add(item);
                        item.SubItems.Add(time);
                        item.SubItems.Add("");
                    }
                    else
                    {
                        item.SubItems[1].Text = time;
                    }
                }
            }
        }

		private void LvClientsSelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvClients.SelectedItems.Count > 0)
			{
				try
				{
					// A selected item without a group throws here, and the catch below leaves the
					// previous activity list in place.
					string clientName = lvClients.SelectedItems[0].Group.Header;
                    currentDeviceName = clientName;
                    menDevice.Text = "Gerät " + clientName;
					string serviceName = lvClients.SelectedItems[0].Text;
					// Replaces the activity list with the log lines for this client and service
					// pair.
					lbActivities.DataSource = Logging.GetClientList(clientName, serviceName);
				}
				catch
				{
                    // ignored
				}
			}
		}

        private void FormRemoteServiceFormClosing(object sender, FormClosingEventArgs e)
        {
            // The exit command is sent before the check, so the controller sees it on every close
            // attempt; if the layout is still disabled afterwards, closing is cancelled.
            Ctrl.HandleAction(ControllerService.UserCommand.CMD_Exit, null);
            if (!splitContainer1.Enabled)// abgebrochen
            {
                e.Cancel = true;
                return;
            }
        }

		private void MenuItemClick(object sender, EventArgs e)
		{
			var mi = sender as ToolStripItem;
			// After Close the exit item still falls through and is forwarded like every other
			// item.
			if (ReferenceEquals(mi, menExit))
			{
				Close();
			}
			if (mi != null)
			{
				// The controller receives the designer control name, so renaming a menu item
				// changes the command it triggers.
				Ctrl.HandleAction(ControllerService.UserCommand.CMD_MenuCommand, mi.Name);
			}
		}

		private void MenTagLadenClick(object sender, EventArgs e)
		{
			var t = new JALVORO.View.FormTagLaden(Ctrl);
			t.ShowDialog();
		}

        private void menGoogleSettings_Click(object sender, EventArgs e)
        {
            Ctrl.HandleAction(ControllerService.UserCommand.CMD_GoogleSettings, null);
        }

        private void menGoogleSyncStarten_Click(object sender, EventArgs e)
        {
            Ctrl.HandleAction(ControllerService.UserCommand.CMD_GoogleSyncStart, null);
        }

        private void menEinstellungen_Click(object sender, EventArgs e)
        {
            Ctrl.HandleAction(ControllerService.UserCommand.CMD_Einstellungen, null);
        }

        private void menDeviceSettings_Click(object sender, EventArgs e)
        {
            Ctrl.HandleAction(ControllerService.UserCommand.CMD_DeviceSettings, currentDeviceName);
        }

        private void menDeviceDelete_Click(object sender, EventArgs e)
        {
            Ctrl.HandleAction(ControllerService.UserCommand.CMD_DeviceRemoteDelete, currentDeviceName);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button reads "OK" only while an error is on display; then it just hides the
            // panel instead of requesting an abort.
            if (btnCancel.Text == "OK")
            {
                paInfo.Visible = false;
                return;
            }
            Ctrl.HandleAction(ControllerService.UserCommand.CMD_AbortSync, currentClient);
        }

		private void menEigenePDF_Click(object sender, System.EventArgs e)
		{
			var dlg = new OpenFileDialog();
			dlg.Filter = "PDF Files|*.pdf";
			dlg.Title = "PDF-Datei auswählen";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
                // HandleAction reports whether installation succeeded; SafeFileName shows the file
                // name without its folder.
                if (Ctrl.HandleAction(ControllerService.UserCommand.CMD_InstallBefundPDF, dlg.FileName))
                {
                    MessageBox.Show("PDF-Datei " + dlg.SafeFileName + " wurde installiert und kann nun verwendet werden", "PDF-Datei", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Fehler beim Installieren der PDF-Datei " + dlg.SafeFileName + "!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
		}
    }
}
