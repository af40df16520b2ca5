/*
 * Provides the settings dialog for electronic invoicing and the view generator that creates it.
 * The constructor takes the EIB data module and the master-data module from the controller and
 * shows the Italian or Austrian panel based on the country value. It then fills the company combo
 * box and loads the selected company's record into the text fields. Saving writes back only
 * changed values, encrypting the password first, and stores the record only when something
 * changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EIB.Engine;
using SharedViews;
using WNClassLibrary;
using QuaneNo.Records;
using MeldaVex.DBConnection;
using MeldaVex.GZip;
using MeldaVex.PlattformExtensions;

namespace EIB.View
{
	/// <summary>
	/// Holds a display colour and a message, both set by the constructor.
	/// </summary>
	public class MyListBoxItem
	{
		public Color ItemColor { get; set; }
		public string Message { get; set; }

		public MyListBoxItem(Color c, string m)
		{
			ItemColor = c;
			Message = m;
		}
	}

	public class FormEibSettings : FormBase
	{
		public FormEibSettings(ControllerBase controller) : base(controller)
		{
			// The data modules must be fetched before the load calls, because LoadFirmenDaten
			// reads eibStamm. A Land value of 0 selects the Italian panel and the Italian help
			// file, and any other value selects the Austrian ones.
			InitializeComponent();
			data = (DataModuleEib)controller.DataProvider.GetDataModul("EIB");
			eibStamm = (DataModulEibStamm)controller.DataProvider.GetDataModul("EibStamm");
			paAustria.Visible = data.Land != 0;
			paItalien.Visible = data.Land == 0;
			LoadFirmen();
			LoadFirmenDaten();
			base.HelpButton = true;
			var text = Path.Combine(Path.Combine(MHWinExtensions.GetApplicationPath(), "HELP"), (data.Land == 0) ? "EibTransferIT.chm" : "EibTransfer.chm");
			helpProvider.HelpNamespace = text;
		}

		/// <summary>
		/// On an empty company list this shows an error and adds nothing, so LoadFirmenDaten finds
		/// no number to parse. Setting SelectedIndex to 0 fires cbFirma_SelectedIndexChanged, which
		/// already loads the first company.
		/// </summary>
		private bool LoadFirmen()
		{
			if (data.GetFirmenliste.Count == 0)
			{
				MessageBox.Show(this, Properties.Resources.ERR_01, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			foreach (short num in data.GetFirmenliste)
			{
				cbFirma.Items.Add(num.ToString());
			}
			cbFirma.SelectedIndex = 0;
			return true;
		}

		/// <summary>
		/// Fills the fields of both panels whatever the country. A company number with no record
		/// returns early and leaves the previous values in place.
		/// </summary>
		private void LoadFirmenDaten()
		{
			short num;
			if (short.TryParse(cbFirma.Text, out num))
			{
				RecordFirma firma = eibStamm.GetFirma(num);
				if (firma == null)
				{
					return;
				}
				tbAt1.Text = firma.Eibuser;
				tbAt2.Text = Decrypt(firma.Eibpasswort);
				tbAt3.Text = firma.EibLieferid;
				tbIt1.Text = firma.Frei1;
				tbIt2.Text = firma.Frei2;
				tbIt3.Text = firma.Bezirk;
				tbEmail.Text = firma.Email;
			}
		}

		/// <summary>
		/// Only the visible panel's fields are compared. The password is compared in encrypted form
		/// against the stored value.
		/// </summary>
		private void BtnSaveClick(object sender, EventArgs e)
		{
			short num;
			if (short.TryParse(cbFirma.Text, out num))
			{
				RecordFirma firma = eibStamm.GetFirma(num);
				if (firma == null)
				{
					return;
				}
				if (paAustria.Visible)
				{
					var text = Encrypt(tbAt2.Text);
					if (firma.Eibuser != tbAt1.Text || firma.Eibpasswort != text || firma.EibLieferid != tbAt3.Text)
					{
						firma.Eibuser = tbAt1.Text;
						firma.Eibpasswort = text;
						firma.EibLieferid = tbAt3.Text;
						firma.UpdateState = RecordBase.UpdateStates.Update;
					}
				}
				else if (firma.Frei1 != tbIt1.Text || firma.Frei2 != tbIt2.Text || firma.Bezirk != tbIt3.Text)
				{
					firma.Frei1 = tbIt1.Text;
					firma.Frei2 = tbIt2.Text;
					firma.Bezirk = tbIt3.Text;
					firma.UpdateState = RecordBase.UpdateStates.Update;
				}
				if (firma.Email != tbEmail.Text)
				{
					firma.Email = tbEmail.Text;
					firma.UpdateState = RecordBase.UpdateStates.Update;
				}
				// Only a record marked Update is written, whether it was marked here or earlier.
				if (firma.UpdateState == RecordBase.UpdateStates.Update)
				{
					eibStamm.StoreFirmaSettings(firma);
				}
			}
		}

		private void cbFirma_SelectedIndexChanged(object sender, EventArgs e)
		{
			LoadFirmenDaten();
		}

		/// <summary>
		/// Encrypt and Decrypt build the service with the same key, so a stored password can be
		/// read back.
		/// </summary>
		private static string Decrypt(string pw)
		{
			return new CryptoService("CRYPTO_KEY_PLACEHOLDER").Decrypt(pw);
		}

		private static string Encrypt(string pw)
		{
			return new CryptoService("CRYPTO_KEY_PLACEHOLDER").Encrypt(pw);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the save button and the combo selection handler. Because btnSave has DialogResult
		/// OK, the dialog closes after BtnSaveClick runs.
		/// </summary>
		private void InitializeComponent()
		{
			components = new global::System.ComponentModel.Container();
			this.btnCancel = new global::System.Windows.Forms.Button();
			this.btnSave = new global::System.Windows.Forms.Button();
			this.toolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
			this.helpProvider = new global::System.Windows.Forms.HelpProvider();
			this.paItalien = new global::System.Windows.Forms.Panel();
			this.lbProvinz = new global::System.Windows.Forms.Label();
			this.tbIt3 = new global::System.Windows.Forms.TextBox();
			this.lbRea = new global::System.Windows.Forms.Label();
			this.tbIt2 = new global::System.Windows.Forms.TextBox();
			this.lbItTax = new global::System.Windows.Forms.Label();
			this.tbIt1 = new global::System.Windows.Forms.TextBox();
			this.label5 = new global::System.Windows.Forms.Label();
			this.cbFirma = new global::System.Windows.Forms.ComboBox();
			this.paAustria = new global::System.Windows.Forms.Panel();
			this.label2 = new global::System.Windows.Forms.Label();
			this.tbAt2 = new global::System.Windows.Forms.TextBox();
			this.lbUser = new global::System.Windows.Forms.Label();
			this.tbAt1 = new global::System.Windows.Forms.TextBox();
			this.lbLieferId = new global::System.Windows.Forms.Label();
			this.tbAt3 = new global::System.Windows.Forms.TextBox();
			this.label1 = new global::System.Windows.Forms.Label();
			this.tbEmail = new global::System.Windows.Forms.TextBox();
			this.paItalien.SuspendLayout();
			this.paAustria.SuspendLayout();
			base.SuspendLayout();
			this.btnCancel.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new global::System.Drawing.Point(137, 166);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new global::System.Drawing.Size(75, 27);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Abbruch";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnSave.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
			this.btnSave.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new global::System.Drawing.Point(218, 166);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new global::System.Drawing.Size(75, 27);
			this.btnSave.TabIndex = 10;
			this.btnSave.Text = "Speichern";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += this.BtnSaveClick;
			this.helpProvider.HelpNamespace = "EmailSender.chm";
			this.paItalien.Controls.Add(this.lbProvinz);
			this.paItalien.Controls.Add(this.tbIt3);
			this.paItalien.Controls.Add(this.lbRea);
			this.paItalien.Controls.Add(this.tbIt2);
			this.paItalien.Controls.Add(this.lbItTax);
			this.paItalien.Controls.Add(this.tbIt1);
			this.paItalien.Location = new global::System.Drawing.Point(12, 33);
			this.paItalien.Name = "paItalien";
			this.paItalien.Size = new global::System.Drawing.Size(296, 93);
			this.paItalien.TabIndex = 13;
			this.lbProvinz.AutoSize = true;
			this.lbProvinz.Location = new global::System.Drawing.Point(5, 64);
			this.lbProvinz.Name = "lbProvinz";
			this.lbProvinz.Size = new global::System.Drawing.Size(45, 13);
			this.lbProvinz.TabIndex = 7;
			this.lbProvinz.Text = "Provinz:";
			this.tbIt3.Location = new global::System.Drawing.Point(146, 61);
			this.tbIt3.Name = "tbIt3";
			this.tbIt3.Size = new global::System.Drawing.Size(137, 20);
			this.tbIt3.TabIndex = 6;
			this.lbRea.AutoSize = true;
			this.lbRea.Location = new global::System.Drawing.Point(5, 38);
			this.lbRea.Name = "lbRea";
			this.lbRea.Size = new global::System.Drawing.Size(69, 13);
			this.lbRea.TabIndex = 5;
			this.lbRea.Text = "Numero REA";
			this.tbIt2.Location = new global::System.Drawing.Point(146, 35);
			this.tbIt2.Name = "tbIt2";
			this.tbIt2.Size = new global::System.Drawing.Size(137, 20);
			this.tbIt2.TabIndex = 4;
			this.lbItTax.AutoSize = true;
			this.lbItTax.Location = new global::System.Drawing.Point(5, 12);
			this.lbItTax.Name = "lbItTax";
			this.lbItTax.Size = new global::System.Drawing.Size(135, 13);
			this.lbItTax.TabIndex = 3;
			this.lbItTax.Text = "Codice identificativo fiscale";
			this.tbIt1.Location = new global::System.Drawing.Point(146, 9);
			this.tbIt1.Name = "tbIt1";
			this.tbIt1.Size = new global::System.Drawing.Size(137, 20);
			this.tbIt1.TabIndex = 2;
			this.label5.AutoSize = true;
			this.label5.Location = new global::System.Drawing.Point(12, 9);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(35, 13);
			this.label5.TabIndex = 29;
			this.label5.Text = "Firma:";
			this.cbFirma.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFirma.FormattingEnabled = true;
			this.cbFirma.Location = new global::System.Drawing.Point(53, 6);
			this.cbFirma.Name = "cbFirma";
			this.cbFirma.Size = new global::System.Drawing.Size(43, 21);
			this.cbFirma.TabIndex = 28;
			this.cbFirma.SelectedIndexChanged += this.cbFirma_SelectedIndexChanged;
			this.paAustria.Controls.Add(this.label2);
			this.paAustria.Controls.Add(this.tbAt2);
			this.paAustria.Controls.Add(this.lbUser);
			this.paAustria.Controls.Add(this.tbAt1);
			this.paAustria.Controls.Add(this.lbLieferId);
			this.paAustria.Controls.Add(this.tbAt3);
			this.paAustria.Location = new global::System.Drawing.Point(15, 33);
			this.paAustria.Name = "paAustria";
			this.paAustria.Size = new global::System.Drawing.Size(293, 93);
			this.paAustria.TabIndex = 30;
			this.label2.AutoSize = true;
			this.label2.Location = new global::System.Drawing.Point(4, 38);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(53, 13);
			this.label2.TabIndex = 11;
			this.label2.Text = "Passwort:";
			this.tbAt2.Location = new global::System.Drawing.Point(75, 35);
			this.tbAt2.Name = "tbAt2";
			this.tbAt2.PasswordChar = '*';
			this.tbAt2.Size = new global::System.Drawing.Size(203, 20);
			this.tbAt2.TabIndex = 10;
			this.lbUser.AutoSize = true;
			this.lbUser.Location = new global::System.Drawing.Point(4, 12);
			this.lbUser.Name = "lbUser";
			this.lbUser.Size = new global::System.Drawing.Size(58, 13);
			this.lbUser.TabIndex = 9;
			this.lbUser.Text = "Username:";
			this.tbAt1.Location = new global::System.Drawing.Point(75, 9);
			this.tbAt1.Name = "tbAt1";
			this.tbAt1.Size = new global::System.Drawing.Size(203, 20);
			this.tbAt1.TabIndex = 8;
			this.lbLieferId.AutoSize = true;
			this.lbLieferId.Location = new global::System.Drawing.Point(5, 61);
			this.lbLieferId.Name = "lbLieferId";
			this.lbLieferId.Size = new global::System.Drawing.Size(48, 13);
			this.lbLieferId.TabIndex = 7;
			this.lbLieferId.Text = "Liefer-Id:";
			this.tbAt3.Location = new global::System.Drawing.Point(75, 61);
			this.tbAt3.Name = "tbAt3";
			this.tbAt3.Size = new global::System.Drawing.Size(203, 20);
			this.tbAt3.TabIndex = 6;
			this.label1.AutoSize = true;
			this.label1.Location = new global::System.Drawing.Point(17, 135);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(69, 13);
			this.label1.TabIndex = 32;
			this.label1.Text = "Firmen-Email:";
			this.tbEmail.Location = new global::System.Drawing.Point(92, 129);
			this.tbEmail.Name = "tbEmail";
			this.tbEmail.Size = new global::System.Drawing.Size(203, 20);
			this.tbEmail.TabIndex = 31;
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.ClientSize = new global::System.Drawing.Size(320, 205);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.tbEmail);
			base.Controls.Add(this.paAustria);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.cbFirma);
			base.Controls.Add(this.paItalien);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnSave);
			this.helpProvider.SetHelpKeyword(this, "Konfiguration");
			this.helpProvider.SetHelpNavigator(this, global::System.Windows.Forms.HelpNavigator.KeywordIndex);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormEibSettings";
			this.helpProvider.SetShowHelp(this, true);
			this.Text = "Einstellungen elektronische Rechnung";
			this.paItalien.ResumeLayout(false);
			this.paItalien.PerformLayout();
			this.paAustria.ResumeLayout(false);
			this.paAustria.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private DataModuleEib data;

		private DataModulEibStamm eibStamm;

		private IContainer components;

		private Button btnSave;

		private Button btnCancel;

		private ToolTip toolTip1;

		private HelpProvider helpProvider;

		private Panel paItalien;

		private Label lbItTax;

		private TextBox tbIt1;

		private Label lbProvinz;

		private TextBox tbIt3;

		private Label lbRea;

		private TextBox tbIt2;

		private Label label5;

		private ComboBox cbFirma;

		private Panel paAustria;

		private Label label2;

		private TextBox tbAt2;

		private Label lbUser;

		private TextBox tbAt1;

		private Label lbLieferId;

		private TextBox tbAt3;

		private Label label1;

		private TextBox tbEmail;
	}

	public class ViewGeneratorEib : ViewGeneratorBase
	{
		/// <summary>
		/// Only view type 1 yields a view, the settings form. Any other value returns null.
		/// </summary>
		protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
		{
			if (viewType == 1)
			{
				return new FormEibSettings(contr);
			}
			return null;
		}

		/// <summary>
		/// Runs the message loop with FormEibSync and ignores the dm argument.
		/// </summary>
		public override void RunApplication(object dm)
		{
			Application.Run(new FormEibSync(Ctrl));
		}
	}
}
