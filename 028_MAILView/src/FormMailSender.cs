/*
 * Shows the PDFs waiting in ERSTELLT grouped by key, the sent PDFs, the extra attachments, and the
 * DMS and support files. Every button and selection goes to the controller as a numbered
 * HandleAction call. RefreshLists rebuilds all the lists from the controller's mail and FTP
 * handlers. It runs at construction, after a send finishes, and when the attachments or the FTP
 * list change. ControllerOnNotifyChange turns the controller's notifications into status text,
 * progress or a warning box.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MAILController;
using MAILEngine;
using MAILTypes;
using SharedViews;
using WNClassLibrary;

namespace MAIL.View
{
  /// <summary>
  /// Main window of the mail sender: the PDFs waiting in ERSTELLT grouped by Objekt, the sent
  /// ones, the extra attachments, and the DMS and support files for the FTP upload.
  /// </summary>
  public class FormMailSender : FormBase
  {
    private readonly ControllerMailSender ctrl;
    private TabControl tabs;
    private TreeView tvErstellt;
    private ListBox lbGesendet;
    private ListBox lbAttachments;
    private ListBox lbDms;
    private ListBox lbSupport;
    private ProgressBar progress;
    private Label lblStatus;

    public FormMailSender(ControllerMailSender controller) : base(controller)
    {
      ctrl = controller;
      InitializeComponent();
      // InitializeComponent must run first, since RefreshLists fills the controls it creates.
      RefreshLists();
    }

    private void RefreshLists()
    {
      tvErstellt.BeginUpdate();
      tvErstellt.Nodes.Clear();
      foreach (var group in ctrl.MailHandler.GetErstelltList())
      {
        // A group node shows its key and its number of PDFs, so a group of three reads "key (3)".
        var node = tvErstellt.Nodes.Add(group.Key + " (" + group.Count() + ")");
        // The tag holds the group here and the PdfInfo on child nodes, which is how
        // TvErstelltAfterSelect tells the two node kinds apart.
        node.Tag = group;
        foreach (var pdf in group)
          node.Nodes.Add(pdf.Filename + " - " + pdf.Name + " <" + pdf.Email + ">").Tag = pdf;
      }
      tvErstellt.ExpandAll();
      tvErstellt.EndUpdate();
      // The reloaded tree shows nothing selected, so the controller keeps no selection either.
      ctrl.HandleAction(1, null);
      ctrl.HandleAction(3, null);

      lbGesendet.Items.Clear();
      foreach (var pdf in ctrl.MailHandler.GetGesendetList())
        lbGesendet.Items.Add(pdf);

      lbAttachments.Items.Clear();
      foreach (var file in ctrl.MailHandler.AdditionalAttachments)
        lbAttachments.Items.Add(file.FullName);

      lbDms.Items.Clear();
      // Cast to object because Items.AddRange takes an object array.
      lbDms.Items.AddRange(ctrl.Dms.GetFileList().Cast<object>().ToArray());
      lbSupport.Items.Clear();
      lbSupport.Items.AddRange(ctrl.Support.GetFileList().Cast<object>().ToArray());
    }

    protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
    {
      switch (e.ChangeId)
      {
        case (int)MailParams.NotifyChangeId.SendFinished:
          var mail = ctrl.MailHandler;
          // The error text is appended only when the handler has one, e.g. "Gesendet: 5 von 6,
          // Fehler: 1 - text".
          lblStatus.Text = "Gesendet: " + mail.CntOk + " von " + mail.CntAll + ", Fehler: " + mail.CntErr +
            (string.IsNullOrEmpty(mail.ErrorMessage) ? "" : " - " + mail.ErrorMessage);
          RefreshLists();
          break;
        case (int)MailParams.NotifyChangeId.ProgressState:
          // Only a boxed int matches: 1 gives a running marquee, 2 a full bar, any other parameter
          // an empty bar in block style.
          progress.Style = 1.Equals(e.Parameter) ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
          progress.Value = 2.Equals(e.Parameter) ? progress.Maximum : 0;
          break;
        case (int)MailParams.NotifyChangeId.OverLimit:
          MessageBox.Show(Properties.Resources.ProviderLimit, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          break;
        case (int)MailParams.NotifyChangeId.AttachmentsChanged:
        case (int)EventSign.FtpList:
          RefreshLists();
          break;
        case (int)EventSign.FtpProgress:
          // Progress comes from the FTP handler as sender; any other sender leaves the label as it
          // is.
          var ftp = sender as FtpHandlerBase;
          if (ftp != null)
            lblStatus.Text = "Übertragen: " + ftp.CntOk + " von " + ftp.CntAll;
          break;
      }
    }

    private void TvErstelltAfterSelect(object sender, TreeViewEventArgs e)
    {
      // A group node selects its group and its first PDF, a PDF node the PDF alone.
      if (e.Node.Tag is IGrouping<string, PdfInfo> group)
      {
        ctrl.HandleAction(1, group.First());
        ctrl.HandleAction(3, group);
      }
      else
      {
        ctrl.HandleAction(1, e.Node.Tag);
        ctrl.HandleAction(3, null);
      }
    }

    private void BtnAddAttachmentClick(object sender, EventArgs e)
    {
      using (var dlg = new OpenFileDialog())
      {
        if (dlg.ShowDialog(this) == DialogResult.OK)
          ctrl.MailHandler.AddAttachment(new FileInfo(dlg.FileName));
      }
    }

    private void BtnDeleteAttachmentClick(object sender, EventArgs e)
    {
      // The list holds full path strings, so the attachment is found by its FullName; with nothing
      // selected no file matches and nothing is deleted.
      var file = ctrl.MailHandler.AdditionalAttachments.FirstOrDefault(f => f.FullName.Equals(lbAttachments.SelectedItem));
      if (file != null)
        ctrl.MailHandler.DeleteAttachment(file);
    }

    private void BtnSettingsClick(object sender, EventArgs e)
    {
      ctrl.HandleAction(5, null);
      // The handler is made again, so a changed mail type takes effect.
      ctrl.HandleAction(4, null);
    }

    private Button AddButton(Control parent, string text, EventHandler click)
    {
      var btn = new Button { Text = text, AutoSize = true };
      btn.Click += click;
      parent.Controls.Add(btn);
      return btn;
    }

    private TabPage AddPage(string text, Control list, out FlowLayoutPanel buttons)
    {
      var page = new TabPage(text);
      buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
      list.Dock = DockStyle.Fill;
      page.Controls.Add(list);
      page.Controls.Add(buttons);
      tabs.TabPages.Add(page);
      return page;
    }

    /// <summary>
    /// The DMS and Support pages share actions 13 and 14, with parameter 1 or 2 choosing the file
    /// set. Changing the tab runs action 4, which recreates the handler just as after the settings
    /// dialog.
    /// </summary>
    private void InitializeComponent()
    {
      tabs = new TabControl { Dock = DockStyle.Fill };
      tvErstellt = new TreeView { HideSelection = false };
      lbGesendet = new ListBox();
      lbAttachments = new ListBox();
      lbDms = new ListBox();
      lbSupport = new ListBox();
      progress = new ProgressBar { Dock = DockStyle.Bottom, Height = 16 };
      lblStatus = new Label { Dock = DockStyle.Bottom, Height = 20 };
      SuspendLayout();

      tvErstellt.AfterSelect += TvErstelltAfterSelect;
      AddPage("Erstellt", tvErstellt, out var buttons);
      AddButton(buttons, "Senden", (s, e) => ctrl.HandleAction(6, null));
      AddButton(buttons, "Test senden", (s, e) => ctrl.HandleAction(8, null));
      AddButton(buttons, "Alle senden", (s, e) => ctrl.HandleAction(7, null));
      AddButton(buttons, "Anzeigen", (s, e) => ctrl.HandleAction(11, null));
      AddButton(buttons, "Vorschau", (s, e) => ctrl.HandleAction(9, null));
      AddButton(buttons, "Löschen", (s, e) => ctrl.HandleAction(12, null));
      AddButton(buttons, "Einstellungen", BtnSettingsClick);
      AddButton(buttons, "Texte", (s, e) => new FormTexte(ctrl).ShowDialog(this));

      lbGesendet.SelectedIndexChanged += (s, e) => ctrl.HandleAction(2, lbGesendet.SelectedItem);
      AddPage("Gesendet", lbGesendet, out buttons);
      AddButton(buttons, "Vorschau", (s, e) => ctrl.HandleAction(9, null));

      AddPage("Anhänge", lbAttachments, out buttons);
      AddButton(buttons, "Hinzufügen", BtnAddAttachmentClick);
      AddButton(buttons, "Entfernen", BtnDeleteAttachmentClick);

      lbDms.SelectedIndexChanged += (s, e) => ctrl.HandleAction(17, lbDms.SelectedItem);
      AddPage("DMS", lbDms, out buttons);
      AddButton(buttons, "Hochladen", (s, e) => ctrl.HandleAction(13, 1));
      AddButton(buttons, "Alle hochladen", (s, e) => ctrl.HandleAction(14, 1));
      AddButton(buttons, "Vorschau", (s, e) => ctrl.HandleAction(15, null));
      AddButton(buttons, "Löschen", (s, e) => ctrl.HandleAction(16, lbDms.SelectedItem));

      lbSupport.SelectedIndexChanged += (s, e) => ctrl.HandleAction(17, lbSupport.SelectedItem);
      AddPage("Support", lbSupport, out buttons);
      AddButton(buttons, "Hochladen", (s, e) => ctrl.HandleAction(13, 2));
      AddButton(buttons, "Alle hochladen", (s, e) => ctrl.HandleAction(14, 2));

      tabs.SelectedIndexChanged += (s, e) => ctrl.HandleAction(4, null);
      Controls.Add(tabs);
      Controls.Add(progress);
      Controls.Add(lblStatus);
      ClientSize = new System.Drawing.Size(760, 520);
      Name = "FormMailSender";
      Text = "E-Mail-Versand";
      ResumeLayout(false);
    }
  }
}
