using System;
using System.Drawing;

namespace SharedViews
{
  partial class FormBase
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // The controller outlives its forms; a disposed form takes no more notifications.
      if (disposing && ctrl != null) ctrl.OnNotifyChange -= ControllerOnNotifyChange;
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // FormBase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(284, 261);
      this.Name = "FormBase";
      this.Text = "FormBase";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBase_FormClosing);
      this.Load += new System.EventHandler(this.FormBase_Load);
      this.ResumeLayout(false);

    }

    #endregion

  }
}
