namespace JALVORO.View
{
    partial class FormNewClient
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbOldDevice = new System.Windows.Forms.RadioButton();
            this.rbNewDevice = new System.Windows.Forms.RadioButton();
            this.tbKey = new System.Windows.Forms.MaskedTextBox();
            this.tbDevName = new System.Windows.Forms.MaskedTextBox();
            this.paOs = new System.Windows.Forms.Panel();
            this.rbWinRech = new System.Windows.Forms.RadioButton();
            this.rbWindows = new System.Windows.Forms.RadioButton();
            this.rbAndroid = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.tbJahr)).BeginInit();
            this.paOs.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbFtp
            // 
            this.cbFtp.Location = new System.Drawing.Point(5, 369);
            // 
            // lbJahr
            // 
            this.lbJahr.Location = new System.Drawing.Point(179, 168);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(4, 325);
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.Text = "Verbindungsschlüssel:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(261, 354);
            this.btnCancel.Size = new System.Drawing.Size(79, 23);
            this.btnCancel.TabIndex = 7;
            // 
            // lbClients
            // 
            this.lbClients.Location = new System.Drawing.Point(3, 35);
            this.lbClients.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.lbClients.Size = new System.Drawing.Size(161, 225);
            this.lbClients.TabIndex = 1;
            // 
            // tbJahr
            // 
            this.tbJahr.Location = new System.Drawing.Point(182, 184);
            this.tbJahr.TabIndex = 5;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(261, 325);
            this.btnOk.Size = new System.Drawing.Size(79, 23);
            this.btnOk.TabIndex = 6;
            // 
            // rbOldDevice
            // 
            this.rbOldDevice.AutoSize = true;
            this.rbOldDevice.Checked = true;
            this.rbOldDevice.Location = new System.Drawing.Point(5, 12);
            this.rbOldDevice.Name = "rbOldDevice";
            this.rbOldDevice.Size = new System.Drawing.Size(160, 17);
            this.rbOldDevice.TabIndex = 0;
            this.rbOldDevice.TabStop = true;
            this.rbOldDevice.Text = "Vorhandenes Gerät ersetzen";
            this.rbOldDevice.UseVisualStyleBackColor = true;
            this.rbOldDevice.Click += new System.EventHandler(this.RbOldDeviceClick);
            // 
            // rbNewDevice
            // 
            this.rbNewDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbNewDevice.AutoSize = true;
            this.rbNewDevice.Location = new System.Drawing.Point(5, 273);
            this.rbNewDevice.Name = "rbNewDevice";
            this.rbNewDevice.Size = new System.Drawing.Size(159, 17);
            this.rbNewDevice.TabIndex = 2;
            this.rbNewDevice.Text = "Gerätename für neues Gerät";
            this.rbNewDevice.UseVisualStyleBackColor = true;
            this.rbNewDevice.Click += new System.EventHandler(this.RbOldDeviceClick);
            // 
            // tbKey
            // 
            this.tbKey.Location = new System.Drawing.Point(5, 343);
            this.tbKey.Mask = ">AAAA AAAA AAAA AAAA";
            this.tbKey.Name = "tbKey";
            this.tbKey.Size = new System.Drawing.Size(160, 20);
            this.tbKey.TabIndex = 4;
            this.tbKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbKey_KeyDown);
            // 
            // tbDevName
            // 
            this.tbDevName.AsciiOnly = true;
            this.tbDevName.Location = new System.Drawing.Point(5, 296);
            this.tbDevName.Mask = ">AAAAAAAAAAAA";
            this.tbDevName.Name = "tbDevName";
            this.tbDevName.PromptChar = ' ';
            this.tbDevName.Size = new System.Drawing.Size(160, 20);
            this.tbDevName.TabIndex = 18;
            // 
            // paOs
            // 
            this.paOs.Controls.Add(this.rbWinRech);
            this.paOs.Controls.Add(this.rbWindows);
            this.paOs.Controls.Add(this.rbAndroid);
            this.paOs.Location = new System.Drawing.Point(182, 237);
            this.paOs.Name = "paOs";
            this.paOs.Size = new System.Drawing.Size(158, 82);
            this.paOs.TabIndex = 19;
            this.paOs.Visible = false;
            // 
            // rbWinRech
            // 
            this.rbWinRech.AutoSize = true;
            this.rbWinRech.Location = new System.Drawing.Point(6, 49);
            this.rbWinRech.Name = "rbWinRech";
            this.rbWinRech.Size = new System.Drawing.Size(150, 17);
            this.rbWinRech.TabIndex = 2;
            this.rbWinRech.Text = "Windows mit Rechnungen";
            this.rbWinRech.UseVisualStyleBackColor = true;
            this.rbWinRech.Click += new System.EventHandler(this.rbAndroid_Click);
            // 
            // rbWindows
            // 
            this.rbWindows.AutoSize = true;
            this.rbWindows.Location = new System.Drawing.Point(6, 26);
            this.rbWindows.Name = "rbWindows";
            this.rbWindows.Size = new System.Drawing.Size(98, 17);
            this.rbWindows.TabIndex = 1;
            this.rbWindows.Text = "Windows-Client";
            this.rbWindows.UseVisualStyleBackColor = true;
            this.rbWindows.Click += new System.EventHandler(this.rbAndroid_Click);
            // 
            // rbAndroid
            // 
            this.rbAndroid.AutoSize = true;
            this.rbAndroid.Checked = true;
            this.rbAndroid.Location = new System.Drawing.Point(6, 3);
            this.rbAndroid.Name = "rbAndroid";
            this.rbAndroid.Size = new System.Drawing.Size(61, 17);
            this.rbAndroid.TabIndex = 0;
            this.rbAndroid.TabStop = true;
            this.rbAndroid.Text = "Android";
            this.rbAndroid.UseVisualStyleBackColor = true;
            this.rbAndroid.Click += new System.EventHandler(this.rbAndroid_Click);
            // 
            // FormNewClient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(352, 398);
            this.Controls.Add(this.paOs);
            this.Controls.Add(this.tbDevName);
            this.Controls.Add(this.tbKey);
            this.Controls.Add(this.rbNewDevice);
            this.Controls.Add(this.rbOldDevice);
            this.Name = "FormNewClient";
            this.Text = "Neues Gerät anlegen";
            this.Controls.SetChildIndex(this.lbClients, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.cbFtp, 0);
            this.Controls.SetChildIndex(this.lbJahr, 0);
            this.Controls.SetChildIndex(this.tbJahr, 0);
            this.Controls.SetChildIndex(this.rbOldDevice, 0);
            this.Controls.SetChildIndex(this.rbNewDevice, 0);
            this.Controls.SetChildIndex(this.tbKey, 0);
            this.Controls.SetChildIndex(this.tbDevName, 0);
            this.Controls.SetChildIndex(this.paOs, 0);
            ((System.ComponentModel.ISupportInitialize)(this.tbJahr)).EndInit();
            this.paOs.ResumeLayout(false);
            this.paOs.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
