/*
 * Hosts a WinForms window that selects invoices by company, year, status and one range filter,
 * lists them with their per-object rows and attachments, and starts synchronization through the
 * controller's view model. LoadRechnungen writes the filter choices into the DataModuleEib view
 * model, and RefreshView rebinds the invoice grid to its Rechnungen list; selecting a row fills
 * the detail grid, the error text and the attachment list. A sync run is started on the view
 * model, which reports back through the controller's OnNotifyChange event: start and finish toggle
 * the buttons, status and error texts go to the owner-drawn message list, and the current invoice
 * gets highlighted. The controller constructor must run first so that Data exists before the form
 * is shown.
 */
using EIB.Engine;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WNClassLibrary;
using MeldaVex.PlattformExtensions;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using ValreVio;
using QuaneNo.Records.Rechnung.Interfaces;

namespace EIB.View
{
    public class FormEibSync : Form
    {
        /// <summary>
        /// Set to true after the first OnShown, so the automatic initial load happens at most once.
        /// </summary>
        private bool rechnungenLoaded;
        private readonly ControllerBase ctrl;
        /// <summary>
        /// Obtained from the controller by view id; Data is this same object cast to DataModuleEib,
        /// and null if the cast fails.
        /// </summary>
        private IViewModel viewModel;
        /// <summary>
        /// Stays null until the first RefreshView, so the constructor binds the grid to null at
        /// first.
        /// </summary>
        private BindingList<RecordRechnung> bsRechnungen;

        private IContainer components;
        private Panel paControls;
        private ToolTip toolTip1;
        private Panel panel1;
        private TextBox tbRechErr;
        private Panel paFilter;
        private Panel paStatus;
        private CheckBox cbStat4;
        private Button btnLoad;
        private CheckBox cbKunde;
        private CheckBox cbNachdatum;
        private Panel paDatum;
        private DateTimePicker edBisDatum;
        private DateTimePicker edVonDatum;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox cbFirma;
        private ListBox lbMessages;
        private DataGridView gridRechnung;
        private Panel paAction;
        private Label lbPos;
        private Label lbCount;
        private CheckBox cbSend;
        private Button btnCurrent;
        private Button btnSync;
        private Panel paKunde;
        private TextBox edBisObjekt;
        private Label label2;
        private TextBox edVonObjekt;
        private Label label1;
        private CheckBox cbStat3;
        private CheckBox cbStat2;
        private CheckBox cbStat1;
        private CheckBox cbZip;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem einstellungenToolStripMenuItem;
        private ToolStripMenuItem MENHelp;
        private CheckBox cbWithPdf;
        private ToolStripMenuItem MENVersion;
        private Label label6;
        private NumericUpDown edJahr;
        private Splitter splitter1;
        private Panel paRechDetail;
        private ListBox lbAttachments;
        private DataGridView gridObjekt;
        private DataGridViewTextBoxColumn meObjekt;
        private DataGridViewTextBoxColumn meName;
        private DataGridViewTextBoxColumn meAdresse;
        private DataGridViewTextBoxColumn mePlz;
        private DataGridViewTextBoxColumn meOrt;
        private DataGridViewTextBoxColumn meBetrag;
        private ToolStripMenuItem verknüpfteDateienToolStripMenuItem;
        private ToolStripMenuItem menAddAttachment;
        private ToolStripMenuItem menDeleteAttachment;
        private OpenFileDialog openFileDialog;
        private DataGridViewTextBoxColumn keObjekt;
        private DataGridViewTextBoxColumn keAnlNr;
        private DataGridViewTextBoxColumn keName;
        private DataGridViewTextBoxColumn keAdresse;
        private DataGridViewTextBoxColumn kePlz;
        private DataGridViewTextBoxColumn keOrt;
        private DataGridViewTextBoxColumn keBrennstoff;
        private DataGridViewTextBoxColumn keKessel;
        private CheckBox cbRechnr;
        private Panel paRechnr;
        private Label label7;
        private Label label8;
        private MaskedTextBox tbBisRech;
        private MaskedTextBox tbVonRech;

        protected ControllerBase Ctrl => ctrl;
        protected IViewModel ViewModel => viewModel;
        // ReSharper disable once InconsistentNaming
        private DataModuleEib Data => viewModel as DataModuleEib;

        /// <summary>
        /// Selects which view model the controller hands out in InitializeViewModel; derived forms
        /// override it to bind to a different view model.
        /// </summary>
        protected virtual int GetViewId()
        {
            return 0;
        }

        /// <summary>
        /// Builds only the controls: ctrl and viewModel stay null, so Data is null and any handler
        /// that reads it needs the controller constructor instead.
        /// </summary>
        public FormEibSync()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: InitializeViewModel must run before the Land and Jahr reads below,
        /// because Data is null until then.
        /// </summary>
        public FormEibSync(ControllerBase controller)
        {
            InitializeComponent();

            gridRechnung.AutoGenerateColumns = false;
            gridObjekt.AutoGenerateColumns = false;

            ctrl = controller;
            controller.OnNotifyChange += ControllerOnNotifyChange;
            MENVersion.Text = MHWinFormExtensions.GetAssemblyVersion();
            gridRechnung.DataSource = bsRechnungen;

            InitializeViewModel();
            // cbSend and cbZip sit at the same spot in the action panel, so Land decides which one
            // is shown and checked: Land 0 shows the zip option, any other value shows immediate
            // sending.
            cbSend.Visible = Data.Land != 0;
            cbSend.Checked = Data.Land != 0;
            cbZip.Visible = Data.Land == 0;
            cbZip.Checked = Data.Land == 0;

            edJahr.Value = Data.Jahr;

        }


        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pushes the designer default of cbWithPdf (checked) into the view model, because the
            // Click handler only fires when the user toggles the box.
            ClickAttachmentRequired(cbWithPdf, e);
            // If no companies exist, LoadFirmen shows an error and the initial load is skipped,
            // but the flag is still set below.
            if (LoadFirmen() && !rechnungenLoaded)
            {
                LoadRechnungen();
            }
            rechnungenLoaded = true;
        }

        private bool LoadFirmen()
        {
            // An empty company list leaves cbFirma empty; LoadRechnungen then refuses to load
            // because cbFirma.Text is empty.
            if (Data.GetFirmenliste.Count == 0)
            {
                MessageBox.Show(this, Properties.Resources.ERR_01, @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            foreach (var firma in Data.GetFirmenliste)
            {
                cbFirma.Items.Add(firma.ToString());
            }
            // Selects the first company; its ToString text is later parsed as a short in
            // LoadRechnungen, so a non-numeric text ends in the generic load error.
            cbFirma.SelectedIndex = 0;
            return true;
        }

        private void InitializeViewModel()
        {
            viewModel = ctrl.GetViewModel(GetViewId());
        }

        protected virtual void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
        {
            // Lets pending UI messages run before handling the notification, so the message list
            // and grid repaint while a sync is in progress.
            Application.DoEvents();
            switch (e.ChangeId)
            {
                // neue Daten in ViewModel
                case DataModuleEib.NotifyViewModel:
                    // NotifyViewModel can come for other view models on the same controller. Only
                    // our own triggers a rebind.
                    if (e.Parameter != ViewModel) return;
                    RefreshView();
                    break;
                case DataModuleEib.NotifyStatus:
                // The negated NotifyStatus id is handled the same way as the positive one.
                case -DataModuleEib.NotifyStatus:
                    DisplayStatusMessage(e.Parameter);
                    break;
                case DataModuleEib.NotifyStart:
                    SwitchRunningState(true);
                    break;
                case DataModuleEib.NotifyFinish:
                    SwitchRunningState(false);
                    break;
                case DataModuleEib.NotifyRechnung:
                    ShowCurrentRecord(e.Parameter as IRechnung);
                    break;
                case DataModuleEib.NotifyError:
                    // Errors are always listed in red, using the parameter's ToString text.
                    MyListBoxItem item = new MyListBoxItem(Color.Red, e.Parameter.ToString());
                    lbMessages.Items.Add(item);
                    break;
            }
        }

        /// <summary>
        /// Matches rows by reference on DataBoundItem, so the parameter must be the same object as
        /// in the bound list. For row index 12 the grid scrolls so that row 7 is on top, which
        /// leaves the match five rows down; rows 0 to 5 need no scroll.
        /// </summary>
        private void ShowCurrentRecord(IRechnung rechnung)
        {
            gridRechnung.ClearSelection();
            foreach (DataGridViewRow row in gridRechnung.Rows)
            {
                if (row.DataBoundItem == rechnung)
                {
                    row.Selected = true;
                    if (row.Index > 5)
                        gridRechnung.FirstDisplayedScrollingRowIndex = row.Index - 5;
                    break;
                }
            }
        }

        /// <summary>
        /// The caption of btnSync is the run state: BtnSyncClick treats the text "Abbruch" as a
        /// request to stop, so both strings must stay in step with that check.
        /// </summary>
        private void SwitchRunningState(bool isRunning)
        {
            btnLoad.Enabled = !isRunning;
            btnCurrent.Enabled = !isRunning;
            btnSync.Text = isRunning ? @"Abbruch" : @"Alle";
            btnSync.Enabled = true;
        }

        /// <summary>
        /// Plain objects become one black line. For an EibSyncState, MessId above 0 gives a black
        /// line and 0 or below a red one; a negative MessId adds a second red line holding Details
        /// if that is set, otherwise Message.
        /// </summary>
        private void DisplayStatusMessage(object param)
        {
            if (!(param is EibSyncState state))
            {
                MyListBoxItem item = new MyListBoxItem(Color.Black, param.ToString());
                lbMessages.Items.Add(item);
                return;
            }

            string messPrefix = "";
            MyListBoxItem newItem = new MyListBoxItem(state.MessId > 0 ? Color.Black : Color.Red, messPrefix + state.Message);
            lbMessages.Items.Add(newItem);
            if (state.MessId < 0)
            {
                if (!string.IsNullOrEmpty(state.Message))
                    newItem = new MyListBoxItem(Color.Red, messPrefix + state.Message);
                if (!string.IsNullOrEmpty(state.Details))
                    newItem = new MyListBoxItem(Color.Red, messPrefix + state.Details);
                lbMessages.Items.Add(newItem);
            }

            // Scrolls so the newest line is visible: with a height of 117 and an item height of
            // 13, 9 lines fit, so 20 items give a TopIndex of 12, and Math.Max keeps short lists
            // at 0.
            int visibleItems = lbMessages.ClientSize.Height / lbMessages.ItemHeight;
            lbMessages.TopIndex = Math.Max(lbMessages.Items.Count - visibleItems + 1, 0);
            lbMessages.Refresh();

        }

        /// <summary>
        /// Both grids are detached before the new BindingList is bound, so the detail grid does not
        /// keep showing rows of an invoice from the old list.
        /// </summary>
        protected virtual void RefreshView()
        {
            gridRechnung.DataSource = null;
            gridObjekt.DataSource = null;
            bsRechnungen = new BindingList<RecordRechnung>(Data.Rechnungen);
            gridRechnung.DataSource = bsRechnungen;
            lbCount.Text = $@"Ges: {Data.Rechnungen.Count}";
        }

        private void BtnLoadClick(object sender, EventArgs e)
        {
            LoadRechnungen();
        }

        /// <summary>
        /// Only one range filter takes effect: date first, then customer, then invoice number.
        /// CbGedrucktClick keeps the three boxes exclusive, and with none checked no range is set.
        /// </summary>
        private void LoadRechnungen()
        {
            if (string.IsNullOrEmpty(cbFirma.Text))
            {
                MessageBox.Show(this, @"Firma konnte nicht geladen werden! - Bitte führen sie ein Update von Beldadex durch!", @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                gridRechnung.DataSource = null;
                gridObjekt.DataSource = null;

                // Status codes come from the boxes: cbStat1 adds 0, cbStat2 adds both 1 and 2,
                // cbStat3 adds 3 and cbStat4 adds 4, matching the colors in
                // gridRechnung_CellFormatting.
                Data.LoadEibStatus.Clear();
                if (cbStat1.Checked) Data.LoadEibStatus.Add(0);
                if (cbStat2.Checked) Data.LoadEibStatus.Add(1);
                if (cbStat2.Checked) Data.LoadEibStatus.Add(2);
                if (cbStat3.Checked) Data.LoadEibStatus.Add(3);
                if (cbStat4.Checked) Data.LoadEibStatus.Add(4);

                Data.Clear();
                if (cbNachdatum.Checked)
                {
                    Data.VonDatum = edVonDatum.Value.Date;
                    Data.BisDatum = edBisDatum.Value.Date;
                }
                else if (cbKunde.Checked)
                {
                    Data.VonKunde = edVonObjekt.Text;
                    Data.BisKunde = edBisObjekt.Text;
                }
                else if (cbRechnr.Checked)
                {
                    // The "#####" mask allows up to five digits, so int.Parse cannot overflow, but
                    // an empty field throws and ends up in the catch below.
                    Data.VonRechNr = int.Parse(tbVonRech.Text);
                    Data.BisRechNr = int.Parse(tbBisRech.Text);
                }
                Data.Firma = short.Parse(cbFirma.Text);
                // edJahr is limited to 2010–2099, so the conversion to short always fits.
                Data.Jahr = Convert.ToInt16(edJahr.Value);

                // Rebinds to whatever Data.Rechnungen holds after the settings above; any
                // exception on the way only shows a generic message box.
                RefreshView();
            }
            catch (Exception)
            {
                MessageBox.Show(@"Fehler beim Laden der zu übertragenden Datensätze!");
            }
            // Runs after both the normal path and the catch, so the wait cursor is always reset.
            Cursor.Current = Cursors.Default;
        }

        private void GridRechnungSelectionChanged(object sender, EventArgs e)
        {
            RefreshDisplay();
        }

        /// <summary>
        /// Called on selection change and after attachment edits. The attachment list is always
        /// cleared, but with no current row the detail grid and error text keep their earlier
        /// content.
        /// </summary>
        private void RefreshDisplay()
        {
            var rechnung = gridRechnung?.CurrentRow?.DataBoundItem as RecordRechnung;
            lbAttachments.Items.Clear();
            if (rechnung != null)
            {
                lbPos.Text = @"Pos: " + (gridRechnung.CurrentRow.Index + 1);
                gridObjekt.DataSource = null;
                gridObjekt.DataSource = rechnung.Objektabrechnung;
                tbRechErr.Text = rechnung.Eibmessage;
                if (rechnung.AdditionalAttachments != null)
                {
                    foreach (var fileInfo in rechnung.AdditionalAttachments)
                    {
                        // Only the file name is listed, and menDeleteAttachment_Click passes this
                        // same name string back to the record.
                        lbAttachments.Items.Add(fileInfo.Name);
                    }
                }
            }
        }
        private void BtnSyncClick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                lbMessages.Items.Clear();
                // Options are copied before the cancel check, so they are written even when the
                // click only stops a run.
                Data.SendImmediately = cbSend.Checked;
                Data.StoreToZip = cbZip.Checked;
                Data.AttachmentRequired = cbWithPdf.Checked;
                if (btnSync.Text.Equals(@"Abbruch"))
                {
                    // Stays disabled until notification NotifyFinish calls SwitchRunningState(false),
                    // which re-enables it.
                    btnSync.Enabled = false;
                    Data.StopSync();
                    return;
                }
                Data.SyncToEib();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Needed because lbMessages is OwnerDrawFixed; items that are not MyListBoxItem are not
        /// drawn, and Index is -1 when there is nothing to paint.
        /// </summary>
        private void LbMessagesDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            var item = lbMessages.Items[e.Index] as MyListBoxItem;
            if (item != null)
            {
                // Draw the background of the ListBox control for each item.
                e.DrawBackground();
                // Draw the current item text based on the current Font and the custom brush settings.
                var g = e.Graphics;
                // The white fill paints over the background drawn just before, so selected lines
                // look the same as the others.
                g.FillRectangle(new SolidBrush(Color.White), e.Bounds);
                g.DrawString(item.Message, e.Font, new SolidBrush(item.ItemColor), new PointF(e.Bounds.X, e.Bounds.Y));
                // Draw the focus rectangle.
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Syncs only the invoice in the current row; no row means nothing is sent.
        /// </summary>
        private void BtnSyncSingle(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Data.SendImmediately = cbSend.Checked;
                Data.StoreToZip = cbZip.Checked;
                Data.AttachmentRequired = cbWithPdf.Checked;
                var rechnung = gridRechnung?.CurrentRow?.DataBoundItem as RecordRechnung;
                if (rechnung != null)
                {
                    Data.SyncToEib(rechnung);
                }
            }
            finally
            {
                // Repainting re-runs CellFormatting, so the row color follows the updated
                // Eibstatus even when the sync threw.
                gridRechnung.Refresh();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Shared Click handler for the three filter boxes: checking one unchecks the other two,
        /// unchecking leaves all three off. The three input panels overlap at the same position, so
        /// the visibility lines show at most one of them.
        /// </summary>
        private void CbGedrucktClick(object sender, EventArgs e)
        {
            if (sender == cbKunde)
            {
                if (cbKunde.Checked)
                {
                    cbNachdatum.Checked = false;
                    cbRechnr.Checked = false;
                }
            }
            if (sender == cbNachdatum)
            {
                if (cbNachdatum.Checked)
                {
                    cbKunde.Checked = false;
                    cbRechnr.Checked = false;
                }
            }
            if (sender == cbRechnr)
            {
                if (cbRechnr.Checked)
                {
                    cbKunde.Checked = false;
                    cbNachdatum.Checked = false;
                }
            }
            paKunde.Visible = cbKunde.Checked;
            paDatum.Visible = cbNachdatum.Checked;
            paRechnr.Visible = cbRechnr.Checked;
        }

        private void gridRechnung_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Status 1 pink, 2 red, 3 yellow, 4 green-yellow; 0 and other values keep the default
            // style.
            if (!(gridRechnung.Rows[e.RowIndex].DataBoundItem is RecordRechnung rechnung)) return;
            switch (rechnung.Eibstatus)
            {
                case 1:
                    e.CellStyle.BackColor = Color.DeepPink;
                    break;
                case 2:
                    e.CellStyle.BackColor = Color.Red;
                    break;
                case 3:
                    e.CellStyle.BackColor = Color.Yellow;
                    break;
                case 4:
                    e.CellStyle.BackColor = Color.GreenYellow;
                    break;
            }
        }

        private void MENHelp_Click(object sender, EventArgs e)
        {
            // Land 0 picks the "IT" help file; the file is looked up in the HELP folder under the
            // application path.
            var helpfile = Data.Land == 0 ? "EibTransferIT.chm" : "EibTransfer.chm";
            var helpfileName = Path.Combine(Path.Combine(MHWinExtensions.GetApplicationPath(), "HELP"), helpfile);
            Help.ShowHelp(this, helpfileName, HelpNavigator.TableOfContents);
        }

        private void MENVersion_Click(object sender, EventArgs e)
        {
            // Only a click with Ctrl+Shift held toggles debug mode; the menu caption itself
            // records the current mode and is checked on the next click.
            if (ModifierKeys == (Keys.Shift | Keys.Control))
            {
                if (MENVersion.Text.Equals(@"Debug"))
                {
                    MENVersion.Text = @"3.3.5";
                    Data.SetDebug(false);
                }
                else
                {
                    MENVersion.Text = @"Debug";
                    Data.SetDebug(true);
                }
            }

        }

        private void einstellungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Ctrl.HandleAction(1, null);
        }

        private void menAddAttachment_Click(object sender, EventArgs e)
        {
            var rechnung = gridRechnung?.CurrentRow?.DataBoundItem as RecordRechnung;
            if (rechnung != null)
            {
                // The file dialog opens in the configured data path. Only an existing file is
                // attached, but the display is refreshed after any OK.
                openFileDialog.InitialDirectory = Ctrl.PlattformAdapter.Configuration.DataPath;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    var fileInfo = new FileInfo(openFileDialog.FileName);
                    if (fileInfo.Exists)
                        rechnung.AddAttachment(fileInfo);
                    RefreshDisplay();
                }
            }

        }

        private void menDeleteAttachment_Click(object sender, EventArgs e)
        {
            var rechnung = gridRechnung?.CurrentRow?.DataBoundItem as RecordRechnung;
            if (rechnung != null)
            {
                // With no attachment selected this is null, and it is passed on as it is.
                var aufhnr = lbAttachments.SelectedItem?.ToString();
                rechnung.DeleteAttachment(aufhnr);
                RefreshDisplay();
            }

        }

        /// <summary>
        /// Also called from OnShown, so the view model's flag always matches the checkbox.
        /// </summary>
        private void ClickAttachmentRequired(object sender, EventArgs e)
        {
            Data.AttachmentRequired = cbWithPdf.Checked;
        }

        private void FormEibSync_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 reaches this handler because KeyPreview is on; the btnLoad.Enabled check blocks
            // reloads while a sync is running.
            if (e.KeyCode == Keys.F9 && btnLoad.Enabled)
            {
                LoadRechnungen();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: cbZip and cbSend share one spot, and so do paKunde, paDatum and
        /// paRechnr, which the code-behind toggles; column DataPropertyName values must match
        /// RecordRechnung and its object rows, because AutoGenerateColumns is turned off.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(FormEibSync));
            paControls = new Panel();
            paAction = new Panel();
            cbWithPdf = new CheckBox();
            cbZip = new CheckBox();
            lbPos = new Label();
            lbCount = new Label();
            cbSend = new CheckBox();
            btnCurrent = new Button();
            btnSync = new Button();
            paFilter = new Panel();
            cbRechnr = new CheckBox();
            edJahr = new NumericUpDown();
            label6 = new Label();
            paKunde = new Panel();
            edBisObjekt = new TextBox();
            label2 = new Label();
            edVonObjekt = new TextBox();
            label1 = new Label();
            paStatus = new Panel();
            cbStat3 = new CheckBox();
            cbStat2 = new CheckBox();
            cbStat1 = new CheckBox();
            cbStat4 = new CheckBox();
            btnLoad = new Button();
            cbKunde = new CheckBox();
            cbNachdatum = new CheckBox();
            paDatum = new Panel();
            edBisDatum = new DateTimePicker();
            edVonDatum = new DateTimePicker();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            cbFirma = new ComboBox();
            toolTip1 = new ToolTip(components);
            lbMessages = new ListBox();
            tbRechErr = new TextBox();
            gridRechnung = new DataGridView();
            keObjekt = new DataGridViewTextBoxColumn();
            keAnlNr = new DataGridViewTextBoxColumn();
            keName = new DataGridViewTextBoxColumn();
            keAdresse = new DataGridViewTextBoxColumn();
            kePlz = new DataGridViewTextBoxColumn();
            keOrt = new DataGridViewTextBoxColumn();
            keBrennstoff = new DataGridViewTextBoxColumn();
            keKessel = new DataGridViewTextBoxColumn();
            gridObjekt = new DataGridView();
            meObjekt = new DataGridViewTextBoxColumn();
            meName = new DataGridViewTextBoxColumn();
            meAdresse = new DataGridViewTextBoxColumn();
            mePlz = new DataGridViewTextBoxColumn();
            meOrt = new DataGridViewTextBoxColumn();
            meBetrag = new DataGridViewTextBoxColumn();
            lbAttachments = new ListBox();
            panel1 = new Panel();
            splitter1 = new Splitter();
            menuStrip1 = new MenuStrip();
            einstellungenToolStripMenuItem = new ToolStripMenuItem();
            MENHelp = new ToolStripMenuItem();
            MENVersion = new ToolStripMenuItem();
            verknüpfteDateienToolStripMenuItem = new ToolStripMenuItem();
            menAddAttachment = new ToolStripMenuItem();
            menDeleteAttachment = new ToolStripMenuItem();
            paRechDetail = new Panel();
            openFileDialog = new OpenFileDialog();
            paRechnr = new Panel();
            label7 = new Label();
            label8 = new Label();
            tbVonRech = new MaskedTextBox();
            tbBisRech = new MaskedTextBox();
            paControls.SuspendLayout();
            paAction.SuspendLayout();
            paFilter.SuspendLayout();
            ((ISupportInitialize)edJahr).BeginInit();
            paKunde.SuspendLayout();
            paStatus.SuspendLayout();
            paDatum.SuspendLayout();
            ((ISupportInitialize)gridRechnung).BeginInit();
            ((ISupportInitialize)gridObjekt).BeginInit();
            panel1.SuspendLayout();
            menuStrip1.SuspendLayout();
            paRechDetail.SuspendLayout();
            paRechnr.SuspendLayout();
            SuspendLayout();
            // 
            // paControls
            // 
            paControls.BackColor = SystemColors.Control;
            paControls.Controls.Add(paAction);
            paControls.Controls.Add(paFilter);
            paControls.Dock = DockStyle.Left;
            paControls.Location = new Point(0, 24);
            paControls.Name = "paControls";
            paControls.Size = new Size(187, 398);
            paControls.TabIndex = 12;
            // 
            // paAction
            // 
            paAction.BackColor = SystemColors.GradientActiveCaption;
            paAction.Controls.Add(cbWithPdf);
            paAction.Controls.Add(cbZip);
            paAction.Controls.Add(lbPos);
            paAction.Controls.Add(lbCount);
            paAction.Controls.Add(cbSend);
            paAction.Controls.Add(btnCurrent);
            paAction.Controls.Add(btnSync);
            paAction.Dock = DockStyle.Bottom;
            paAction.Location = new Point(0, 284);
            paAction.Name = "paAction";
            paAction.Size = new Size(187, 114);
            paAction.TabIndex = 31;
            // 
            // cbWithPdf
            // 
            cbWithPdf.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbWithPdf.AutoSize = true;
            cbWithPdf.Checked = true;
            cbWithPdf.CheckState = CheckState.Checked;
            cbWithPdf.Location = new Point(17, 28);
            cbWithPdf.Name = "cbWithPdf";
            cbWithPdf.Size = new Size(104, 17);
            cbWithPdf.TabIndex = 35;
            cbWithPdf.Text = "Mit PDF-Anhang";
            toolTip1.SetToolTip(cbWithPdf, "Datei wird nur erstellt, wenn eine PDF-Datei dazu vorhanden ist");
            cbWithPdf.UseVisualStyleBackColor = true;
            cbWithPdf.Click += ClickAttachmentRequired;
            // 
            // cbZip
            // 
            cbZip.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbZip.AutoSize = true;
            cbZip.Checked = true;
            cbZip.CheckState = CheckState.Checked;
            cbZip.Location = new Point(16, 5);
            cbZip.Name = "cbZip";
            cbZip.Size = new Size(97, 17);
            cbZip.TabIndex = 34;
            cbZip.Text = "Dateien zippen";
            toolTip1.SetToolTip(cbZip, "Alle angezeigten Rechnungen werden in ein ZIP-File gepackt");
            cbZip.UseVisualStyleBackColor = true;
            // 
            // lbPos
            // 
            lbPos.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lbPos.AutoSize = true;
            lbPos.Location = new Point(129, 85);
            lbPos.Name = "lbPos";
            lbPos.Size = new Size(10, 13);
            lbPos.TabIndex = 33;
            lbPos.Text = " ";
            // 
            // lbCount
            // 
            lbCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lbCount.AutoSize = true;
            lbCount.Location = new Point(129, 56);
            lbCount.Name = "lbCount";
            lbCount.Size = new Size(39, 13);
            lbCount.TabIndex = 32;
            lbCount.Text = "Anzahl";
            // 
            // cbSend
            // 
            cbSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbSend.AutoSize = true;
            cbSend.Checked = true;
            cbSend.CheckState = CheckState.Checked;
            cbSend.Location = new Point(16, 5);
            cbSend.Name = "cbSend";
            cbSend.Size = new Size(107, 17);
            cbSend.TabIndex = 31;
            cbSend.Text = "Sofort versenden";
            toolTip1.SetToolTip(cbSend, "e-Rechnung wird sofort über Webservice an den Bund übermittelt");
            cbSend.UseVisualStyleBackColor = true;
            // 
            // btnCurrent
            // 
            btnCurrent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCurrent.Location = new Point(11, 51);
            btnCurrent.Name = "btnCurrent";
            btnCurrent.Size = new Size(112, 23);
            btnCurrent.TabIndex = 30;
            btnCurrent.Text = "Aktuellen Datensatz";
            toolTip1.SetToolTip(btnCurrent, "Synchronisiert die aktuell ausgewählte Feuerstätte");
            btnCurrent.UseVisualStyleBackColor = true;
            btnCurrent.Click += BtnSyncSingle;
            // 
            // btnSync
            // 
            btnSync.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSync.Location = new Point(9, 80);
            btnSync.Name = "btnSync";
            btnSync.Size = new Size(114, 23);
            btnSync.TabIndex = 29;
            btnSync.Text = "Alle";
            toolTip1.SetToolTip(btnSync, "Startet die Synchronisation für alle angezeigten Feuerstätten");
            btnSync.UseVisualStyleBackColor = true;
            btnSync.Click += BtnSyncClick;
            // 
            // paFilter
            // 
            paFilter.Controls.Add(paRechnr);
            paFilter.Controls.Add(cbRechnr);
            paFilter.Controls.Add(edJahr);
            paFilter.Controls.Add(label6);
            paFilter.Controls.Add(paKunde);
            paFilter.Controls.Add(paStatus);
            paFilter.Controls.Add(btnLoad);
            paFilter.Controls.Add(cbKunde);
            paFilter.Controls.Add(cbNachdatum);
            paFilter.Controls.Add(paDatum);
            paFilter.Controls.Add(label5);
            paFilter.Controls.Add(cbFirma);
            paFilter.Location = new Point(0, 0);
            paFilter.Name = "paFilter";
            paFilter.Size = new Size(187, 289);
            paFilter.TabIndex = 30;
            // 
            // cbRechnr
            // 
            cbRechnr.AutoSize = true;
            cbRechnr.Location = new Point(104, 168);
            cbRechnr.Name = "cbRechnr";
            cbRechnr.Size = new Size(80, 17);
            cbRechnr.TabIndex = 38;
            cbRechnr.Text = "Nach ReNr";
            toolTip1.SetToolTip(cbRechnr, "Auswahl nach der Rechnungsnummer");
            cbRechnr.UseVisualStyleBackColor = true;
            cbRechnr.Click += CbGedrucktClick;
            // 
            // edJahr
            // 
            edJahr.Location = new Point(120, 13);
            edJahr.Maximum = new decimal(new int[] { 2099, 0, 0, 0 });
            edJahr.Minimum = new decimal(new int[] { 2010, 0, 0, 0 });
            edJahr.Name = "edJahr";
            edJahr.Size = new Size(51, 20);
            edJahr.TabIndex = 37;
            edJahr.Value = new decimal(new int[] { 2022, 0, 0, 0 });
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(87, 16);
            label6.Name = "label6";
            label6.Size = new Size(30, 13);
            label6.TabIndex = 36;
            label6.Text = "Jahr:";
            // 
            // paKunde
            // 
            paKunde.Controls.Add(edBisObjekt);
            paKunde.Controls.Add(label2);
            paKunde.Controls.Add(edVonObjekt);
            paKunde.Controls.Add(label1);
            paKunde.Location = new Point(8, 191);
            paKunde.Name = "paKunde";
            paKunde.Size = new Size(168, 57);
            paKunde.TabIndex = 34;
            paKunde.Visible = false;
            // 
            // edBisObjekt
            // 
            edBisObjekt.Location = new Point(69, 30);
            edBisObjekt.Name = "edBisObjekt";
            edBisObjekt.Size = new Size(84, 20);
            edBisObjekt.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(13, 34);
            label2.Name = "label2";
            label2.Size = new Size(51, 13);
            label2.TabIndex = 2;
            label2.Text = "Bis KdNr:";
            // 
            // edVonObjekt
            // 
            edVonObjekt.Location = new Point(69, 4);
            edVonObjekt.Name = "edVonObjekt";
            edVonObjekt.Size = new Size(84, 20);
            edVonObjekt.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 7);
            label1.Name = "label1";
            label1.Size = new Size(56, 13);
            label1.TabIndex = 0;
            label1.Text = "Von KdNr:";
            // 
            // paStatus
            // 
            paStatus.Controls.Add(cbStat3);
            paStatus.Controls.Add(cbStat2);
            paStatus.Controls.Add(cbStat1);
            paStatus.Controls.Add(cbStat4);
            paStatus.Location = new Point(3, 40);
            paStatus.Name = "paStatus";
            paStatus.Size = new Size(168, 99);
            paStatus.TabIndex = 33;
            toolTip1.SetToolTip(paStatus, "Hier wird eingestellt, welche Rechnungen nun zur Übertragung geladen werden");
            // 
            // cbStat3
            // 
            cbStat3.AutoSize = true;
            cbStat3.Location = new Point(13, 49);
            cbStat3.Name = "cbStat3";
            cbStat3.Size = new Size(97, 17);
            cbStat3.TabIndex = 6;
            cbStat3.Text = "Bereits erstellte";
            toolTip1.SetToolTip(cbStat3, "Auch bereits erstellte e-Rechnungen");
            cbStat3.UseVisualStyleBackColor = true;
            // 
            // cbStat2
            // 
            cbStat2.AutoSize = true;
            cbStat2.Checked = true;
            cbStat2.CheckState = CheckState.Checked;
            cbStat2.Location = new Point(13, 26);
            cbStat2.Name = "cbStat2";
            cbStat2.Size = new Size(79, 17);
            cbStat2.TabIndex = 5;
            cbStat2.Text = "Fehlerhafte";
            toolTip1.SetToolTip(cbStat2, "Beinhaltet auch zuvor fehlerhaft erstellte e-Rechnungen");
            cbStat2.UseVisualStyleBackColor = true;
            // 
            // cbStat1
            // 
            cbStat1.AutoSize = true;
            cbStat1.Checked = true;
            cbStat1.CheckState = CheckState.Checked;
            cbStat1.Location = new Point(13, 3);
            cbStat1.Name = "cbStat1";
            cbStat1.Size = new Size(121, 17);
            cbStat1.TabIndex = 4;
            cbStat1.Text = "neue eRechnungen";
            toolTip1.SetToolTip(cbStat1, "Nur neue e-Rechnungen");
            cbStat1.UseVisualStyleBackColor = true;
            // 
            // cbStat4
            // 
            cbStat4.AutoSize = true;
            cbStat4.Location = new Point(13, 72);
            cbStat4.Name = "cbStat4";
            cbStat4.Size = new Size(78, 17);
            cbStat4.TabIndex = 3;
            cbStat4.Text = "Gesendete";
            toolTip1.SetToolTip(cbStat4, "auch bereits gesendete e-Rechnungen");
            cbStat4.UseVisualStyleBackColor = true;
            // 
            // btnLoad
            // 
            btnLoad.Location = new Point(11, 254);
            btnLoad.Name = "btnLoad";
            btnLoad.Size = new Size(112, 23);
            btnLoad.TabIndex = 32;
            btnLoad.Text = "Erneut laden (F9)";
            toolTip1.SetToolTip(btnLoad, "Laden aller zu synchronisierenden Rechnungen gemäß den aktuellen Einstellungen (F9)");
            btnLoad.UseVisualStyleBackColor = true;
            btnLoad.Click += BtnLoadClick;
            // 
            // cbKunde
            // 
            cbKunde.AutoSize = true;
            cbKunde.Location = new Point(16, 145);
            cbKunde.Name = "cbKunde";
            cbKunde.Size = new Size(104, 17);
            cbKunde.TabIndex = 31;
            cbKunde.Text = "Nach Kundennr.";
            toolTip1.SetToolTip(cbKunde, "Auswahl nach der Kundennummer");
            cbKunde.UseVisualStyleBackColor = true;
            cbKunde.Click += CbGedrucktClick;
            // 
            // cbNachdatum
            // 
            cbNachdatum.AutoSize = true;
            cbNachdatum.Location = new Point(16, 168);
            cbNachdatum.Name = "cbNachdatum";
            cbNachdatum.Size = new Size(86, 17);
            cbNachdatum.TabIndex = 30;
            cbNachdatum.Text = "Nach Datum";
            toolTip1.SetToolTip(cbNachdatum, "Auswahl nach dem Rechnungsdatum");
            cbNachdatum.UseVisualStyleBackColor = true;
            cbNachdatum.Click += CbGedrucktClick;
            // 
            // paDatum
            // 
            paDatum.Controls.Add(edBisDatum);
            paDatum.Controls.Add(edVonDatum);
            paDatum.Controls.Add(label3);
            paDatum.Controls.Add(label4);
            paDatum.Location = new Point(3, 191);
            paDatum.Name = "paDatum";
            paDatum.Size = new Size(168, 57);
            paDatum.TabIndex = 29;
            paDatum.Visible = false;
            // 
            // edBisDatum
            // 
            edBisDatum.Format = DateTimePickerFormat.Short;
            edBisDatum.Location = new Point(57, 32);
            edBisDatum.Name = "edBisDatum";
            edBisDatum.Size = new Size(96, 20);
            edBisDatum.TabIndex = 4;
            // 
            // edVonDatum
            // 
            edVonDatum.Format = DateTimePickerFormat.Short;
            edVonDatum.Location = new Point(57, 7);
            edVonDatum.Name = "edVonDatum";
            edVonDatum.Size = new Size(96, 20);
            edVonDatum.TabIndex = 3;
            edVonDatum.Value = new DateTime(2017, 1, 1, 0, 0, 0, 0);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(13, 32);
            label3.Name = "label3";
            label3.Size = new Size(24, 13);
            label3.TabIndex = 2;
            label3.Text = "Bis:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(13, 13);
            label4.Name = "label4";
            label4.Size = new Size(29, 13);
            label4.TabIndex = 0;
            label4.Text = "Von:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(6, 16);
            label5.Name = "label5";
            label5.Size = new Size(35, 13);
            label5.TabIndex = 27;
            label5.Text = "Firma:";
            // 
            // cbFirma
            // 
            cbFirma.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFirma.FormattingEnabled = true;
            cbFirma.Location = new Point(42, 13);
            cbFirma.Name = "cbFirma";
            cbFirma.Size = new Size(41, 21);
            cbFirma.TabIndex = 26;
            // 
            // lbMessages
            // 
            lbMessages.Dock = DockStyle.Fill;
            lbMessages.DrawMode = DrawMode.OwnerDrawFixed;
            lbMessages.FormattingEnabled = true;
            lbMessages.Location = new Point(0, 0);
            lbMessages.Name = "lbMessages";
            lbMessages.Size = new Size(283, 117);
            lbMessages.TabIndex = 9;
            toolTip1.SetToolTip(lbMessages, "Fortschrittsanzeige");
            lbMessages.DrawItem += LbMessagesDrawItem;
            // 
            // tbRechErr
            // 
            tbRechErr.Dock = DockStyle.Right;
            tbRechErr.Location = new Point(283, 0);
            tbRechErr.Multiline = true;
            tbRechErr.Name = "tbRechErr";
            tbRechErr.ReadOnly = true;
            tbRechErr.Size = new Size(435, 117);
            tbRechErr.TabIndex = 0;
            toolTip1.SetToolTip(tbRechErr, "Hier wird die letzte Fehlermeldung oder bei Erfolg die Referenznummer der Rechnung angezeigt");
            // 
            // gridRechnung
            // 
            gridRechnung.AllowUserToAddRows = false;
            gridRechnung.AllowUserToDeleteRows = false;
            gridRechnung.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridRechnung.Columns.AddRange(new DataGridViewColumn[] { keObjekt, keAnlNr, keName, keAdresse, kePlz, keOrt, keBrennstoff, keKessel });
            gridRechnung.Dock = DockStyle.Fill;
            gridRechnung.Location = new Point(187, 24);
            gridRechnung.Name = "gridRechnung";
            gridRechnung.ReadOnly = true;
            gridRechnung.Size = new Size(718, 154);
            gridRechnung.TabIndex = 15;
            toolTip1.SetToolTip(gridRechnung, "Alle zu übertragenden Rechnungen");
            gridRechnung.CellFormatting += gridRechnung_CellFormatting;
            gridRechnung.SelectionChanged += GridRechnungSelectionChanged;
            // 
            // keObjekt
            // 
            keObjekt.DataPropertyName = "Kunde";
            keObjekt.HeaderText = "Kunde";
            keObjekt.Name = "keObjekt";
            keObjekt.ReadOnly = true;
            // 
            // keAnlNr
            // 
            keAnlNr.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            keAnlNr.DataPropertyName = "Renr";
            keAnlNr.FillWeight = 120F;
            keAnlNr.HeaderText = "ReNr";
            keAnlNr.Name = "keAnlNr";
            keAnlNr.ReadOnly = true;
            keAnlNr.Width = 57;
            // 
            // keName
            // 
            keName.DataPropertyName = "KundeTitelname";
            keName.HeaderText = "Name";
            keName.Name = "keName";
            keName.ReadOnly = true;
            keName.Width = 120;
            // 
            // keAdresse
            // 
            keAdresse.DataPropertyName = "KundeStrAdresse";
            keAdresse.HeaderText = "Adresse";
            keAdresse.Name = "keAdresse";
            keAdresse.ReadOnly = true;
            keAdresse.Width = 130;
            // 
            // kePlz
            // 
            kePlz.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            kePlz.DataPropertyName = "Kundeplz";
            kePlz.HeaderText = "PLZ";
            kePlz.Name = "kePlz";
            kePlz.ReadOnly = true;
            kePlz.Width = 52;
            // 
            // keOrt
            // 
            keOrt.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            keOrt.DataPropertyName = "Kundeort";
            keOrt.HeaderText = "Ort";
            keOrt.Name = "keOrt";
            keOrt.ReadOnly = true;
            keOrt.Width = 46;
            // 
            // keBrennstoff
            // 
            keBrennstoff.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            keBrennstoff.DataPropertyName = "Datum";
            keBrennstoff.HeaderText = "Datum";
            keBrennstoff.Name = "keBrennstoff";
            keBrennstoff.ReadOnly = true;
            keBrennstoff.Width = 63;
            // 
            // keKessel
            // 
            keKessel.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            keKessel.DataPropertyName = "Rechnungsbetrag";
            dataGridViewCellStyle1.Format = "C2";
            dataGridViewCellStyle1.NullValue = null;
            keKessel.DefaultCellStyle = dataGridViewCellStyle1;
            keKessel.HeaderText = "Betrag";
            keKessel.Name = "keKessel";
            keKessel.ReadOnly = true;
            keKessel.Width = 63;
            // 
            // gridObjekt
            // 
            gridObjekt.AllowUserToAddRows = false;
            gridObjekt.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridObjekt.Columns.AddRange(new DataGridViewColumn[] { meObjekt, meName, meAdresse, mePlz, meOrt, meBetrag });
            gridObjekt.Dock = DockStyle.Left;
            gridObjekt.Location = new Point(0, 0);
            gridObjekt.Name = "gridObjekt";
            gridObjekt.ReadOnly = true;
            gridObjekt.Size = new Size(498, 127);
            gridObjekt.TabIndex = 15;
            toolTip1.SetToolTip(gridObjekt, "Objekte der aktuellen Rechnung");
            // 
            // meObjekt
            // 
            meObjekt.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            meObjekt.DataPropertyName = "Objekt";
            meObjekt.HeaderText = "Objekt";
            meObjekt.Name = "meObjekt";
            meObjekt.ReadOnly = true;
            meObjekt.Width = 63;
            // 
            // meName
            // 
            meName.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            meName.DataPropertyName = "Titelname";
            meName.FillWeight = 150F;
            meName.HeaderText = "Name";
            meName.Name = "meName";
            meName.ReadOnly = true;
            meName.Width = 60;
            // 
            // meAdresse
            // 
            meAdresse.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            meAdresse.DataPropertyName = "StrAdresse";
            meAdresse.FillWeight = 150F;
            meAdresse.HeaderText = "Adresse";
            meAdresse.Name = "meAdresse";
            meAdresse.ReadOnly = true;
            meAdresse.Width = 70;
            // 
            // mePlz
            // 
            mePlz.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            mePlz.DataPropertyName = "Plz";
            mePlz.HeaderText = "Plz";
            mePlz.Name = "mePlz";
            mePlz.ReadOnly = true;
            mePlz.Width = 46;
            // 
            // meOrt
            // 
            meOrt.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            meOrt.DataPropertyName = "Ort";
            meOrt.FillWeight = 150F;
            meOrt.HeaderText = "Ort";
            meOrt.Name = "meOrt";
            meOrt.ReadOnly = true;
            meOrt.Width = 46;
            // 
            // meBetrag
            // 
            meBetrag.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            meBetrag.DataPropertyName = "Brutto";
            dataGridViewCellStyle2.Format = "C2";
            dataGridViewCellStyle2.NullValue = null;
            meBetrag.DefaultCellStyle = dataGridViewCellStyle2;
            meBetrag.HeaderText = "Betrag";
            meBetrag.Name = "meBetrag";
            meBetrag.ReadOnly = true;
            meBetrag.Width = 63;
            // 
            // lbAttachments
            // 
            lbAttachments.Dock = DockStyle.Fill;
            lbAttachments.FormattingEnabled = true;
            lbAttachments.Location = new Point(498, 0);
            lbAttachments.Name = "lbAttachments";
            lbAttachments.Size = new Size(220, 127);
            lbAttachments.TabIndex = 16;
            toolTip1.SetToolTip(lbAttachments, "Zusätzliche Attachments zur aktuellen Rechnung. ");
            // 
            // panel1
            // 
            panel1.Controls.Add(splitter1);
            panel1.Controls.Add(lbMessages);
            panel1.Controls.Add(tbRechErr);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(187, 305);
            panel1.Name = "panel1";
            panel1.Size = new Size(718, 117);
            panel1.TabIndex = 13;
            // 
            // splitter1
            // 
            splitter1.Dock = DockStyle.Right;
            splitter1.Location = new Point(280, 0);
            splitter1.Name = "splitter1";
            splitter1.Size = new Size(3, 117);
            splitter1.TabIndex = 10;
            splitter1.TabStop = false;
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { einstellungenToolStripMenuItem, MENHelp, MENVersion, verknüpfteDateienToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(905, 24);
            menuStrip1.TabIndex = 16;
            menuStrip1.Text = "menuStrip1";
            // 
            // einstellungenToolStripMenuItem
            // 
            einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            einstellungenToolStripMenuItem.Size = new Size(90, 20);
            einstellungenToolStripMenuItem.Text = "Einstellungen";
            einstellungenToolStripMenuItem.Click += einstellungenToolStripMenuItem_Click;
            // 
            // MENHelp
            // 
            MENHelp.Alignment = ToolStripItemAlignment.Right;
            MENHelp.Name = "MENHelp";
            MENHelp.Size = new Size(44, 20);
            MENHelp.Text = "Hilfe";
            MENHelp.Click += MENHelp_Click;
            // 
            // MENVersion
            // 
            MENVersion.Alignment = ToolStripItemAlignment.Right;
            MENVersion.Name = "MENVersion";
            MENVersion.Size = new Size(57, 20);
            MENVersion.Text = "Version";
            MENVersion.Click += MENVersion_Click;
            // 
            // verknüpfteDateienToolStripMenuItem
            // 
            verknüpfteDateienToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { menAddAttachment, menDeleteAttachment });
            verknüpfteDateienToolStripMenuItem.Name = "verknüpfteDateienToolStripMenuItem";
            verknüpfteDateienToolStripMenuItem.Size = new Size(119, 20);
            verknüpfteDateienToolStripMenuItem.Text = "Verknüpfte Dateien";
            // 
            // menAddAttachment
            // 
            menAddAttachment.Name = "menAddAttachment";
            menAddAttachment.Size = new Size(201, 22);
            menAddAttachment.Text = "Datei hinzufügen";
            menAddAttachment.Click += menAddAttachment_Click;
            // 
            // menDeleteAttachment
            // 
            menDeleteAttachment.Name = "menDeleteAttachment";
            menDeleteAttachment.Size = new Size(201, 22);
            menDeleteAttachment.Text = "Aktuelle Datei entfernen";
            menDeleteAttachment.Click += menDeleteAttachment_Click;
            // 
            // paRechDetail
            // 
            paRechDetail.Controls.Add(lbAttachments);
            paRechDetail.Controls.Add(gridObjekt);
            paRechDetail.Dock = DockStyle.Bottom;
            paRechDetail.Location = new Point(187, 178);
            paRechDetail.Name = "paRechDetail";
            paRechDetail.Size = new Size(718, 127);
            paRechDetail.TabIndex = 17;
            // 
            // paRechnr
            // 
            paRechnr.Controls.Add(tbBisRech);
            paRechnr.Controls.Add(tbVonRech);
            paRechnr.Controls.Add(label7);
            paRechnr.Controls.Add(label8);
            paRechnr.Location = new Point(5, 191);
            paRechnr.Name = "paRechnr";
            paRechnr.Size = new Size(168, 57);
            paRechnr.TabIndex = 39;
            paRechnr.Visible = false;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(13, 34);
            label7.Name = "label7";
            label7.Size = new Size(67, 13);
            label7.TabIndex = 2;
            label7.Text = "Bis Rech-Nr:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(12, 7);
            label8.Name = "label8";
            label8.Size = new Size(72, 13);
            label8.TabIndex = 0;
            label8.Text = "Von Rech-Nr:";
            // 
            // tbVonRech
            // 
            tbVonRech.Location = new Point(99, 3);
            tbVonRech.Mask = "#####";
            tbVonRech.Name = "tbVonRech";
            tbVonRech.Size = new Size(57, 20);
            tbVonRech.TabIndex = 4;
            toolTip1.SetToolTip(tbVonRech, "Fortlaufende Rechnungsnummer (ohne Jahr und Firma)");
            // 
            // tbBisRech
            // 
            tbBisRech.Location = new Point(99, 29);
            tbBisRech.Mask = "#####";
            tbBisRech.Name = "tbBisRech";
            tbBisRech.Size = new Size(57, 20);
            tbBisRech.TabIndex = 5;
            toolTip1.SetToolTip(tbBisRech, "Fortlaufende Rechnungsnummer (ohne Jahr und Firma)");
            // 
            // FormEibSync
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(905, 422);
            Controls.Add(gridRechnung);
            Controls.Add(paRechDetail);
            Controls.Add(panel1);
            Controls.Add(paControls);
            Controls.Add(menuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimumSize = new Size(921, 420);
            Name = "FormEibSync";
            Text = "Synchronisation eRechnung";
            KeyDown += FormEibSync_KeyDown;
            paControls.ResumeLayout(false);
            paAction.ResumeLayout(false);
            paAction.PerformLayout();
            paFilter.ResumeLayout(false);
            paFilter.PerformLayout();
            ((ISupportInitialize)edJahr).EndInit();
            paKunde.ResumeLayout(false);
            paKunde.PerformLayout();
            paStatus.ResumeLayout(false);
            paStatus.PerformLayout();
            paDatum.ResumeLayout(false);
            paDatum.PerformLayout();
            ((ISupportInitialize)gridRechnung).EndInit();
            ((ISupportInitialize)gridObjekt).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            paRechDetail.ResumeLayout(false);
            paRechnr.ResumeLayout(false);
            paRechnr.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
