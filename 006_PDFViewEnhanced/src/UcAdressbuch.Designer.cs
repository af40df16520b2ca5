namespace PDF.View.Enhanced
{
    partial class UcAdressbuch
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary> 
        private void InitializeComponent()
        {
            this.tbKennung = new System.Windows.Forms.TextBox();
            this.tbKategorie = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbAnrede = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMitarbeiter = new System.Windows.Forms.CheckBox();
            this.cbPruefer = new System.Windows.Forms.CheckBox();
            this.cbFanghersteller = new System.Windows.Forms.CheckBox();
            this.cbInstallateur = new System.Windows.Forms.CheckBox();
            this.cbBehoerde = new System.Windows.Forms.CheckBox();
            this.cbLieferant = new System.Windows.Forms.CheckBox();
            this.cbGasversorger = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tbKennung
            // 
            this.tbKennung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbKennung.Location = new System.Drawing.Point(67, 12);
            this.tbKennung.Name = "tbKennung";
            this.tbKennung.Size = new System.Drawing.Size(265, 20);
            this.tbKennung.TabIndex = 30;
            this.tbKennung.Text = "tbKennung";
            // 
            // tbKategorie
            // 
            this.tbKategorie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbKategorie.Location = new System.Drawing.Point(67, 42);
            this.tbKategorie.Name = "tbKategorie";
            this.tbKategorie.Size = new System.Drawing.Size(265, 21);
            this.tbKategorie.Sorted = true;
            this.tbKategorie.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Kategorie";
            // 
            // lbAnrede
            // 
            this.lbAnrede.AutoSize = true;
            this.lbAnrede.Location = new System.Drawing.Point(11, 15);
            this.lbAnrede.Name = "lbAnrede";
            this.lbAnrede.Size = new System.Drawing.Size(50, 13);
            this.lbAnrede.TabIndex = 31;
            this.lbAnrede.Text = "Kennung";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 33;
            this.label2.Text = "Typ";
            // 
            // cbMitarbeiter
            // 
            this.cbMitarbeiter.AutoSize = true;
            this.cbMitarbeiter.Location = new System.Drawing.Point(67, 80);
            this.cbMitarbeiter.Name = "cbMitarbeiter";
            this.cbMitarbeiter.Size = new System.Drawing.Size(75, 17);
            this.cbMitarbeiter.TabIndex = 34;
            this.cbMitarbeiter.Text = "Mitarbeiter";
            this.cbMitarbeiter.UseVisualStyleBackColor = true;
            // 
            // cbPruefer
            // 
            this.cbPruefer.AutoSize = true;
            this.cbPruefer.Location = new System.Drawing.Point(67, 103);
            this.cbPruefer.Name = "cbPruefer";
            this.cbPruefer.Size = new System.Drawing.Size(54, 17);
            this.cbPruefer.TabIndex = 35;
            this.cbPruefer.Text = "Prüfer";
            this.cbPruefer.UseVisualStyleBackColor = true;
            // 
            // cbFanghersteller
            // 
            this.cbFanghersteller.AutoSize = true;
            this.cbFanghersteller.Location = new System.Drawing.Point(148, 103);
            this.cbFanghersteller.Name = "cbFanghersteller";
            this.cbFanghersteller.Size = new System.Drawing.Size(92, 17);
            this.cbFanghersteller.TabIndex = 37;
            this.cbFanghersteller.Text = "Fanghersteller";
            this.cbFanghersteller.UseVisualStyleBackColor = true;
            // 
            // cbInstallateur
            // 
            this.cbInstallateur.AutoSize = true;
            this.cbInstallateur.Location = new System.Drawing.Point(148, 80);
            this.cbInstallateur.Name = "cbInstallateur";
            this.cbInstallateur.Size = new System.Drawing.Size(77, 17);
            this.cbInstallateur.TabIndex = 36;
            this.cbInstallateur.Text = "Installateur";
            this.cbInstallateur.UseVisualStyleBackColor = true;
            // 
            // cbBehoerde
            // 
            this.cbBehoerde.AutoSize = true;
            this.cbBehoerde.Location = new System.Drawing.Point(243, 103);
            this.cbBehoerde.Name = "cbBehoerde";
            this.cbBehoerde.Size = new System.Drawing.Size(66, 17);
            this.cbBehoerde.TabIndex = 39;
            this.cbBehoerde.Text = "Behörde";
            this.cbBehoerde.UseVisualStyleBackColor = true;
            // 
            // cbLieferant
            // 
            this.cbLieferant.AutoSize = true;
            this.cbLieferant.Location = new System.Drawing.Point(243, 80);
            this.cbLieferant.Name = "cbLieferant";
            this.cbLieferant.Size = new System.Drawing.Size(67, 17);
            this.cbLieferant.TabIndex = 38;
            this.cbLieferant.Text = "Lieferant";
            this.cbLieferant.UseVisualStyleBackColor = true;
            // 
            // cbGasversorger
            // 
            this.cbGasversorger.AutoSize = true;
            this.cbGasversorger.Location = new System.Drawing.Point(243, 126);
            this.cbGasversorger.Name = "cbGasversorger";
            this.cbGasversorger.Size = new System.Drawing.Size(89, 17);
            this.cbGasversorger.TabIndex = 40;
            this.cbGasversorger.Text = "Gasversorger";
            this.cbGasversorger.UseVisualStyleBackColor = true;
            // 
            // UcAdressbuch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbGasversorger);
            this.Controls.Add(this.cbBehoerde);
            this.Controls.Add(this.cbLieferant);
            this.Controls.Add(this.cbFanghersteller);
            this.Controls.Add(this.cbInstallateur);
            this.Controls.Add(this.cbPruefer);
            this.Controls.Add(this.cbMitarbeiter);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbAnrede);
            this.Controls.Add(this.tbKennung);
            this.Controls.Add(this.tbKategorie);
            this.Name = "UcAdressbuch";
            this.Size = new System.Drawing.Size(347, 154);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbKennung;
        private System.Windows.Forms.ComboBox tbKategorie;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbAnrede;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbMitarbeiter;
        private System.Windows.Forms.CheckBox cbPruefer;
        private System.Windows.Forms.CheckBox cbFanghersteller;
        private System.Windows.Forms.CheckBox cbInstallateur;
        private System.Windows.Forms.CheckBox cbBehoerde;
        private System.Windows.Forms.CheckBox cbLieferant;
        private System.Windows.Forms.CheckBox cbGasversorger;
    }
}
