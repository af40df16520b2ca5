namespace PDF.View
{
    partial class FormFormular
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFormular));
            this.paButtons = new System.Windows.Forms.Panel();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.paButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // paButtons
            // 
            this.paButtons.Controls.Add(this.btnLeft);
            this.paButtons.Controls.Add(this.btnOk);
            this.paButtons.Controls.Add(this.btnRight);
            this.paButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.paButtons.Location = new System.Drawing.Point(0, 0);
            this.paButtons.Name = "paButtons";
            this.paButtons.Size = new System.Drawing.Size(484, 48);
            this.paButtons.TabIndex = 1;
            // 
            // btnLeft
            // 
            this.btnLeft.AutoSize = true;
            this.btnLeft.Image = global::PDF.View.Properties.Resources.LeftBlue;
            this.btnLeft.Location = new System.Drawing.Point(12, 4);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(38, 38);
            this.btnLeft.TabIndex = 2;
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.BtnLeftClick);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.AutoSize = true;
            this.btnOk.Image = global::PDF.View.Properties.Resources.BlauHaken;
            this.btnOk.Location = new System.Drawing.Point(398, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(38, 38);
            this.btnOk.TabIndex = 1;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // btnRight
            // 
            this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRight.AutoSize = true;
            this.btnRight.Image = global::PDF.View.Properties.Resources.Right;
            this.btnRight.Location = new System.Drawing.Point(442, 3);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(38, 38);
            this.btnRight.TabIndex = 0;
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.BtnRightClick);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 48);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(484, 413);
            this.tabControl.TabIndex = 2;
            // 
            // FormFormular
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(484, 461);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.paButtons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "FormFormular";
            this.Text = "Formulareingabe";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormFormularFormClosed);
            this.Shown += new System.EventHandler(this.FormFormular_Shown);
            this.SizeChanged += new System.EventHandler(this.FormFormular_SizeChanged);
            this.paButtons.ResumeLayout(false);
            this.paButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel paButtons;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnLeft;
    }
}
