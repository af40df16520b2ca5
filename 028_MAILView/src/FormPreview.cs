/*
 * Shows the file of the PDF holder's current item in an embedded WebBrowser and keeps it in step
 * with the controller. The constructor subscribes to the controller's change notifications and
 * sets PreviewIsOpen. Change 1001 reloads the file and change 10 closes the form. The FormClosed
 * handler releases the browser, unsubscribes and clears the flag again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MAILController;
using MAILEngine;
using SharedViews;
using WNClassLibrary;

namespace MAIL.View
{
  public class FormPreview : FormBase
  {
    private readonly ControllerMailSender ctrl;
    private readonly IPdfHolder pdfHolder;
    private System.ComponentModel.IContainer components;
    private WebBrowser webBrowser;

    public FormPreview(ControllerMailSender controller, IPdfHolder pdfHld) : base(controller)
    {
      InitializeComponent();

      ctrl = controller;
      pdfHolder = pdfHld;
      controller.OnNotifyChange += ctrl_OnNotifyChange;
      ctrl.PreviewIsOpen = true;

      DisplayPdf();
    }

    void ctrl_OnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
    {
      switch (e.ChangeId)
      {
        case 10:
          Close();
          break;

        case 1001:
          DisplayPdf();
          break;
      }
    }

    private void DisplayPdf()
    {
      // If CurrentItem or its FileInfo is missing, or the path cannot form a Uri, the exception is
      // swallowed and the browser is cleared instead of showing an old file.
      try
      {
        webBrowser.Navigate(new Uri(pdfHolder.CurrentItem.FileInfo.FullName));
      }
      catch (Exception)
      {
        webBrowser.Url = null; //cause reload
      }
    }

    private void FormPreviewFormClosed(object sender, FormClosedEventArgs e)
    {
      webBrowser.Url = null;
      webBrowser.Dispose();

      // Unsubscribing here stops later controller notifications from reaching this closed form.
      ctrl.OnNotifyChange -= ctrl_OnNotifyChange;
      ctrl.PreviewIsOpen = false;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      webBrowser = new WebBrowser();
      SuspendLayout();

      webBrowser.Dock = DockStyle.Fill;
      webBrowser.Location = new Point(0, 0);
      webBrowser.MinimumSize = new Size(20, 20);
      webBrowser.Name = "webBrowser";
      webBrowser.Size = new Size(645, 766);
      webBrowser.TabIndex = 0;

      AutoScaleDimensions = new SizeF(6F, 13F);
      ClientSize = new Size(645, 766);
      Controls.Add(webBrowser);
      Name = "FormPreview";
      Text = "PDF-Voransicht";
      FormClosed += FormPreviewFormClosed;
      ResumeLayout(false);
    }
  }
}
