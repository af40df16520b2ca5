/*
 * Copies the EmailSettings from the platform configuration into the form's rows. On OK it writes
 * every field back into that same object and calls StoreSettings. Changing Versandart refills the
 * sender combo, which offers Outlook accounts only for the Outlook type.
 */
using System;
using System.Windows.Forms;
using MAILEngine;
using MAILTypes;
using SharedViews;
using WNClassLibrary;

namespace MAIL.View
{
  /// <summary>
  /// Edits the mail settings; OK stores them in email.xml.
  /// </summary>
  public class FormMailSettings : FormBase
  {
    private readonly EmailSettings settings;
    private TableLayoutPanel table;
    private ComboBox cbTyp, cbAbsender;
    private TextBox edServer, edPort, edUser, edPasswort, edSubject, edBody, edAttachmentName, edProviderLimit;
    private CheckBox cbSsl, cbLesebestaetigung;

    public FormMailSettings(ControllerBase contr) : base(contr)
    {
      settings = (EmailSettings)contr.PlattformAdapter.Configuration.Settings;
      InitializeComponent();
      cbTyp.SelectedItem = settings.Typ;
      edServer.Text = settings.Server;
      edPort.Text = settings.Port?.ToString();
      cbSsl.Checked = settings.Ssl;
      edUser.Text = settings.User;
      edPasswort.Text = settings.Passwort;
      cbAbsender.Text = settings.Absender;
      edSubject.Text = settings.Subject;
      edBody.Text = settings.Body;
      edAttachmentName.Text = settings.AttachmentName;
      cbLesebestaetigung.Checked = settings.Lesebestaetigung;
      edProviderLimit.Text = settings.ProviderLimit.ToString();
      cbTyp.SelectedIndexChanged += CbTypChanged;
      // The handler is attached only after the fields are filled, so setting cbTyp above does not
      // fire it; this call then fills the sender list once for the stored type.
      CbTypChanged(cbTyp, EventArgs.Empty);
    }

    /// <summary>
    /// Outlook sends with the account whose name is the Absender: its accounts are offered.
    /// </summary>
    private void CbTypChanged(object sender, EventArgs e)
    {
      // The typed sender is kept across Items.Clear and written back, so a stored Absender
      // survives a type change even when it is no listed account.
      string absender = cbAbsender.Text;
      cbAbsender.Items.Clear();
      if (EmailTyp.Outlook.Equals(cbTyp.SelectedItem))
        foreach (object account in OutlookParams.GetOutlookAccounts() ?? new object[0])
          cbAbsender.Items.Add(account);
      cbAbsender.Text = absender;
      // Leaves the caret at the start with no text selected.
      cbAbsender.Select(0, 0);
    }

    private void BtnOkClick(object sender, EventArgs e)
    {
      settings.Typ = (EmailTyp)cbTyp.SelectedItem;
      settings.Server = edServer.Text;
      // An empty or non-numeric port is stored as null: "587" gives 587 and "" gives null.
      settings.Port = int.TryParse(edPort.Text, out int port) ? port : (int?)null;
      settings.Ssl = cbSsl.Checked;
      settings.User = edUser.Text;
      settings.Passwort = edPasswort.Text;
      settings.Absender = cbAbsender.Text;
      settings.Subject = edSubject.Text;
      settings.Body = edBody.Text;
      settings.AttachmentName = edAttachmentName.Text;
      settings.Lesebestaetigung = cbLesebestaetigung.Checked;
      // A provider limit that does not parse is stored as 0.
      settings.ProviderLimit = int.TryParse(edProviderLimit.Text, out int limit) ? limit : 0;
      settings.StoreSettings();
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Each call adds a label and its control; with two columns the TableLayoutPanel puts them side
    /// by side, one row per call, in call order.
    /// </summary>
    private T AddRow<T>(string label, T control) where T : Control
    {
      table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
      control.Dock = DockStyle.Fill;
      table.Controls.Add(control);
      return control;
    }

    private void InitializeComponent()
    {
      table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
      table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
      SuspendLayout();
      cbTyp = AddRow("Versandart", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
      cbTyp.Items.AddRange(new object[] { EmailTyp.Mime, EmailTyp.Outlook });
      edServer = AddRow("SMTP-Server", new TextBox());
      edPort = AddRow("Port", new TextBox());
      cbSsl = AddRow("SSL", new CheckBox());
      edUser = AddRow("Benutzer", new TextBox());
      edPasswort = AddRow("Passwort", new TextBox { UseSystemPasswordChar = true });
      cbAbsender = AddRow("Absender", new ComboBox { Name = "cbAbsender" });
      edSubject = AddRow("Betreff", new TextBox());
      edBody = AddRow("Text", new TextBox { Multiline = true, Height = 80 });
      edAttachmentName = AddRow("Name des Anhangs", new TextBox());
      cbLesebestaetigung = AddRow("Lesebestätigung", new CheckBox());
      edProviderLimit = AddRow("Provider-Limit", new TextBox());

      var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
      var btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
      var btnOk = new Button { Text = "OK" };
      btnOk.Click += BtnOkClick;
      buttons.Controls.Add(btnCancel);
      buttons.Controls.Add(btnOk);
      Controls.Add(table);
      Controls.Add(buttons);
      AcceptButton = btnOk;
      CancelButton = btnCancel;
      ClientSize = new System.Drawing.Size(480, 460);
      Name = "FormMailSettings";
      Text = "E-Mail-Einstellungen";
      ResumeLayout(false);
    }
  }
}
