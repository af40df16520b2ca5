/*
 * Lists the PDF and FRM templates held by a PdfFrmModel in a list box and passes the user's choice
 * to other views through the controller. RefreshView binds the list box to the model's
 * PdfVorlagen. It runs on Load, on every Activated event after the model reloads its lists, and
 * when the controller reports ReferenceFilesChanged, which is marshalled onto the UI thread.
 * Selecting an entry or typing a name sets the buttons' state. The Edit button either creates a
 * new FRM file from the typed name or opens the selected file. Save-as, user-config export, FRM
 * list creation and data import hand the selected FileInfo to the model.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MHSingleton;
using PDF.Parser;
using PDF.ViewModel;
using SharedViews;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;
using MeldaVex.PlattformExtensions;
using static System.String;

namespace PDF.View
{
    public class FormFileManager : FormBase
    {
        /// <summary>
        /// The base class's ViewModel cast with as, so it is null when the view model is another
        /// type.
        /// </summary>
        private readonly PdfFrmModel pdfFrmModel;

        /// <summary>
        /// The Cancel button of the import progress dialog cancels this source.
        /// </summary>
        private CancellationTokenSource cts = new CancellationTokenSource();
        private WinProgressDialog pd;

        private IContainer components;
        private ImageList imageList;
        private Panel paButtons;
        private TextBox tbFrmFile;
        private Button btnSaveAs;
        private Button btnFrmList;
        private Button btnCreateFrmFromPdf;
        private Button btnEdit;
        private ListBox lbFiles;
        private Label lbVersion;
        private Label label1;
        private SaveFileDialog saveFileDlg;
        private ToolTip toolTip1;
        private Button btnUserConfig;
        private SaveFileDialog saveConfigDialog;

        /// <summary>
        /// Matches Refresh's signature so the change notification can be passed to Control.Invoke.
        /// </summary>
        private delegate void HandleRefreshLists(object sender, object message);

        protected override int GetViewId()
        {
            return (int)e_FormViewIds.PdfFileManager;
        }

        public FormFileManager(ControllerBase controller)
            : base(controller)
        {
            InitializeComponent();
            pdfFrmModel = ViewModel as PdfFrmModel;
            // Set after InitializeComponent, because that is where lbVersion is created.
            lbVersion.Text = "3.3.5";
        }

        protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
        {
            // Only on the UI thread: 710-714 arrive on a pool thread, where Mono's DoEvents takes
            // the UI thread's X events and hangs it (Windows pumps that thread's empty queue).
            if (!InvokeRequired) Application.DoEvents();

            // Invoke blocks the calling thread until Refresh has rebound the list on the UI
            // thread.
            if (e.ChangeId == (int) ViewmodelEventIds.ReferenceFilesChanged)
            {
                HandleRefreshLists handleRefreshLists = Refresh;
                Invoke(handleRefreshLists, sender, e.Parameter);
            }
            else if (e.ChangeId == -1)
            {
                MHWinExtensions.ShowMessage("Speichern nicht möglich!", "Fehler", MessageTyp.Error);
            }
            else
            {
                base.ControllerOnNotifyChange(sender, e);
            }
        }

        private void Refresh(object sender, object message)
        {
            RefreshView();
        }

        protected override void RefreshView()
        {
            // Mono's list box refuses a data source while nothing may be selected.
            lbFiles.SelectionMode = SelectionMode.One;
            // Rebinding can change the selection, which runs LbPdfSelectedIndexChanged and updates
            // the buttons.
            lbFiles.DataSource = pdfFrmModel.PdfVorlagen;
        }

        private void FormPdfManagerLoad(object sender, EventArgs e)
        {
            RefreshView();
        }

        /// <summary>
        /// With no list selection and a typed name, a new FRM file is created. Otherwise the
        /// selected file's fields are loaded and the extension picks the target view: .FRM goes to
        /// PdfFileManager2 as a Form, and .PDF goes to PdfSpreadsheetForm as a Pdf. Any other
        /// extension opens no view.
        /// </summary>
        private void BtnEditClick(object sender, EventArgs e)
        {
            try
            {
                if (lbFiles.SelectedItem == null && !IsNullOrEmpty(tbFrmFile.Text))
                {
                    try
                    {
                        var frmName = tbFrmFile.Text;
                        // The suffix is only added when it is missing, ignoring case: "Antrag"
                        // becomes "Antrag.frm", while "Antrag.FRM" is kept as typed.
                        if (!frmName.EndsWith(".frm", StringComparison.InvariantCultureIgnoreCase))
                            frmName += ".frm";
                        pdfFrmModel.FromPdf = false;
                        pdfFrmModel.CreateNewFile(frmName);
                        Ctrl.HandleAction((int)ViewmodelEventIds.Index_PdfFileManager2_EditFormularFile, (int)e_FormViewIds.PdfFileManager2);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return;
                }

                pdfFrmModel.LoadFieldsForConfigCreation(lbFiles.SelectedItem as FileInfo);

                var extension = (lbFiles.SelectedItem as FileInfo)?.Extension;
                if (extension != null && extension.ToUpper() == ".FRM")
                {
                    Ctrl.ExchangeObject = Doctype.Form;
                    pdfFrmModel.FromPdf = false;
                    Ctrl.HandleAction((int)ViewmodelEventIds.Index_PdfFileManager2_EditFormularFile, (int)e_FormViewIds.PdfFileManager2);
                }
                else if (extension != null && extension.ToUpper() == ".PDF")
                {
                    Ctrl.ExchangeObject = Doctype.Pdf;
                    Ctrl.HandleAction((int)ViewmodelEventIds.Index_PdfFileManager2_EditFormularFile, (int)e_FormViewIds.PdfSpreadsheetForm);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnCreateFrmFromPdf_Click(object sender, EventArgs e)
        {
            // For a selected "Antrag.pdf" this yields "ANTRAG.FRM", which is compared with the
            // upper-cased names of the existing form configs. The button is only enabled when a
            // PDF entry is selected.
            var frmName = System.IO.Path.ChangeExtension((lbFiles.SelectedItem as FileInfo)?.Name, ".FRM").ToUpper();
            var existing = pdfFrmModel.FormularConfigs.FirstOrDefault(x => x.Name.ToUpper().Equals(frmName));
            if (existing != null)
            {
                // Captured now, because the dialog is shown modeless and the list selection can
                // change before a button is pressed.
                var file = lbFiles.SelectedItem as FileInfo;
                WinProgressDialog dlg = new WinProgressDialog("Bestehende Datei",
                    "Es gibt bereits eine FRM Datei mit diesem Namen. Wollen Sie diese überschreiben?",
                    "Ja", "Nein")
                {
                    StartPosition = FormStartPosition.CenterScreen,
                    FinishBtn = {Visible = true}
                };
                dlg.FinishBtn.Click += (sender2, e2) =>
                {
                    dlg.Close();
                    // Confirming builds the form from the PDF again under the existing name.
                    OpenForm(file, false);
                };
                dlg.CancelBtn.Click += (sender2, e2) =>
                {
                    dlg.Close();
                    // Declining puts the selection back on the file the question was about.
                    lbFiles.SelectedItem = file;
                };
                dlg.Show();
            }

            else
            {
                OpenForm(lbFiles.SelectedItem as FileInfo, false);
            }
        }

        /// <summary>
        /// formExists chooses between opening an existing FRM and building one from a PDF. Both
        /// callers here pass false. Navigation only happens when opening succeeds, and errors are
        /// shown instead of thrown.
        /// </summary>
        private void OpenForm(FileInfo fi, bool formExists)
        {
            try
            {
                if (formExists)
                    pdfFrmModel.OpenFrmForFormsCreation(fi);
                else
                    pdfFrmModel.OpenPdfForFormsCreation(fi);

                Ctrl.HandleAction((int)ViewmodelEventIds.Index_PdfFileManager2_EditFormularFile, (int)e_FormViewIds.PdfFileManager2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wired to Activated, so the model's lists are reloaded each time the form becomes active.
        /// </summary>
        private void FormPdfManager_GotFocus(object sender, EventArgs e)
        {
            pdfFrmModel.ReloadLists();
            RefreshView();
        }

        /// <summary>
        /// The progress dialog is shown without blocking while MoveData runs on a pool thread.
        /// MoveData reports through a ProgressHandler built from the token and the dialog's message
        /// label. Afterwards the Cancel button is swapped for Finish, and the text depends on
        /// whether the token was cancelled and whether the error logger holds errors. The method
        /// completes only when the dialog is closed.
        /// </summary>
        private async Task ImportPdfData(CancellationToken ct, FileInfo selected)
        {
            pd = new WinProgressDialog("Status", "Bereite Datenbankzugriff vor..", "Ok", "Abbrechen" )
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            pd.CancelBtn.Click += (sender, e) => { cts.Cancel(); };
            Task formTask = pd.ShowDialogAsync();

            await Task.Run(() => {
                ProgressHandler ph = new ProgressHandler(ct, pd.Message);
                pdfFrmModel.MoveData(selected, ph);
            }, ct);

            var errors = SingletonProvider<MhErrorLogger>.Instance.GetErrorsAsString();
            pd.CancelBtn.Visible = false;
            pd.FinishBtn.Visible = true;
            pd.FinishBtn.Click += (sender, e) => { pd.Close(); };
            if (ct.IsCancellationRequested)
            {
                pd.Message.Text = "Vorgang wurde abgebrochen.";
                pd.Text = "Abbbruch";
            }
            else if (IsNullOrEmpty(errors))
            {
                pd.Message.Text = "Daten wurden in die Datenbank übertragen.";
                pd.Text = "Erfolg";
            }
            else
            {
                pd.Message.Text = $"Daten wurden in die Datenbank übertragen.\n" +
                    $"Es gab folgende Fehler:\n{errors}";
                pd.Text = "Fehler";
            }
            await formTask;
        }

        private void LbPdfSelectedIndexChanged(object sender, EventArgs e)
        {
            // A PDF selection enables form creation and disables save-as; an FRM selection does
            // the reverse. With no selection, Edit stays enabled but is relabelled to create a new
            // file.
            if (lbFiles.SelectedIndex >= 0)
            {
                btnEdit.Enabled = true;
                btnEdit.Text = @"Bearbeiten";
                btnCreateFrmFromPdf.Enabled = ((FileInfo) lbFiles.SelectedItem).Extension.ToUpper().Contains("PDF");
                btnSaveAs.Enabled = !btnCreateFrmFromPdf.Enabled;
                btnUserConfig.Enabled = true;
            }
            else
            {
                btnEdit.Text = @"Erstellen";
                btnSaveAs.Enabled = false;
                btnCreateFrmFromPdf.Enabled = false;
                btnUserConfig.Enabled = false;
            }
        }

        private void LbPdfDoubleClick(object sender, EventArgs e)
        {
            btnEdit.PerformClick();
        }

        private void BtnFrmList_Click(object sender, EventArgs e)
        {
            pdfFrmModel.CreateFrmList();

        }

        private void tbFrmFile_TextChanged(object sender, EventArgs e)
        {
            // Contains is case-sensitive and matches anywhere in the name: "trag" finds
            // "Antrag.pdf" but "ant" does not. An empty text matches the first file.
            var file = pdfFrmModel.PdfVorlagen.FirstOrDefault(f => f.Name.Contains(tbFrmFile.Text));
            if (file != null)
            {
                lbFiles.SelectedItem = file;
                btnEdit.Text = @"Bearbeiten";
            }
            else
            {
                // Clearing the selection makes the Edit button take its create-new-file path with
                // the typed name.
                lbFiles.SelectedItem = null;
                btnEdit.Text = @"Erstellen";
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            var selected = lbFiles.SelectedItem as FileInfo;
            // Nothing is saved when the dialog is cancelled; the dialog only offers .frm files.
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
                pdfFrmModel.SaveAs(selected, saveFileDlg.FileName);
        }

        private void btnUserConfig_Click(object sender, EventArgs e)
        {
            var selected = lbFiles.SelectedItem as FileInfo;
            // The user config is written to the chosen .xml path for the selected file.
            if (saveConfigDialog.ShowDialog() == DialogResult.OK)
                pdfFrmModel.SaveUserConfig(selected, saveConfigDialog.FileName);
        }

        /// <summary>
        /// components owns the image list and tooltip created with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lbFiles starts with SelectionMode.None; RefreshView switches it to One before binding.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFileManager));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.paButtons = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.tbFrmFile = new System.Windows.Forms.TextBox();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnFrmList = new System.Windows.Forms.Button();
            this.btnCreateFrmFromPdf = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lbFiles = new System.Windows.Forms.ListBox();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnUserConfig = new System.Windows.Forms.Button();
            this.saveConfigDialog = new System.Windows.Forms.SaveFileDialog();
            this.paButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "objekt.bmp");
            this.imageList.Images.SetKeyName(1, "rauchfang.bmp");
            this.imageList.Images.SetKeyName(2, "feuerstätte.bmp");
            this.imageList.Images.SetKeyName(3, "emission.bmp");
            this.imageList.Images.SetKeyName(4, "mangel.bmp");
            this.imageList.Images.SetKeyName(5, "calendar.bmp");
            // 
            // paButtons
            // 
            this.paButtons.Controls.Add(this.btnUserConfig);
            this.paButtons.Controls.Add(this.label1);
            this.paButtons.Controls.Add(this.lbVersion);
            this.paButtons.Controls.Add(this.tbFrmFile);
            this.paButtons.Controls.Add(this.btnSaveAs);
            this.paButtons.Controls.Add(this.btnFrmList);
            this.paButtons.Controls.Add(this.btnCreateFrmFromPdf);
            this.paButtons.Controls.Add(this.btnEdit);
            this.paButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.paButtons.Location = new System.Drawing.Point(0, 0);
            this.paButtons.Name = "paButtons";
            this.paButtons.Size = new System.Drawing.Size(180, 531);
            this.paButtons.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Formularname:";
            // 
            // lbVersion
            // 
            this.lbVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(12, 508);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(50, 13);
            this.lbVersion.TabIndex = 21;
            this.lbVersion.Text = "lbVersion";
            // 
            // tbFrmFile
            // 
            this.tbFrmFile.Location = new System.Drawing.Point(12, 35);
            this.tbFrmFile.Name = "tbFrmFile";
            this.tbFrmFile.Size = new System.Drawing.Size(139, 20);
            this.tbFrmFile.TabIndex = 36;
            this.toolTip1.SetToolTip(this.tbFrmFile, "Name des Formulars hier eintippen. ");
            this.tbFrmFile.TextChanged += new System.EventHandler(this.tbFrmFile_TextChanged);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Enabled = false;
            this.btnSaveAs.Location = new System.Drawing.Point(12, 91);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(139, 24);
            this.btnSaveAs.TabIndex = 35;
            this.btnSaveAs.Text = "Speichern unter";
            this.toolTip1.SetToolTip(this.btnSaveAs, "Bestehendes Formular unter anderem Namen abspeichern");
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnFrmList
            // 
            this.btnFrmList.AutoSize = true;
            this.btnFrmList.Location = new System.Drawing.Point(12, 254);
            this.btnFrmList.Name = "btnFrmList";
            this.btnFrmList.Size = new System.Drawing.Size(139, 23);
            this.btnFrmList.TabIndex = 34;
            this.btnFrmList.Text = "Erstelle Formularliste";
            this.toolTip1.SetToolTip(this.btnFrmList, "Formularliste mit aktuellen Versionsnummern erstellen");
            this.btnFrmList.UseVisualStyleBackColor = true;
            this.btnFrmList.Click += new System.EventHandler(this.BtnFrmList_Click);
            // 
            // btnCreateFrmFromPdf
            // 
            this.btnCreateFrmFromPdf.AutoSize = true;
            this.btnCreateFrmFromPdf.Enabled = false;
            this.btnCreateFrmFromPdf.Location = new System.Drawing.Point(12, 201);
            this.btnCreateFrmFromPdf.Name = "btnCreateFrmFromPdf";
            this.btnCreateFrmFromPdf.Size = new System.Drawing.Size(139, 23);
            this.btnCreateFrmFromPdf.TabIndex = 33;
            this.btnCreateFrmFromPdf.Text = "Formular aus PDF";
            this.toolTip1.SetToolTip(this.btnCreateFrmFromPdf, "Aus der PDF-Datei ein Formular erzeugen");
            this.btnCreateFrmFromPdf.UseVisualStyleBackColor = true;
            this.btnCreateFrmFromPdf.Click += new System.EventHandler(this.btnCreateFrmFromPdf_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(12, 61);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(139, 24);
            this.btnEdit.TabIndex = 32;
            this.btnEdit.Text = "Bearbeiten";
            this.toolTip1.SetToolTip(this.btnEdit, "Bearbeiten oder Neuanlage des Formulars");
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.BtnEditClick);
            // 
            // lbFiles
            // 
            this.lbFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFiles.FormattingEnabled = true;
            this.lbFiles.Location = new System.Drawing.Point(180, 0);
            this.lbFiles.Name = "lbFiles";
            this.lbFiles.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lbFiles.Size = new System.Drawing.Size(249, 531);
            this.lbFiles.TabIndex = 20;
            this.toolTip1.SetToolTip(this.lbFiles, "Doppelklick zum Ändern des Formulars");
            this.lbFiles.SelectedIndexChanged += new System.EventHandler(this.LbPdfSelectedIndexChanged);
            this.lbFiles.DoubleClick += new System.EventHandler(this.LbPdfDoubleClick);
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.DefaultExt = "*.frm";
            this.saveFileDlg.Filter = "Formulardateien|*.frm";
            this.saveFileDlg.FilterIndex = 0;
            this.saveFileDlg.Title = "Abspeichern als";
            // 
            // btnUserConfig
            // 
            this.btnUserConfig.Location = new System.Drawing.Point(12, 121);
            this.btnUserConfig.Name = "btnUserConfig";
            this.btnUserConfig.Size = new System.Drawing.Size(139, 24);
            this.btnUserConfig.TabIndex = 37;
            this.btnUserConfig.Text = "User Config";
            this.toolTip1.SetToolTip(this.btnUserConfig, "Bestehendes Formular unter anderem Namen abspeichern");
            this.btnUserConfig.UseVisualStyleBackColor = true;
            this.btnUserConfig.Click += new System.EventHandler(this.btnUserConfig_Click);
            // 
            // saveConfigDialog
            // 
            this.saveConfigDialog.DefaultExt = "*.xml";
            this.saveConfigDialog.Filter = "UserConfig|*.xml";
            this.saveConfigDialog.FilterIndex = 0;
            this.saveConfigDialog.Title = "UserConfig";
            // 
            // FormFileManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(429, 531);
            this.Controls.Add(this.lbFiles);
            this.Controls.Add(this.paButtons);
            this.Name = "FormFileManager";
            this.Text = "PDF Manager";
            this.Activated += new System.EventHandler(this.FormPdfManager_GotFocus);
            this.Load += new System.EventHandler(this.FormPdfManagerLoad);
            this.paButtons.ResumeLayout(false);
            this.paButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
