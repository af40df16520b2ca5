namespace JALVORO
{
	partial class FormRemoteService
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRemoteService));
			this.toolStripProgress = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgBar = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripVersion = new System.Windows.Forms.ToolStripStatusLabel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.lbActivities = new System.Windows.Forms.ListBox();
			this.paInfo = new System.Windows.Forms.Panel();
			this.lbMessZusatz = new System.Windows.Forms.Label();
			this.lbClients = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lbAktion = new System.Windows.Forms.Label();
			this.lvClients = new System.Windows.Forms.ListView();
			this.colGerät = new System.Windows.Forms.ColumnHeader();
			this.colZeit = new System.Windows.Forms.ColumnHeader();
			this.toolStripUser = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.menSyncStop = new System.Windows.Forms.ToolStripMenuItem();
			this.menSyncStarten = new System.Windows.Forms.ToolStripMenuItem();
			this.menuBtnCancel1 = new System.Windows.Forms.ToolStripMenuItem();
			this.datenbankToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menNewDevice = new System.Windows.Forms.ToolStripMenuItem();
			this.menNeuesJahr = new System.Windows.Forms.ToolStripMenuItem();
			this.menDevicesDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.menDevice = new System.Windows.Forms.ToolStripMenuItem();
			this.menDeviceSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menDeviceDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.wartungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menNichtGesendet = new System.Windows.Forms.ToolStripMenuItem();
			this.menChangeDeviceName = new System.Windows.Forms.ToolStripMenuItem();
			this.menRewriteArbeitsStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.menVorjahrestermine = new System.Windows.Forms.ToolStripMenuItem();
			this.menEinstellungen = new System.Windows.Forms.ToolStripMenuItem();
			this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tagSpeichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MENTagLaden = new System.Windows.Forms.ToolStripMenuItem();
			this.googleSyncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menGoogleSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menGoogleSyncStarten = new System.Windows.Forms.ToolStripMenuItem();
			this.pDFBefundeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menOpenFillPdf = new System.Windows.Forms.ToolStripMenuItem();
			this.menPDFVerwalten = new System.Windows.Forms.ToolStripMenuItem();
			this.menPDFVorlagen = new System.Windows.Forms.ToolStripMenuItem();
			this.menWordVorlagen = new System.Windows.Forms.ToolStripMenuItem();
			this.menExit = new System.Windows.Forms.ToolStripMenuItem();
			this.statStripAktion = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripModus = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgCnt = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripBtnCancel = new System.Windows.Forms.ToolStripSplitButton();
			this.menEigenePDF = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.paInfo.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripProgress
			// 
			this.toolStripProgress.Name = "toolStripProgress";
			this.toolStripProgress.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(16, 17);
			this.toolStripStatusLabel2.Text = " | ";
			// 
			// toolStripProgBar
			// 
			this.toolStripProgBar.Name = "toolStripProgBar";
			this.toolStripProgBar.Size = new System.Drawing.Size(100, 16);
			this.toolStripProgBar.Step = 1;
			this.toolStripProgBar.Visible = false;
			// 
			// toolStripVersion
			// 
			this.toolStripVersion.Name = "toolStripVersion";
			this.toolStripVersion.Size = new System.Drawing.Size(465, 17);
			this.toolStripVersion.Spring = true;
			this.toolStripVersion.Text = "Version";
			this.toolStripVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 24);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.lbActivities);
			this.splitContainer1.Panel1.Controls.Add(this.paInfo);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.lvClients);
			this.splitContainer1.Size = new System.Drawing.Size(724, 431);
			this.splitContainer1.SplitterDistance = 500;
			this.splitContainer1.TabIndex = 14;
			// 
			// lbActivities
			// 
			this.lbActivities.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbActivities.FormattingEnabled = true;
			this.lbActivities.Location = new System.Drawing.Point(0, 0);
			this.lbActivities.Name = "lbActivities";
			this.lbActivities.Size = new System.Drawing.Size(500, 343);
			this.lbActivities.TabIndex = 13;
			// 
			// paInfo
			// 
			this.paInfo.Controls.Add(this.lbMessZusatz);
			this.paInfo.Controls.Add(this.lbClients);
			this.paInfo.Controls.Add(this.btnCancel);
			this.paInfo.Controls.Add(this.lbAktion);
			this.paInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.paInfo.Location = new System.Drawing.Point(0, 343);
			this.paInfo.Name = "paInfo";
			this.paInfo.Size = new System.Drawing.Size(500, 88);
			this.paInfo.TabIndex = 14;
			this.paInfo.Visible = false;
			// 
			// lbMessZusatz
			// 
			this.lbMessZusatz.AutoSize = true;
			this.lbMessZusatz.Location = new System.Drawing.Point(12, 40);
			this.lbMessZusatz.Name = "lbMessZusatz";
			this.lbMessZusatz.Size = new System.Drawing.Size(66, 13);
			this.lbMessZusatz.TabIndex = 81;
			this.lbMessZusatz.Text = "ClientNames";
			// 
			// lbClients
			// 
			this.lbClients.AutoSize = true;
			this.lbClients.Location = new System.Drawing.Point(12, 63);
			this.lbClients.Name = "lbClients";
			this.lbClients.Size = new System.Drawing.Size(66, 13);
			this.lbClients.TabIndex = 80;
			this.lbClients.Text = "ClientNames";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(409, 13);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.TabIndex = 79;
			this.btnCancel.Text = "Abbruch";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lbAktion
			// 
			this.lbAktion.AutoSize = true;
			this.lbAktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbAktion.Location = new System.Drawing.Point(12, 13);
			this.lbAktion.Name = "lbAktion";
			this.lbAktion.Size = new System.Drawing.Size(195, 18);
			this.lbAktion.TabIndex = 78;
			this.lbAktion.Text = "Neue Datenbank anlegen";
			// 
			// lvClients
			// 
			this.lvClients.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colGerät,
			this.colZeit});
			this.lvClients.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvClients.HideSelection = false;
			this.lvClients.Location = new System.Drawing.Point(0, 0);
			this.lvClients.Name = "lvClients";
			this.lvClients.Size = new System.Drawing.Size(220, 431);
			this.lvClients.TabIndex = 11;
			this.lvClients.UseCompatibleStateImageBehavior = false;
			this.lvClients.View = System.Windows.Forms.View.Details;
			this.lvClients.SelectedIndexChanged += new System.EventHandler(this.LvClientsSelectedIndexChanged);
			// 
			// colGerät
			// 
			this.colGerät.Text = "Gerät";
			// 
			// colZeit
			// 
			this.colZeit.Text = "Zeit";
			// 
			// toolStripUser
			// 
			this.toolStripUser.Name = "toolStripUser";
			this.toolStripUser.Size = new System.Drawing.Size(30, 17);
			this.toolStripUser.Text = "User";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(16, 17);
			this.toolStripStatusLabel1.Text = " | ";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menSyncStop,
			this.datenbankToolStripMenuItem,
			this.menDevice,
			this.wartungToolStripMenuItem,
			this.historyToolStripMenuItem,
			this.googleSyncToolStripMenuItem,
			this.pDFBefundeToolStripMenuItem,
			this.menExit});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(724, 24);
			this.menuStrip1.TabIndex = 12;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// menSyncStop
			// 
			this.menSyncStop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menSyncStarten,
			this.menuBtnCancel1});
			this.menSyncStop.Name = "menSyncStop";
			this.menSyncStop.Size = new System.Drawing.Size(104, 20);
			this.menSyncStop.Text = "Synchronisation";
			// 
			// menSyncStarten
			// 
			this.menSyncStarten.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.menSyncStarten.Image = global::JALVORO.View.Properties.Resources.Synchronize;
			this.menSyncStarten.Name = "menSyncStarten";
			this.menSyncStarten.Size = new System.Drawing.Size(138, 22);
			this.menSyncStarten.Text = "Sync starten";
			this.menSyncStarten.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menuBtnCancel1
			// 
			this.menuBtnCancel1.Name = "menuBtnCancel1";
			this.menuBtnCancel1.Size = new System.Drawing.Size(138, 22);
			this.menuBtnCancel1.Text = "Abbruch";
			this.menuBtnCancel1.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// datenbankToolStripMenuItem
			// 
			this.datenbankToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menNewDevice,
			this.menNeuesJahr,
			this.menDevicesDelete});
			this.datenbankToolStripMenuItem.Name = "datenbankToolStripMenuItem";
			this.datenbankToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
			this.datenbankToolStripMenuItem.Text = "Datenbank";
			// 
			// menNewDevice
			// 
			this.menNewDevice.Name = "menNewDevice";
			this.menNewDevice.Size = new System.Drawing.Size(224, 22);
			this.menNewDevice.Text = "Neues Gerät anlegen";
			this.menNewDevice.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menNeuesJahr
			// 
			this.menNeuesJahr.Name = "menNeuesJahr";
			this.menNeuesJahr.Size = new System.Drawing.Size(224, 22);
			this.menNeuesJahr.Text = "Datenbank frisch übertragen";
			this.menNeuesJahr.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menDevicesDelete
			// 
			this.menDevicesDelete.Name = "menDevicesDelete";
			this.menDevicesDelete.Size = new System.Drawing.Size(224, 22);
			this.menDevicesDelete.Text = "Gerät löschen";
			this.menDevicesDelete.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menDevice
			// 
			this.menDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menDeviceSettings,
			this.menDeviceDelete});
			this.menDevice.Name = "menDevice";
			this.menDevice.Size = new System.Drawing.Size(47, 20);
			this.menDevice.Text = "Gerät";
			// 
			// menDeviceSettings
			// 
			this.menDeviceSettings.Name = "menDeviceSettings";
			this.menDeviceSettings.Size = new System.Drawing.Size(219, 22);
			this.menDeviceSettings.Text = "Geräteeinstellungen ändern";
			this.menDeviceSettings.Click += new System.EventHandler(this.menDeviceSettings_Click);
			// 
			// menDeviceDelete
			// 
			this.menDeviceDelete.Name = "menDeviceDelete";
			this.menDeviceDelete.Size = new System.Drawing.Size(219, 22);
			this.menDeviceDelete.Text = "Fernlöschung";
			this.menDeviceDelete.Click += new System.EventHandler(this.menDeviceDelete_Click);
			// 
			// wartungToolStripMenuItem
			// 
			this.wartungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menNichtGesendet,
			this.menChangeDeviceName,
			this.menRewriteArbeitsStatus,
			this.menVorjahrestermine,
			this.menEinstellungen});
			this.wartungToolStripMenuItem.Name = "wartungToolStripMenuItem";
			this.wartungToolStripMenuItem.Size = new System.Drawing.Size(65, 20);
			this.wartungToolStripMenuItem.Text = "Wartung";
			// 
			// menNichtGesendet
			// 
			this.menNichtGesendet.Name = "menNichtGesendet";
			this.menNichtGesendet.Size = new System.Drawing.Size(244, 22);
			this.menNichtGesendet.Text = "Nicht gesendete Daten aufholen";
			this.menNichtGesendet.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menChangeDeviceName
			// 
			this.menChangeDeviceName.Name = "menChangeDeviceName";
			this.menChangeDeviceName.Size = new System.Drawing.Size(244, 22);
			this.menChangeDeviceName.Text = "Gerätenamen ändern";
			this.menChangeDeviceName.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menRewriteArbeitsStatus
			// 
			this.menRewriteArbeitsStatus.Name = "menRewriteArbeitsStatus";
			this.menRewriteArbeitsStatus.Size = new System.Drawing.Size(244, 22);
			this.menRewriteArbeitsStatus.Text = "Erledigungsstatus aktualisieren";
			this.menRewriteArbeitsStatus.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menVorjahrestermine
			// 
			this.menVorjahrestermine.Name = "menVorjahrestermine";
			this.menVorjahrestermine.Size = new System.Drawing.Size(244, 22);
			this.menVorjahrestermine.Text = "Vorjahrestermine aktualisieren";
			this.menVorjahrestermine.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menEinstellungen
			// 
			this.menEinstellungen.Name = "menEinstellungen";
			this.menEinstellungen.Size = new System.Drawing.Size(244, 22);
			this.menEinstellungen.Text = "Einstellungen";
			this.menEinstellungen.Click += new System.EventHandler(this.menEinstellungen_Click);
			// 
			// historyToolStripMenuItem
			// 
			this.historyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tagSpeichernToolStripMenuItem,
			this.MENTagLaden});
			this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
			this.historyToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			this.historyToolStripMenuItem.Text = "History";
			// 
			// tagSpeichernToolStripMenuItem
			// 
			this.tagSpeichernToolStripMenuItem.Name = "tagSpeichernToolStripMenuItem";
			this.tagSpeichernToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
			this.tagSpeichernToolStripMenuItem.Text = "Tag speichern";
			this.tagSpeichernToolStripMenuItem.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// MENTagLaden
			// 
			this.MENTagLaden.Name = "MENTagLaden";
			this.MENTagLaden.Size = new System.Drawing.Size(146, 22);
			this.MENTagLaden.Text = "Tag laden";
			this.MENTagLaden.Click += new System.EventHandler(this.MenTagLadenClick);
			// 
			// googleSyncToolStripMenuItem
			// 
			this.googleSyncToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menGoogleSettings,
			this.menGoogleSyncStarten});
			this.googleSyncToolStripMenuItem.Name = "googleSyncToolStripMenuItem";
			this.googleSyncToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
			this.googleSyncToolStripMenuItem.Text = "GoogleSync";
			// 
			// menGoogleSettings
			// 
			this.menGoogleSettings.Name = "menGoogleSettings";
			this.menGoogleSettings.Size = new System.Drawing.Size(223, 22);
			this.menGoogleSettings.Text = "Einstellungen";
			this.menGoogleSettings.Click += new System.EventHandler(this.menGoogleSettings_Click);
			// 
			// menGoogleSyncStarten
			// 
			this.menGoogleSyncStarten.Name = "menGoogleSyncStarten";
			this.menGoogleSyncStarten.Size = new System.Drawing.Size(223, 22);
			this.menGoogleSyncStarten.Text = "Synchronisation jetzt starten";
			this.menGoogleSyncStarten.Click += new System.EventHandler(this.menGoogleSyncStarten_Click);
			// 
			// pDFBefundeToolStripMenuItem
			// 
			this.pDFBefundeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menOpenFillPdf,
			this.menPDFVerwalten,
			this.menPDFVorlagen,
			this.menEigenePDF,
			this.menWordVorlagen});
			this.pDFBefundeToolStripMenuItem.Name = "pDFBefundeToolStripMenuItem";
			this.pDFBefundeToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
			this.pDFBefundeToolStripMenuItem.Text = "PDF-Befunde";
			// 
			// menOpenFillPdf
			// 
			this.menOpenFillPdf.Name = "menOpenFillPdf";
			this.menOpenFillPdf.Size = new System.Drawing.Size(215, 22);
			this.menOpenFillPdf.Text = "Befundprogramm öffnen";
			this.menOpenFillPdf.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menPDFVerwalten
			// 
			this.menPDFVerwalten.Name = "menPDFVerwalten";
			this.menPDFVerwalten.Size = new System.Drawing.Size(215, 22);
			this.menPDFVerwalten.Text = "PDF-Vorlagen verwalten";
			this.menPDFVerwalten.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menPDFVorlagen
			// 
			this.menPDFVorlagen.Name = "menPDFVorlagen";
			this.menPDFVorlagen.Size = new System.Drawing.Size(215, 22);
			this.menPDFVorlagen.Text = "PDF-Vorlagen übertragen";
			this.menPDFVorlagen.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menWordVorlagen
			// 
			this.menWordVorlagen.Name = "menWordVorlagen";
			this.menWordVorlagen.Size = new System.Drawing.Size(215, 22);
			this.menWordVorlagen.Text = "Word-Vorlagen übertragen";
			this.menWordVorlagen.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// menExit
			// 
			this.menExit.Name = "menExit";
			this.menExit.Size = new System.Drawing.Size(65, 20);
			this.menExit.Text = "Beenden";
			this.menExit.Click += new System.EventHandler(this.MenuItemClick);
			// 
			// statStripAktion
			// 
			this.statStripAktion.Name = "statStripAktion";
			this.statStripAktion.Size = new System.Drawing.Size(79, 17);
			this.statStripAktion.Text = "Letzte Aktion:";
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statStripAktion,
			this.toolStripStatusLabel1,
			this.toolStripUser,
			this.toolStripStatusLabel3,
			this.toolStripModus,
			this.toolStripStatusLabel4,
			this.toolStripProgress,
			this.toolStripStatusLabel2,
			this.toolStripProgBar,
			this.toolStripProgCnt,
			this.toolStripBtnCancel,
			this.toolStripVersion});
			this.statusStrip1.Location = new System.Drawing.Point(0, 455);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(724, 22);
			this.statusStrip1.TabIndex = 13;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(16, 17);
			this.toolStripStatusLabel3.Text = " | ";
			// 
			// toolStripModus
			// 
			this.toolStripModus.Name = "toolStripModus";
			this.toolStripModus.Size = new System.Drawing.Size(13, 17);
			this.toolStripModus.Text = "0";
			// 
			// toolStripStatusLabel4
			// 
			this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			this.toolStripStatusLabel4.Size = new System.Drawing.Size(16, 17);
			this.toolStripStatusLabel4.Text = " | ";
			// 
			// toolStripProgCnt
			// 
			this.toolStripProgCnt.Name = "toolStripProgCnt";
			this.toolStripProgCnt.Size = new System.Drawing.Size(26, 17);
			this.toolStripProgCnt.Text = "Cnt";
			// 
			// toolStripBtnCancel
			// 
			this.toolStripBtnCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripBtnCancel.Image = global::JALVORO.View.Properties.Resources.Stop;
			this.toolStripBtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripBtnCancel.Name = "toolStripBtnCancel";
			this.toolStripBtnCancel.Size = new System.Drawing.Size(32, 20);
			this.toolStripBtnCancel.ButtonClick += new System.EventHandler(this.btnCancel_Click);
			// 
			// menEigenePDF
			// 
			this.menEigenePDF.Name = "menEigenePDF";
			this.menEigenePDF.Size = new System.Drawing.Size(215, 22);
			this.menEigenePDF.Text = "Eigene PDF-Vorlage laden";
			this.menEigenePDF.Click += new System.EventHandler(this.menEigenePDF_Click);
			// 
			// FormRemoteService
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(724, 477);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormRemoteService";
			this.Text = "Beldadex Remote Service";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRemoteServiceFormClosing);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.paInfo.ResumeLayout(false);
			this.paInfo.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStripStatusLabel toolStripProgress;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgBar;
		private System.Windows.Forms.ToolStripStatusLabel toolStripVersion;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ListBox lbActivities;
		private System.Windows.Forms.ListView lvClients;
		private System.Windows.Forms.ColumnHeader colGerät;
		private System.Windows.Forms.ColumnHeader colZeit;
		private System.Windows.Forms.ToolStripStatusLabel toolStripUser;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menSyncStop;
		private System.Windows.Forms.ToolStripMenuItem menSyncStarten;
		private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tagSpeichernToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wartungToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menNichtGesendet;
		private System.Windows.Forms.ToolStripMenuItem menExit;
		private System.Windows.Forms.ToolStripStatusLabel statStripAktion;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuBtnCancel1;
		private System.Windows.Forms.ToolStripMenuItem menChangeDeviceName;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel toolStripModus;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
		private System.Windows.Forms.ToolStripMenuItem datenbankToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menNewDevice;
		private System.Windows.Forms.ToolStripMenuItem menNeuesJahr;
		private System.Windows.Forms.ToolStripMenuItem MENTagLaden;
		private System.Windows.Forms.ToolStripMenuItem menRewriteArbeitsStatus;
		private System.Windows.Forms.ToolStripMenuItem googleSyncToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menGoogleSettings;
		private System.Windows.Forms.ToolStripMenuItem menGoogleSyncStarten;
		private System.Windows.Forms.ToolStripMenuItem menEinstellungen;
		private System.Windows.Forms.ToolStripMenuItem menDevice;
		private System.Windows.Forms.ToolStripMenuItem menDeviceSettings;
		private System.Windows.Forms.ToolStripMenuItem menVorjahrestermine;
		private System.Windows.Forms.ToolStripMenuItem menDeviceDelete;
		private System.Windows.Forms.ToolStripMenuItem menDevicesDelete;
		private System.Windows.Forms.ToolStripMenuItem pDFBefundeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menOpenFillPdf;
		private System.Windows.Forms.ToolStripMenuItem menPDFVorlagen;
		private System.Windows.Forms.ToolStripMenuItem menWordVorlagen;
		private System.Windows.Forms.ToolStripMenuItem menPDFVerwalten;
		private System.Windows.Forms.Panel paInfo;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lbAktion;
		private System.Windows.Forms.Label lbClients;
		private System.Windows.Forms.Label lbMessZusatz;
		private System.Windows.Forms.ToolStripStatusLabel toolStripProgCnt;
		private System.Windows.Forms.ToolStripSplitButton toolStripBtnCancel;
		private System.Windows.Forms.ToolStripMenuItem menEigenePDF;
	}
}
