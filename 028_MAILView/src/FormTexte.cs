/*
 * Manages the .txt, .htm and .html text files in the CONFIG folder under the configured data path.
 * It lists their names, previews the selected one in a WebBrowser, opens EditorForm to change or
 * create a file and deletes after confirmation. The list holds bare file names, so each handler
 * rebuilds the full path from DataPath, CONFIG and the selected entry. Every action that may
 * change the folder ends with RefreshListen.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LiveSwitch.TextControl;
using MAILTypes;
using SharedViews;
using MeldaVex.PlattformExtensions;

namespace MAIL.View
{
  public class FormTexte : FormBase
  {
    private readonly IMailController ctrl;
    private System.ComponentModel.IContainer components;
    private WebBrowser webBrowser1;
    private ListBox lbTexte;
    private Panel panel1;
    private Button btnDelete;
    private Button btnEdit;
    private Button btnNeu;
    private Button btnHilfe;

    /// <summary>
    /// Builds only the controls; ctrl stays null and the list is not filled.
    /// </summary>
    public FormTexte()
    {
      InitializeComponent();
    }

    public FormTexte(MAILController.ControllerMailSender controller) : base(controller)
    {
      InitializeComponent();
      ctrl = controller;
      RefreshListen();
    }

    /// <summary>
    /// Rebuilds the list from the folder contents. The CONFIG folder must exist, because
    /// DirectoryInfo.GetFiles throws DirectoryNotFoundException otherwise.
    /// </summary>
    private void RefreshListen()
    {
      lbTexte.Items.Clear();
      var oDi = new DirectoryInfo(Path.Combine(ctrl.Configuration.DataPath, "CONFIG"));
      
      var fInfos = oDi.GetFiles("*.txt");
      foreach (var fInfo in fInfos)
        lbTexte.Items.Add(fInfo.Name);

      fInfos = oDi.GetFiles("*.htm");
      foreach (var fInfo in fInfos)
        lbTexte.Items.Add(fInfo.Name);

      fInfos = oDi.GetFiles("*.html");
      foreach (var fInfo in fInfos)
        lbTexte.Items.Add(fInfo.Name);

      // Clearing the preview and the selection leaves nothing shown until the user picks a file
      // again.
      webBrowser1.DocumentText = "";
      lbTexte.SelectedIndex = -1;
    }

    private void LbTexteSelectedIndexChanged(object sender, EventArgs e)
    {
      if (lbTexte.SelectedItem == null)
        return;

      var fileName = Path.Combine(Path.Combine(ctrl.Configuration.DataPath, "CONFIG"), lbTexte.SelectedItem.ToString());
      // The file is opened through a file Uri, so the browser renders HTML files and shows .txt
      // files as plain text.
      webBrowser1.Navigate(new Uri(fileName));
    }

    private void BtnEditClick(object sender, EventArgs e)
    {
      if (lbTexte.SelectedItem == null)
        return;

      // ShowDialog blocks until the editor closes, so the list is reread only after any save.
      var form = new EditorForm(Path.Combine(Path.Combine(ctrl.Configuration.DataPath, "CONFIG"), lbTexte.SelectedItem.ToString()));
      form.ShowDialog();
      RefreshListen();
    }

    private void BtnNeuClick(object sender, EventArgs e)
    {
      using (var dlg = new SaveFileDialog())
      {
        // With AddExtension and DefaultExt set, a name typed without an extension gets .htm
        // appended.
        dlg.AddExtension = true;
        dlg.DefaultExt = "htm";
        dlg.InitialDirectory = Path.Combine(ctrl.Configuration.DataPath, "CONFIG");
        dlg.Filter = @"HTML files (*.html;*.htm)|*.html;*.htm|TEXT files (*.txt)|*.txt";

        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
          var form = new EditorForm(dlg.FileName);
          form.ShowDialog();
          RefreshListen();
        }
      }
    }

    private void BtnDeleteClick(object sender, EventArgs e)
    {
      if (lbTexte.SelectedItem == null)
        return;

      var fileName = Path.Combine(Path.Combine(ctrl.Configuration.DataPath, "CONFIG"), lbTexte.SelectedItem.ToString());
      // The file is removed only when the user confirms with OK; Cancel leaves the folder and list
      // unchanged.
      if (MessageBox.Show("Soll der Text " + lbTexte.SelectedItem + " gelöscht werden", "Bestätigung", MessageBoxButtons.OKCancel) == DialogResult.OK)
      {
        File.Delete(fileName);
        RefreshListen();
      }
    }

    private void BtnHilfeClick(object sender, EventArgs e)
    {
      // Opens EmailSender.chm from the HELP folder next to the application, at the keyword-index
      // entry "Texte".
      var chmFile = Path.Combine(Path.Combine(MHWinExtensions.GetApplicationPath(), "HELP"), "EmailSender.chm");
      Help.ShowHelp(this, chmFile, HelpNavigator.KeywordIndex, "Texte");
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      webBrowser1 = new WebBrowser();
      lbTexte = new ListBox();
      panel1 = new Panel();
      btnHilfe = new Button();
      btnDelete = new Button();
      btnEdit = new Button();
      btnNeu = new Button();
      panel1.SuspendLayout();
      SuspendLayout();

      webBrowser1.Dock = DockStyle.Fill;
      webBrowser1.Location = new Point(132, 0);
      webBrowser1.MinimumSize = new Size(20, 20);
      webBrowser1.Name = "webBrowser1";
      webBrowser1.Size = new Size(455, 441);
      webBrowser1.TabIndex = 9;

      lbTexte.Dock = DockStyle.Left;
      lbTexte.FormattingEnabled = true;
      lbTexte.Location = new Point(0, 0);
      lbTexte.Name = "lbTexte";
      lbTexte.Size = new Size(132, 441);
      lbTexte.TabIndex = 5;
      lbTexte.SelectedIndexChanged += LbTexteSelectedIndexChanged;

      panel1.Controls.Add(btnHilfe);
      panel1.Controls.Add(btnDelete);
      panel1.Controls.Add(btnEdit);
      panel1.Controls.Add(btnNeu);
      panel1.Dock = DockStyle.Bottom;
      panel1.Location = new Point(132, 405);
      panel1.Name = "panel1";
      panel1.Size = new Size(455, 36);
      panel1.TabIndex = 10;

      btnHilfe.Location = new Point(367, 3);
      btnHilfe.Name = "btnHilfe";
      btnHilfe.Size = new Size(76, 23);
      btnHilfe.TabIndex = 12;
      btnHilfe.Text = "Hilfe";
      btnHilfe.UseVisualStyleBackColor = true;
      btnHilfe.Click += BtnHilfeClick;

      btnDelete.Location = new Point(174, 3);
      btnDelete.Name = "btnDelete";
      btnDelete.Size = new Size(76, 23);
      btnDelete.TabIndex = 11;
      btnDelete.Text = "Löschen";
      btnDelete.UseVisualStyleBackColor = true;
      btnDelete.Click += BtnDeleteClick;

      btnEdit.Location = new Point(93, 3);
      btnEdit.Name = "btnEdit";
      btnEdit.Size = new Size(75, 23);
      btnEdit.TabIndex = 10;
      btnEdit.Text = "Ändern";
      btnEdit.UseVisualStyleBackColor = true;
      btnEdit.Click += BtnEditClick;

      btnNeu.Location = new Point(12, 3);
      btnNeu.Name = "btnNeu";
      btnNeu.Size = new Size(75, 23);
      btnNeu.TabIndex = 9;
      btnNeu.Text = "Neu";
      btnNeu.UseVisualStyleBackColor = true;
      btnNeu.Click += BtnNeuClick;

      AutoScaleDimensions = new SizeF(6F, 13F);
      ClientSize = new Size(587, 441);
      Controls.Add(panel1);
      Controls.Add(webBrowser1);
      Controls.Add(lbTexte);
      Name = "FormTexte";
      Text = "Vorhandene Emailtexte";
      panel1.ResumeLayout(false);
      ResumeLayout(false);
    }
  }
}
