/*
 * Lists PDF input forms available online and those already installed, as reported by the
 * FrmVersionHandler data module, and lets the user delete, update or install them or add a local
 * PDF. LoadFormulare rebuilds both lists from the handler and then CheckUpdates preselects
 * installed forms that have a newer version. Selection changes in either list run CheckSelected,
 * which sets the caption and enabled state of the action buttons. Delete and install pass the
 * selected FrmInfo items to the handler and reload; install also closes the form and asks the
 * controller to refresh the order view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PDF.Parser.Configs;
using SharedViews;
using WNClassLibrary;
using JALVORO.Engine;

namespace JALVORO.View
{
    public class FormPdfVerwalten : FormBase
    {
        #region Member-Variables
        /// <summary>
        /// Null when the data provider has no module of this type under "FrmVersionHandler";
        /// LoadFormulare then returns early and both lists stay as they were.
        /// </summary>
        private FrmVersionHandler frmHandler;
        #endregion
     
        #region Windows Form Designer generated code      
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private Panel panel2;
        private Button btnAkt;
        private Button btnDel;
        private ListBox lbVorhanden;
        private Panel panel3;
        private Label label1;
        private Panel panel4;
        private Label label2;
        private ListBox lbInstalliert;
        private Button button1;

        #endregion

        #region Constructor        
        public FormPdfVerwalten()
        {
            this.InitializeComponent();
            this.LoadFormulare();
        }

        public FormPdfVerwalten(ControllerBase contr) : base(contr)
        {
            this.InitializeComponent();
            this.LoadFormulare();
        }
        #endregion

        #region Private
        private void LoadFormulare()
        {
            // The module is fetched again on every load, so each reload uses the provider's
            // current instance.
            this.frmHandler = this.Ctrl.DataProvider.GetDataModul("FrmVersionHandler") as FrmVersionHandler;
            if (this.frmHandler == null)
            {
                return;
            }
            //Online Verfügbare Formulare einlesen
            this.frmHandler.RefreshLocalFiles();
            // Cleared before refilling so reloads after delete or install do not duplicate
            // entries.
            this.lbVorhanden.Items.Clear();

            // A null result or null Formulars leaves the available list empty.
            var newFiles = this.frmHandler.GetNewFtpFiles()?.Formulars;
            if (newFiles != null)
            {
                foreach (var info in newFiles)
                {
                    this.lbVorhanden.Items.Add(info);
                }
            }

            //Installierte Formulare anzeigen
            this.lbInstalliert.Items.Clear();
            var localFiles = this.frmHandler.DirList?.Formulars;
            if (localFiles != null)
            {
                foreach (var file in localFiles)
                {
                    this.lbInstalliert.Items.Add(file);
                }
            }
            // Must run after lbInstalliert is filled, because it marks items by index.
            this.CheckUpdates();
        }

        /// <summary>
        /// For each installed item, clears its selection and reselects it when the handler's update
        /// list contains it; Contains relies on the items' Equals, so a match depends on FrmInfo
        /// equality. Each selection change raises SelectedValueChanged and runs CheckSelected.
        /// Example: three installed forms with an update only for the second leaves index 1
        /// selected, btnAkt reading "Updaten" and btnDel enabled.
        /// </summary>
        private void CheckUpdates()
        {
            //Installierte Formulare mit Updates markieren
            for (int i = 0; i < this.lbInstalliert.Items.Count; i++)
            {
                this.lbInstalliert.SetSelected(i, false);
                var item = this.lbInstalliert.Items[i];
                // GetNewVersionFiles is called once per installed row.
                var updateFiles = this.frmHandler.GetNewVersionFiles()?.Formulars;
                if (updateFiles != null && updateFiles.Cast<object>().Contains(item))
                {
                    this.lbInstalliert.SetSelected(i, true);
                }
            }
        }
        #endregion

        #region Events Trigger
        /// <summary>
        /// Deletes every selected installed form, including ones preselected by CheckUpdates unless
        /// the user cleared them, then reloads both lists.
        /// </summary>
        private void BtnDel_Click(object sender, EventArgs e)
        {
            //Installierte Eingabeformulare löschen
            var files = new List<FrmInfo>();
            foreach (var item in this.lbInstalliert.SelectedItems)
            {
                files.Add((FrmInfo)item);
            }
            this.frmHandler.DeleteFromDevice(files);
            this.LoadFormulare();
        }

        /// <summary>
        /// Installed and available selections go together into one list for PrepareForInstall; the
        /// reload, message, close and order view refresh follow in that order.
        /// </summary>
        private void BtnAkt_Click(object sender, EventArgs e)
        {
            //Installierte Eingabeformulare updaten
            var dir = new List<FrmInfo>();
            foreach (var item in this.lbInstalliert.SelectedItems)
            {
                dir.Add((FrmInfo)item);
            }
            //verfügbare Formulare installieren
            foreach (var item in this.lbVorhanden.SelectedItems)
            {
                dir.Add((FrmInfo)item);
            }
            this.frmHandler.PrepareForInstall(dir);
            this.LoadFormulare();
            MessageBox.Show("Formulare werden bei der nächsten Übertragung aktualisiert!", "Information", MessageBoxButtons.OK);
            this.Close();
            this.Ctrl.HandleAction((int) UnitTypeDefs.TypFunktion.RefreshOrderView);
        }

        /// <summary>
        /// Wired to both lists, so either list's selection drives the buttons.
        /// </summary>
        private void LbVorhanden_SelectedValueChanged(object sender, EventArgs e)
        {
            this.CheckSelected();
        }

        /// <summary>
        /// Both lists selected gives "Installieren und Updaten" with delete on; only installed
        /// gives "Updaten" with delete on; only available gives "Installieren" with delete off;
        /// none disables the action button. Delete stays off unless installed items are selected,
        /// since it acts only on them.
        /// </summary>
        private void CheckSelected()
        {
            this.btnAkt.Enabled = true;
            this.btnDel.Enabled = false;
            if (this.lbInstalliert.SelectedItems.Count > 0 && this.lbVorhanden.SelectedItems.Count > 0)
            {
                this.btnAkt.Text = "Installieren und Updaten";
                this.btnDel.Enabled = true;
            }
            else if (this.lbInstalliert.SelectedItems.Count > 0)
            {
                this.btnAkt.Text = "Updaten";
                this.btnDel.Enabled = true;
            }
            else if (this.lbVorhanden.SelectedItems.Count > 0)
            {
                this.btnAkt.Text = "Installieren";
            }
            else
            {
                this.btnAkt.Enabled = false;
            }
        }

        /// <summary>
        /// Hands the chosen path to the controller's PdfInstallieren action; true shows a success
        /// message and reloads, false shows an error, and a cancelled dialog does nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "PDF Files|*.pdf";
            dialog.Title = "PDF-Datei auswählen";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                //Eigene PDF-Datei installieren
                if (this.Ctrl.HandleAction((int)UnitTypeDefs.TypFunktion.PdfInstallieren, dialog.FileName))
                {
                    MessageBox.Show("PDF-Datei " + dialog.SafeFileName + " wurde installiert und kann nun verwendet werden", "PDF-Datei", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.LoadFormulare();
                }
                else
                {
                    MessageBox.Show("Fehler beim Installieren der PDF-Datei " + dialog.SafeFileName + "!", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAkt = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.lbVorhanden = new System.Windows.Forms.ListBox();
            this.lbInstalliert = new System.Windows.Forms.ListBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAkt
            // 
            this.btnAkt.Location = new System.Drawing.Point(151, 6);
            this.btnAkt.Name = "btnAkt";
            this.btnAkt.Size = new System.Drawing.Size(172, 23);
            this.btnAkt.TabIndex = 1;
            this.btnAkt.Text = "Installieren bzw. Updaten";
            this.toolTip1.SetToolTip(this.btnAkt, "Aktualisiert die markierten Formulare");
            this.btnAkt.UseVisualStyleBackColor = true;
            this.btnAkt.Click += new System.EventHandler(this.BtnAkt_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(16, 6);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(67, 23);
            this.btnDel.TabIndex = 0;
            this.btnDel.Text = "Löschen";
            this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.btnDel, "Deinstalliert die markierten Formulare von diesem Computer");
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // lbVorhanden
            // 
            this.lbVorhanden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbVorhanden.FormattingEnabled = true;
            this.lbVorhanden.Location = new System.Drawing.Point(0, 39);
            this.lbVorhanden.Name = "lbVorhanden";
            this.lbVorhanden.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbVorhanden.Size = new System.Drawing.Size(169, 421);
            this.lbVorhanden.TabIndex = 3;
            this.toolTip1.SetToolTip(this.lbVorhanden, "Die hier angeführten Formulare sind online verfügbar. Markierte werden installier" +
                    "t.");
            this.lbVorhanden.SelectedValueChanged += new System.EventHandler(this.LbVorhanden_SelectedValueChanged);
            // 
            // lbInstalliert
            // 
            this.lbInstalliert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbInstalliert.FormattingEnabled = true;
            this.lbInstalliert.Location = new System.Drawing.Point(0, 39);
            this.lbInstalliert.Name = "lbInstalliert";
            this.lbInstalliert.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbInstalliert.Size = new System.Drawing.Size(335, 421);
            this.lbInstalliert.TabIndex = 4;
            this.toolTip1.SetToolTip(this.lbInstalliert, "Die hier angeführten Formulare sind installiert. Für markierte wird ein Update installiert.  (Versionsnummern in Klammer!)");
            this.lbInstalliert.SelectedValueChanged += new System.EventHandler(this.LbVorhanden_SelectedValueChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lbVorhanden);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lbInstalliert);
            this.splitContainer1.Panel2.Controls.Add(this.panel4);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(508, 499);
            this.splitContainer1.SplitterDistance = 169;
            this.splitContainer1.TabIndex = 15;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(169, 39);
            this.panel3.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Verfügbare Eingabeformulare";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 460);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(169, 39);
            this.panel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(335, 39);
            this.panel4.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(303, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Installierte Eingabeformulare (Updates vorhanden für markierte)";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAkt);
            this.panel2.Controls.Add(this.btnDel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 460);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(335, 39);
            this.panel2.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(16, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Eigene PDF laden";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.button1, "Installiert eine eigene PDF-Datei");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormPdfVerwalten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(508, 499);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormPdfVerwalten";
            this.Text = "Eingabeformulare verwalten";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Disposes the components container, which owns toolTip1, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
