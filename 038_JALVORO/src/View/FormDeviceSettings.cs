/*
 * Shows and edits the stored settings of one device, named by the string the controller passes in
 * ExchangeObject. The constructor looks up that device's user record to fill the read-only info
 * list and the window title, then builds a DataModulDeviceSettings and copies its Settings into
 * the controls with LoadFields. If no settings exist, an error message is shown and the Shown
 * handler closes the form. The Ok button writes the controls back with SaveFields, which ends with
 * SaveSettings, and closes the form only when no exception occurred.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using WNClassLibrary;
using DbController = MeldaVex.DBLoader.DbController;
using JALVORO.Engine.ViewModels;
using SharedViews;

namespace JALVORO.View
{
    public class FormDeviceSettings : FormBase
    {
        /// <summary>
        /// Null for an empty device name, for a controller that is not a DbController, or when
        /// loading threw; its Settings can also be null, which the constructor and the Shown
        /// handler test before fields are filled.
        /// </summary>
        private readonly DataModulDeviceSettings dmSettings;
        private IContainer components;
        protected Button btnOk;
        private CheckBox cbPreiseBrutto;
        private GroupBox groupBox1;
        private CheckBox cbPreisEdit;
        private CheckBox cbPreisShow;
        private TrackBar tbFotoQualitaet;
        private Label label1;
        private Label lbWert;
        private CheckBox cbLeistungChange;
        private CheckBox cbAdressChange;
        private Label label2;
        private TextBox tbTarifFilternr;
        private ToolTip toolTip1;
        private CheckBox cbLieferschein;
        private CheckBox cbBarinkasso;
        private ListBox lbDeviceInfo;
        private CheckBox cbPlanleistung;

        /// <summary>
        /// Leaves dmSettings null, so FormDeviceSettings_Shown closes the form right after it
        /// appears.
        /// </summary>
        public FormDeviceSettings()
        {
            this.InitializeComponent();
        }

        public FormDeviceSettings(ControllerBase contr) : base(contr)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because LoadDeviceSettings writes into lbDeviceInfo
            // and the form's Text.
            this.dmSettings = this.LoadDeviceSettings(this.Ctrl.ExchangeObject as string);
            if (this.dmSettings?.Settings != null)
            {
                this.LoadFields();
                return;
            }
            // The form is still constructed after this message; it is closed later in
            // FormDeviceSettings_Shown.
            contr.DisplayMessage("Das Gerät hat noch keine Einstellungen gesendet.\nStarten Sie die App am Gerät neu, damit die Einstellungen gesendet werden", "Keine Einstellungen", UnitTypeDefs.MessageTyp.Error);
        }

        /// <summary>
        /// Setting tbFotoQualitaet.Value raises ValueChanged, which updates lbWert; a TrackBar
        /// throws ArgumentOutOfRangeException when BildQualitaet lies outside its 0 to 100 range.
        /// </summary>
        private void LoadFields()
        {
            this.cbPreiseBrutto.Checked = this.dmSettings.Settings.PreiseBrutto;
            this.cbPreisEdit.Checked = this.dmSettings.Settings.EditPreise;
            this.cbPreisShow.Checked = this.dmSettings.Settings.ShowPreise;
            this.cbLieferschein.Checked = this.dmSettings.Settings.NurLieferscheine;
            this.cbBarinkasso.Checked = this.dmSettings.Settings.Barinkasso;
            this.cbAdressChange.Checked = this.dmSettings.Settings.EditAdresse;
            this.cbLeistungChange.Checked = this.dmSettings.Settings.EditLeistung;
            this.cbPlanleistung.Checked = this.dmSettings.Settings.HidePlanleistung;
            this.tbFotoQualitaet.Value = this.dmSettings.Settings.BildQualitaet;
            this.tbTarifFilternr.Text = this.dmSettings.Settings.FilterNrTarife;
        }

        /// <summary>
        /// Mirrors LoadFields and then persists through SaveSettings; any exception here reaches
        /// btnOk_Click, which shows its message and keeps the form open.
        /// </summary>
        private void SaveFields()
        {
            this.dmSettings.Settings.PreiseBrutto = this.cbPreiseBrutto.Checked;
            this.dmSettings.Settings.EditPreise = this.cbPreisEdit.Checked;
            this.dmSettings.Settings.ShowPreise = this.cbPreisShow.Checked;
            this.dmSettings.Settings.NurLieferscheine = this.cbLieferschein.Checked;
            this.dmSettings.Settings.Barinkasso = this.cbBarinkasso.Checked;
            this.dmSettings.Settings.BildQualitaet = this.tbFotoQualitaet.Value;
            this.dmSettings.Settings.EditAdresse = this.cbAdressChange.Checked;
            this.dmSettings.Settings.EditLeistung = this.cbLeistungChange.Checked;
            this.dmSettings.Settings.HidePlanleistung = this.cbPlanleistung.Checked;
            this.dmSettings.Settings.FilterNrTarife = this.tbTarifFilternr.Text;
            this.dmSettings.SaveSettings();
        }

        /// <summary>
        /// Returns null for a null or empty name or a controller that is not a DbController, and
        /// the empty catch turns any exception into null as well. The info list is filled only when
        /// a matching Anwender record with DeviceInformation exists, but a settings module is
        /// created for every non-empty name once the controller type matches.
        /// </summary>
        private DataModulDeviceSettings LoadDeviceSettings(string deviceName)
        {
            try
            {
                if (!string.IsNullOrEmpty(deviceName))
                {
                    if (!(this.Ctrl is DbController controller))
                    {
                        return null;
                    }
                    // Takes the first record whose Name equals deviceName exactly; later records
                    // with the same name are ignored.
                    var anwenderRecord = controller.DevInfo.DbLoader.Anwender.FirstOrDefault(p => p.Name == deviceName);
                    if (anwenderRecord != null)
                    {
                        this.lbDeviceInfo.Items.Clear();
                        if (anwenderRecord.DeviceInformation != null)
                        {
                            this.lbDeviceInfo.Items.Add(anwenderRecord.DeviceInformation.DeviceName);
                            this.lbDeviceInfo.Items.Add(anwenderRecord.DeviceInformation.DeviceId);
                            this.lbDeviceInfo.Items.Add("Programmversion=" + anwenderRecord.DeviceInformation.ProgrammVersion);
                            this.lbDeviceInfo.Items.Add("DBVersion=" + anwenderRecord.DeviceInformation.DbVersion);
                        }
                    }
                    this.Text = "Geräteeinstellungen " + deviceName;
                    return new DataModulDeviceSettings(controller, deviceName);
                }
            }
            catch { }
            return null;
        }

        #region Events Trigger

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveFields();
            }
            catch (Exception ex)
            {
                this.Ctrl.DisplayMessage(ex.Message, "Fehler", UnitTypeDefs.MessageTyp.Error);
                return;
            }
            this.Close();
        }

        private void FormDeviceSettings_Shown(object sender, EventArgs e)
        {
            if (this.dmSettings?.Settings == null)
            {
                this.Close();
            }
        }

        private void tbFotoQualitaet_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the numeric label beside the slider in step with its position.
            this.lbWert.Text = this.tbFotoQualitaet.Value.ToString();
        }

        /// <summary>
        /// Keeps only comma-separated parts that int.TryParse accepts and joins them again with
        /// commas. Example: "12, 7,x,,3" splits into "12", " 7", "x", "", "3"; " 7" parses because
        /// surrounding whitespace is allowed and is kept as written, "x" and "" are dropped, giving
        /// "12, 7,3". The event is never cancelled, so focus always moves on.
        /// </summary>
        private void tbTarifFilternr_Validating(object sender, CancelEventArgs e)
        {
            var parts = this.tbTarifFilternr.Text.Split(new char[] { ',' });
            var newString = "";
            foreach (var part in parts)
            {
                if (int.TryParse(part, out var val))
                {
                    // A comma is prefixed only once newString already holds a part, so the result
                    // never starts with a comma.
                    newString += string.IsNullOrEmpty(newString) ? part : "," + part;
                }
            }
            this.tbTarifFilternr.Text = newString;
        }
        #endregion

        #region Windows Form Designer generated code


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbTarifFilternr = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbWert = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbFotoQualitaet = new System.Windows.Forms.TrackBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbPlanleistung = new System.Windows.Forms.CheckBox();
            this.cbBarinkasso = new System.Windows.Forms.CheckBox();
            this.cbLieferschein = new System.Windows.Forms.CheckBox();
            this.cbLeistungChange = new System.Windows.Forms.CheckBox();
            this.cbAdressChange = new System.Windows.Forms.CheckBox();
            this.cbPreisEdit = new System.Windows.Forms.CheckBox();
            this.cbPreisShow = new System.Windows.Forms.CheckBox();
            this.cbPreiseBrutto = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.lbDeviceInfo = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.tbFotoQualitaet)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbTarifFilternr
            // 
            this.tbTarifFilternr.Location = new System.Drawing.Point(19, 124);
            this.tbTarifFilternr.Name = "tbTarifFilternr";
            this.tbTarifFilternr.Size = new System.Drawing.Size(267, 20);
            this.tbTarifFilternr.TabIndex = 24;
            this.toolTip1.SetToolTip(this.tbTarifFilternr, "Filternummern mit Komma getrennt eingeben");
            this.tbTarifFilternr.Validating += new System.ComponentModel.CancelEventHandler(this.tbTarifFilternr_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(184, 13);
            this.label2.TabIndex = 23;
            this.label2.Text = "Freigeschaltete Tarife (nach FilternNr)";
            // 
            // lbWert
            // 
            this.lbWert.AutoSize = true;
            this.lbWert.Location = new System.Drawing.Point(224, 32);
            this.lbWert.Name = "lbWert";
            this.lbWert.Size = new System.Drawing.Size(0, 13);
            this.lbWert.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Fotoqualität";
            // 
            // tbFotoQualitaet
            // 
            this.tbFotoQualitaet.Location = new System.Drawing.Point(11, 55);
            this.tbFotoQualitaet.Maximum = 100;
            this.tbFotoQualitaet.Name = "tbFotoQualitaet";
            this.tbFotoQualitaet.Size = new System.Drawing.Size(275, 45);
            this.tbFotoQualitaet.TabIndex = 20;
            this.tbFotoQualitaet.Value = 80;
            this.tbFotoQualitaet.ValueChanged += new System.EventHandler(this.tbFotoQualitaet_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbPlanleistung);
            this.groupBox1.Controls.Add(this.cbBarinkasso);
            this.groupBox1.Controls.Add(this.cbLieferschein);
            this.groupBox1.Controls.Add(this.cbLeistungChange);
            this.groupBox1.Controls.Add(this.cbAdressChange);
            this.groupBox1.Controls.Add(this.cbPreisEdit);
            this.groupBox1.Controls.Add(this.cbPreisShow);
            this.groupBox1.Location = new System.Drawing.Point(19, 150);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 216);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Berechtigungen ";
            // 
            // cbPlanleistung
            // 
            this.cbPlanleistung.AutoSize = true;
            this.cbPlanleistung.Location = new System.Drawing.Point(6, 172);
            this.cbPlanleistung.Name = "cbPlanleistung";
            this.cbPlanleistung.Size = new System.Drawing.Size(207, 17);
            this.cbPlanleistung.TabIndex = 24;
            this.cbPlanleistung.Text = "Planleistungen verbergen (Folgejahre!)";
            this.cbPlanleistung.UseVisualStyleBackColor = true;
            // 
            // cbBarinkasso
            // 
            this.cbBarinkasso.AutoSize = true;
            this.cbBarinkasso.Location = new System.Drawing.Point(7, 19);
            this.cbBarinkasso.Name = "cbBarinkasso";
            this.cbBarinkasso.Size = new System.Drawing.Size(240, 17);
            this.cbBarinkasso.TabIndex = 23;
            this.cbBarinkasso.Text = "Barinkasso ohne Registrierkassa ermöglichen";
            this.cbBarinkasso.UseVisualStyleBackColor = true;
            // 
            // cbLieferschein
            // 
            this.cbLieferschein.AutoSize = true;
            this.cbLieferschein.Location = new System.Drawing.Point(7, 95);
            this.cbLieferschein.Name = "cbLieferschein";
            this.cbLieferschein.Size = new System.Drawing.Size(210, 17);
            this.cbLieferschein.TabIndex = 22;
            this.cbLieferschein.Text = "Nur Lieferscheinpositionen ohne Preise";
            this.cbLieferschein.UseVisualStyleBackColor = true;
            // 
            // cbLeistungChange
            // 
            this.cbLeistungChange.AutoSize = true;
            this.cbLeistungChange.Location = new System.Drawing.Point(6, 149);
            this.cbLeistungChange.Name = "cbLeistungChange";
            this.cbLeistungChange.Size = new System.Drawing.Size(172, 17);
            this.cbLeistungChange.TabIndex = 21;
            this.cbLeistungChange.Text = "Leistungsänderungen zulassen";
            this.cbLeistungChange.UseVisualStyleBackColor = true;
            // 
            // cbAdressChange
            // 
            this.cbAdressChange.AutoSize = true;
            this.cbAdressChange.Location = new System.Drawing.Point(6, 126);
            this.cbAdressChange.Name = "cbAdressChange";
            this.cbAdressChange.Size = new System.Drawing.Size(159, 17);
            this.cbAdressChange.TabIndex = 20;
            this.cbAdressChange.Text = "Adressänderungen zulassen";
            this.cbAdressChange.UseVisualStyleBackColor = true;
            // 
            // cbPreisEdit
            // 
            this.cbPreisEdit.AutoSize = true;
            this.cbPreisEdit.Location = new System.Drawing.Point(7, 72);
            this.cbPreisEdit.Name = "cbPreisEdit";
            this.cbPreisEdit.Size = new System.Drawing.Size(108, 17);
            this.cbPreisEdit.TabIndex = 19;
            this.cbPreisEdit.Text = "Preise bearbeiten";
            this.cbPreisEdit.UseVisualStyleBackColor = true;
            // 
            // cbPreisShow
            // 
            this.cbPreisShow.AutoSize = true;
            this.cbPreisShow.Location = new System.Drawing.Point(7, 49);
            this.cbPreisShow.Name = "cbPreisShow";
            this.cbPreisShow.Size = new System.Drawing.Size(101, 17);
            this.cbPreisShow.TabIndex = 18;
            this.cbPreisShow.Text = "Preise anzeigen";
            this.cbPreisShow.UseVisualStyleBackColor = true;
            // 
            // cbPreiseBrutto
            // 
            this.cbPreiseBrutto.AutoSize = true;
            this.cbPreiseBrutto.Location = new System.Drawing.Point(19, 12);
            this.cbPreiseBrutto.Name = "cbPreiseBrutto";
            this.cbPreiseBrutto.Size = new System.Drawing.Size(85, 17);
            this.cbPreiseBrutto.TabIndex = 16;
            this.cbPreiseBrutto.Text = "Preise brutto";
            this.cbPreiseBrutto.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(209, 458);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lbDeviceInfo
            // 
            this.lbDeviceInfo.BackColor = System.Drawing.SystemColors.Info;
            this.lbDeviceInfo.Enabled = false;
            this.lbDeviceInfo.FormattingEnabled = true;
            this.lbDeviceInfo.Location = new System.Drawing.Point(19, 386);
            this.lbDeviceInfo.Name = "lbDeviceInfo";
            this.lbDeviceInfo.Size = new System.Drawing.Size(181, 95);
            this.lbDeviceInfo.TabIndex = 25;
            // 
            // FormDeviceSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(296, 493);
            this.Controls.Add(this.lbDeviceInfo);
            this.Controls.Add(this.tbTarifFilternr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbWert);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFotoQualitaet);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbPreiseBrutto);
            this.Controls.Add(this.btnOk);
            this.Name = "FormDeviceSettings";
            this.Text = "Gerätespezifische Einstellungen";
            this.Shown += new System.EventHandler(this.FormDeviceSettings_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.tbFotoQualitaet)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Disposes the components container, which owns toolTip1, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
