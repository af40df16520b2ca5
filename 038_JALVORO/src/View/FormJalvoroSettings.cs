/*
 * Lets the user set two sync intervals with trackbars and saves them when the form closes.
 * LoadSettings fills tbAndroid with the mobile interval in minutes, where 0 means ten seconds, and
 * tbGoogle with a multiplier of that interval, where 0 means off. The two ValueChanged handlers
 * keep the field mobile in milliseconds and refresh both labels. Closing the form writes mobile
 * and the multiplier back, stores the settings and notifies the controller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SharedViews;

namespace JALVORO.View
{
    public class FormJalvoroSettings : FormBase
    {
        /// <summary>
        /// Android interval in milliseconds as it is saved: 10000 for trackbar value 0, otherwise
        /// minutes times 60000, so 5 gives 300000.
        /// </summary>
        private int mobile;

        private IContainer components;
        private Label label1;
        private TrackBar tbAndroid;
        private Label lbMobile;
        private Label lbGoogle;
        private TrackBar tbGoogle;
        private Label label3;

        /// <summary>
        /// Nur für den Designer
        /// </summary>
        public FormJalvoroSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="contr"></param>
        public FormJalvoroSettings(WNClassLibrary.ControllerBase contr) : base(contr)
        {
            InitializeComponent();

            // Must come after InitializeComponent, because LoadSettings writes to the trackbars it
            // creates.
            LoadSettings();
        }

        /// <summary>
        /// Lädt die aktuellen Einstellungen
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                var mobil = Ctrl.PlattformAdapter.Configuration.Settings.GetProperty("MobileTimeIntervall");
                // The stored value is in milliseconds and falls back to 180000 when missing, so
                // 180000 / 60000 puts the trackbar at 3; integer division drops seconds, so 10000
                // becomes 0, the ten-second position.
                mobile = (int?)mobil ?? 180000;
                tbAndroid.Value = mobile / 60000;
            }
            catch (Exception)
            {
                // Reached when the stored value is not an int, or when its minute count is outside
                // the trackbar range 0 to 120 and the Value setter throws.
                tbAndroid.Value = 10;
            }

            try
            {
                var google = Ctrl.PlattformAdapter.Configuration.Settings.GetProperty("GoogleTimeIntervall");
                // A missing value gives 0, shown as no Google sync; a value outside 0 to 60 throws
                // and ends in the catch.
                tbGoogle.Value = ((int?)google).GetValueOrDefault();
            }
            catch (Exception)
            {
                tbGoogle.Value = 10;
            }
        }

        /// <summary>
        /// Google sync changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbGoogle_ValueChanged(object sender, EventArgs e)
        {
            ChangeGoogleSync();
        }

        /// <summary>
        /// Anzeige Google sync immer dann, wenn sich der Android-Intervall ändert
        /// </summary>
        private void ChangeGoogleSync()
        {
            // Trackbar value 0 stands for ten seconds and is counted as 0.1 minutes here.
            double android = tbAndroid.Value == 0 ? 0.1 : tbAndroid.Value;
            // The Google interval is the multiplier times the Android interval: Android 5 and
            // Google 3 give 15 minutes, and Android 0 and Google 3 give 0.3 in the current
            // culture's number format.
            lbGoogle.Text = tbGoogle.Value == 0 ? "Keine Google-Synchronisation" : "Alle " + (tbGoogle.Value * android).ToString() + " Minuten";
        }

        /// <summary>
        /// Android value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbAndroid_ValueChanged(object sender, EventArgs e)
        {
            mobile = tbAndroid.Value == 0 ? 10 * 1000 : tbAndroid.Value * 60 * 1000;
            lbMobile.Text = mobile == 10000 ? "Alle 10 Sekunden" : "Alle " + tbAndroid.Value.ToString() + " Minuten";

            // The Google label depends on the Android interval, so it is refreshed here as well.
            ChangeGoogleSync();
        }

        /// <summary>
        /// Das Formular wird geschlossen, alle Änderungen speichern
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormJalvoroSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // mobile is saved in milliseconds, and the Google value as the raw multiplier from 0
            // to 60.
            Ctrl.PlattformAdapter.Configuration.Settings.SetProperty("MobileTimeIntervall", mobile);
            Ctrl.PlattformAdapter.Configuration.Settings.SetProperty("GoogleTimeIntervall", tbGoogle.Value);
            // Runs before the notification below, so the values are already stored when it is
            // sent.
            Ctrl.PlattformAdapter.Configuration.Settings.StoreSettings();

            //Termindienst Zeitintervall mitgeben
            Ctrl.InvokeNotifyChange(5001, null);
        }

        #region Vom Designer verwaltet

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null in this form.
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbAndroid = new System.Windows.Forms.TrackBar();
            this.lbMobile = new System.Windows.Forms.Label();
            this.lbGoogle = new System.Windows.Forms.Label();
            this.tbGoogle = new System.Windows.Forms.TrackBar();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tbAndroid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGoogle)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Synchronisation Mobile";
            // 
            // tbAndroid
            // 
            this.tbAndroid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAndroid.Location = new System.Drawing.Point(15, 25);
            this.tbAndroid.Maximum = 120;
            this.tbAndroid.Name = "tbAndroid";
            this.tbAndroid.Size = new System.Drawing.Size(345, 45);
            this.tbAndroid.TabIndex = 1;
            this.tbAndroid.TickFrequency = 2;
            this.tbAndroid.Value = 1;
            this.tbAndroid.ValueChanged += new System.EventHandler(this.tbAndroid_ValueChanged);
            // 
            // lbMobile
            // 
            this.lbMobile.AutoSize = true;
            this.lbMobile.Location = new System.Drawing.Point(191, 9);
            this.lbMobile.Name = "lbMobile";
            this.lbMobile.Size = new System.Drawing.Size(54, 13);
            this.lbMobile.TabIndex = 2;
            this.lbMobile.Text = "0 Minuten";
            this.lbMobile.UseWaitCursor = true;
            // 
            // lbGoogle
            // 
            this.lbGoogle.AutoSize = true;
            this.lbGoogle.Location = new System.Drawing.Point(191, 73);
            this.lbGoogle.Name = "lbGoogle";
            this.lbGoogle.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbGoogle.Size = new System.Drawing.Size(51, 13);
            this.lbGoogle.TabIndex = 5;
            this.lbGoogle.Text = "Jedesmal";
            this.lbGoogle.UseWaitCursor = true;
            // 
            // tbGoogle
            // 
            this.tbGoogle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGoogle.Location = new System.Drawing.Point(15, 89);
            this.tbGoogle.Maximum = 60;
            this.tbGoogle.Name = "tbGoogle";
            this.tbGoogle.Size = new System.Drawing.Size(345, 45);
            this.tbGoogle.TabIndex = 4;
            this.tbGoogle.TickFrequency = 5;
            this.tbGoogle.Value = 1;
            this.tbGoogle.ValueChanged += new System.EventHandler(this.tbGoogle_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Synchronisation Google Termine";
            // 
            // FormJalvoroSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(372, 161);
            this.Controls.Add(this.lbGoogle);
            this.Controls.Add(this.tbGoogle);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbMobile);
            this.Controls.Add(this.tbAndroid);
            this.Controls.Add(this.label1);
            this.Name = "FormJalvoroSettings";
            this.Text = "Einstellungen";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormJalvoroSettings_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.tbAndroid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGoogle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
