/*
 * Dialog that picks target devices and template files, then hands the choice to the
 * DataTransferPdf data module to send templates to the devices or delete them there. It extends
 * FormFullSync in SendPdf mode: the base lists the clients through GetSyncClients, and this form
 * fills lbVorlagen with file names and paints each name in a colour chosen by its extension. Once
 * the base accepts the sync parameters, PrepareSyncParams passes the selected names and the state
 * of the radio buttons to the data module. The sendWord flag switches both the file list and the
 * client filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using JALVORO.Controller;
using JALVORO.BaseClasses;
using JALVORO.Engine.Helper;

namespace JALVORO.View
{
    /// <summary>
    /// Modaler Dialog für das Senden von Pdf-Vorlagen an ein Gerät
    /// </summary>
    public class FormSendPdf : FormFullSync
    {
        /// <summary>
        /// Null when the data module is missing or has another type, because of the as cast; every
        /// use of it is null-conditional.
        /// </summary>
        private readonly DataModulTransferPdf data;
        /// <summary>
        /// Set in the constructor; when true, mobile clients are left out of the client list.
        /// </summary>
        private bool sendWordFiles;

        private IContainer components;
        private ListBox lbVorlagen;
        private Label label2;
        private RadioButton rbEntf;
        private RadioButton rbSenden;
        private RadioButton cbDelExisting;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="contr">Controller-Instanz</param>
        /// <param name="sendWord">true, wenn Word-Dateien gesendet werden sollen</param>
        public FormSendPdf(WNClassLibrary.ControllerBase contr, bool sendWord) : base(contr, FullSyncParams.Syncart.SendPdf)
        {
            InitializeComponent();

            // Needed so that LbVorlagenDrawItem paints the entries.
            lbVorlagen.DrawMode = DrawMode.OwnerDrawFixed;

            sendWordFiles = sendWord;

            data = Ctrl.DataProvider.GetDataModul("DataTransferPdf") as DataModulTransferPdf;

            // LoadClients is called only after sendWordFiles is set, so GetSyncClients applies the
            // Word filter; a call made from the base constructor would still see false.
            if (sendWord)
            {
                LoadClients();
            }
            LoadPdfVorlagen(sendWord);
        }

        /// <summary>
        /// Liefert die Clients für die Auflistung der Clients im Dialog
        /// </summary>
        /// <param name="controllerService">Controller-Metainformation</param>
        /// <returns></returns>
        protected override MeldaVex.DBLoader.RecordAnwender[] GetSyncClients(ControllerService controllerService)
        {
            // Keeps client records, and with sendWordFiles true a record must also not be mobile,
            // so a mobile client is offered PDF templates but not Word files.
            return controllerService.DevInfo.DbLoader.Anwender.Where(p => p.IsClient && (!sendWordFiles || !p.IsMobile)).ToArray();
        }

        /// <summary>
        /// Lädt die zu sendenden Vorlagen im Dialog
        /// </summary>
        /// <param name="sendWord">true, wenn Word-Vorlagen geladen werden sollen</param>
        private void LoadPdfVorlagen(bool sendWord)
        {
            var files = data?.GetPdfVorlagen(sendWord);
            // With no data module or no file list, the box keeps its current entries.
            if (files == null)
            {
                return;
            }

            lbVorlagen.Items.Clear();
            foreach (var fi in files)
                lbVorlagen.Items.Add(fi.Name);
        }

        /// <summary>
        /// Erzeugt die Synchronisationsparameter
        /// </summary>
        /// <param name="syncParams">Synchronisationsparameter</param>
        /// <returns>true, wenn ausgewählt wurde, sonst false</returns>
        protected override bool PrepareSyncParams(FullSyncParams syncParams)
        {
            // The selection is passed on only when the base accepts the parameters; otherwise
            // false is returned and nothing is prepared.
            if (base.PrepareSyncParams(syncParams))
            {
                var selectedFiles = new List<string>();
                foreach (var item in lbVorlagen.SelectedItems)
                {
                    selectedFiles.Add(item.ToString());
                }
                // The three radio buttons share one container, so at most one is checked: rbSenden
                // gives (true, false), cbDelExisting gives (false, true) and rbEntf gives (false,
                // false). The file list may be empty.
                data?.PrepareToSend(selectedFiles, rbSenden.Checked, cbDelExisting.Checked);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Nur für den Designer
        /// </summary>
        public FormSendPdf()
        {
            InitializeComponent();

            // Set here as in the other constructor, so the designer view paints items the same
            // way.
            lbVorlagen.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// Paints one entry: a DeepSkyBlue background when selected, white otherwise, and a text
        /// colour taken from the file ending.
        /// </summary>
        private void LbVorlagenDrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            var g = e.Graphics;

            g.FillRectangle(((e.State & DrawItemState.Selected) != 0) ? new SolidBrush(Color.DeepSkyBlue) : new SolidBrush(Color.White), e.Bounds);

            var lst = (ListBox)sender;
            // DrawItem can still fire for an empty list, and e.Index would then address no item.
            if (lst.Items.Count == 0)
            {
                return;
            }

            var itm = lst.Items[e.Index].ToString();

            Color brushColor;
            // Names ending in .pdf are black, names ending in frm are blue and any other name is
            // red; case is ignored, so PLAN.PDF is black.
            if (itm.EndsWith(".pdf", StringComparison.CurrentCultureIgnoreCase))
            {
                brushColor = Color.Black;
            }
            else if (itm.EndsWith("frm", StringComparison.CurrentCultureIgnoreCase))
            {
                brushColor = Color.Blue;
            }
            else
            {
                brushColor = Color.Red;
            }

            g.DrawString(itm, e.Font, new SolidBrush(brushColor), new PointF(e.Bounds.X, e.Bounds.Y));
            e.DrawFocusRectangle();
        }

        #region Vom Designer verwaltet

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbVorlagen = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbEntf = new System.Windows.Forms.RadioButton();
            this.rbSenden = new System.Windows.Forms.RadioButton();
            this.cbDelExisting = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbJahr)).BeginInit();
            this.SuspendLayout();
            // 
            // cbFtp
            // 
            this.cbFtp.Location = new System.Drawing.Point(5, 531);
            // 
            // lbJahr
            // 
            this.lbJahr.Location = new System.Drawing.Point(-1, 556);
            this.lbJahr.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 22);
            this.label1.Size = new System.Drawing.Size(197, 13);
            this.label1.Text = "Vorlage übertragen auf folgende Geräte:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(262, 537);
            // 
            // lbClients
            // 
            this.lbClients.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbClients.Size = new System.Drawing.Size(192, 459);
            // 
            // tbJahr
            // 
            this.tbJahr.Location = new System.Drawing.Point(46, 554);
            this.tbJahr.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(343, 537);
            // 
            // lbVorlagen
            // 
            this.lbVorlagen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVorlagen.FormattingEnabled = true;
            this.lbVorlagen.Location = new System.Drawing.Point(205, 50);
            this.lbVorlagen.Name = "lbVorlagen";
            this.lbVorlagen.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbVorlagen.Size = new System.Drawing.Size(213, 394);
            this.lbVorlagen.TabIndex = 19;
            this.lbVorlagen.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.LbVorlagenDrawItem);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(205, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Verfügbare Vorlagen";
            // 
            // rbEntf
            // 
            this.rbEntf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbEntf.AutoSize = true;
            this.rbEntf.Location = new System.Drawing.Point(205, 473);
            this.rbEntf.Name = "rbEntf";
            this.rbEntf.Size = new System.Drawing.Size(159, 17);
            this.rbEntf.TabIndex = 21;
            this.rbEntf.TabStop = true;
            this.rbEntf.Text = "Vorlagen vom Gerät löschen";
            this.rbEntf.UseVisualStyleBackColor = true;
            // 
            // rbSenden
            // 
            this.rbSenden.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbSenden.AutoSize = true;
            this.rbSenden.Checked = true;
            this.rbSenden.Location = new System.Drawing.Point(205, 450);
            this.rbSenden.Name = "rbSenden";
            this.rbSenden.Size = new System.Drawing.Size(173, 17);
            this.rbSenden.TabIndex = 22;
            this.rbSenden.TabStop = true;
            this.rbSenden.Text = "Vorlagen aufs Gerät übertragen";
            this.rbSenden.UseVisualStyleBackColor = true;
            // 
            // cbDelExisting
            // 
            this.cbDelExisting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDelExisting.AutoSize = true;
            this.cbDelExisting.Location = new System.Drawing.Point(205, 496);
            this.cbDelExisting.Name = "cbDelExisting";
            this.cbDelExisting.Size = new System.Drawing.Size(179, 17);
            this.cbDelExisting.TabIndex = 23;
            this.cbDelExisting.TabStop = true;
            this.cbDelExisting.Text = "Alle Vorlagen vom Gerät löschen";
            this.cbDelExisting.UseVisualStyleBackColor = true;
            // 
            // FormSendPdf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(430, 572);
            this.Controls.Add(this.cbDelExisting);
            this.Controls.Add(this.rbSenden);
            this.Controls.Add(this.rbEntf);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbVorlagen);
            this.Name = "FormSendPdf";
            this.Text = "Verfügbare Vorlagen für Gerät auswählen";
            this.Controls.SetChildIndex(this.lbClients, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cbFtp, 0);
            this.Controls.SetChildIndex(this.lbJahr, 0);
            this.Controls.SetChildIndex(this.tbJahr, 0);
            this.Controls.SetChildIndex(this.lbVorlagen, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.rbEntf, 0);
            this.Controls.SetChildIndex(this.rbSenden, 0);
            this.Controls.SetChildIndex(this.cbDelExisting, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tbJahr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
