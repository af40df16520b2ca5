/*
 * Lets the user pick an entry from a searchable catalog grid and then edit its details on a second
 * page before saving. The constructor either opens an existing entry straight on the edit page or
 * fills the grid with an unfiltered search. Continue, or a double-click on a row, passes the
 * selected row's record to the view model, switches pages and fills the edit controls. The add
 * button reads the controls back, inserts or edits depending on the view model's update state,
 * closes the form and notifies listeners. The window's position and size are kept in application
 * settings.
 */
using static MeldaVex.DBConnection.RecordBase;

using PDF.Records.EntityEnhanced;

using SharedViews;

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PDF.View.Enhanced
{
    public class FormMaengelliste : FormBase
    {
        protected override int GetViewId()
        {
            return 10015;
        }
        #region Persistence

        protected override System.Drawing.Point GetFormLocation()
        {
            return Properties.Settings.Default.MangelLocation;
        }

        protected override System.Drawing.Size GetFormSize()
        {
            return Properties.Settings.Default.MangelSize;
        }

        protected override void SaveFormLocation()
        {
            Properties.Settings.Default.MangelLocation = Location;
            // RestoreBounds is stored while the window is maximized or minimized, so the saved
            // size is always the normal-window size.
            Properties.Settings.Default.MangelSize = WindowState == FormWindowState.Normal
                ? Size
                : RestoreBounds.Size;
            Properties.Settings.Default.Save();
        }
        #endregion
        #region Model

        private readonly ViewModel.VmMaengel frmModel;

        #endregion

        public FormMaengelliste(WNClassLibrary.ControllerBase controller):base(controller)
        {
            InitializeComponent();
            // If ViewModel is not a VmMaengel, the constructor returns with the list page showing
            // and the grid left empty.
            frmModel = ViewModel as ViewModel.VmMaengel;
            if (frmModel == null) return;

            // Aufruf aus Bearbeiten Mangel
            if (frmModel.UpdateState == UpdateStates.Update ||
                (frmModel.CurrentMangel != null && frmModel.CurrentMangel.Mangelid > 0))
            {
                // Existing entries skip the catalog: their fields are loaded and page index 1 (the
                // edit page) is shown without running a search.
                RefreshDescription(frmModel.CurrentMangel);
                tcMaengel.SelectedTab = tcMaengel.TabPages[1];
                return;
            }

            // Any other state of an existing CurrentMangel leaves the grid empty until a search
            // box changes.
            if (frmModel.CurrentMangel == null ||
                frmModel.CurrentMangel.UpdateState == UpdateStates.Insert)
                dgMangelliste.DataSource = frmModel.Mangelsuche("", "");
        }

        private void MangelSuche(object sender, EventArgs e)
        {
            // Both search boxes' TextChanged events run this, so every keystroke rebuilds the data
            // source from both filters. Column settings are reapplied because a new data source
            // can rebuild the columns, and the Nummer check covers results without that column.
            dgMangelliste.DataSource = frmModel.Mangelsuche(tbSucheNummer.Text, tbSucheName.Text);
            dgMangelliste.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgMangelliste.AllowUserToResizeColumns = true;
            if (dgMangelliste.Columns["Nummer"] != null)
                dgMangelliste.Columns["Nummer"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void AddMangel()
        {
            // Grid rows are bound to MangelInhaltListModel items, and NewMangel receives the
            // selected row's record. The only caller has already checked that CurrentRow is not
            // null.
            var drv = dgMangelliste.CurrentRow?.DataBoundItem as ViewModel.MangelInhaltListModel;
            frmModel.NewMangel(drv.GetRecord());
            tcMaengel.SelectedTab = tcMaengel.TabPages[1];
        }

        private void BtnContinueClick(object sender, EventArgs e)
        {
            if (dgMangelliste.CurrentRow == null) return;
            AddMangel();
            // Reads CurrentMangel after NewMangel has run.
            RefreshDescription(frmModel.CurrentMangel);
        }

        private void RefreshDescription(PMangel rm)
        {
            // An entry without a number is filled from the catalog before its fields are shown.
            if (string.IsNullOrEmpty (rm.Nummer))
                frmModel.LoadFromKatalog(rm);
            tbNummer.Text = rm.Nummer;
            tbTitel.Text = rm.Text;
            // The title and the text box both show Text, but only tbMangeltext is read back on
            // save.
            tbMangeltext.Text = rm.Text;
            tbBehebungsvorschlag.Text = rm.Zusatz;
            cbLebensgefahr.Checked = rm.Lebensgefahr;
            // At most one status button is checked. A status outside 0–6 leaves all of them
            // unchecked, and BtnAddClick then saves status 1.
            rbStatus0.Checked = rm.Status == 0;
            rbStatus1.Checked = rm.Status == 1;
            rbStatus2.Checked = rm.Status == 2;
            rbStatus3.Checked = rm.Status == 3;
            rbStatus4.Checked = rm.Status == 4;
            rbStatus5.Checked = rm.Status == 5;
            rbStatus6.Checked = rm.Status == 6;
            // A deadline later than today, or any stored deadline when editing, is shown as set;
            // otherwise the box stays unchecked and the picker is reset to today.
            if (rm.Warndatum != null &&
                (rm.Warndatum > DateTime.Now.Date || frmModel.UpdateState == UpdateStates.Update))
            {
                // Setting Checked raises CbFristCheckedChanged, which shows the picker. Example: a
                // deadline of yesterday stays unchecked with the picker set to today when
                // inserting, but is checked and shown when updating.
                cbFrist.Checked = true;
                dtpFrist.Value = (DateTime)rm.Warndatum;
            }
            else
            {
                cbFrist.Checked = false;
                dtpFrist.Value = DateTime.Now.Date;
            }
            btnAdd.Text = frmModel.UpdateState == UpdateStates.Update
                ? "Änderung speichern"
                : "Mangel hinzufügen";
            

        }

        private void BtnAddClick(object sender, EventArgs e)
        {
            short iStatusval;
            // The first checked status button wins, and status 1 is used when none is checked.
            if (rbStatus0.Checked)
                iStatusval = 0;
            else if (rbStatus1.Checked)
                iStatusval = 1;
            else if (rbStatus2.Checked)
                iStatusval = 2;
            else if (rbStatus3.Checked)
                iStatusval = 3;
            else if (rbStatus4.Checked)
                iStatusval = 4;
            else if (rbStatus5.Checked)
                iStatusval = 5;
            else if (rbStatus6.Checked)
                iStatusval = 6;
            else
                iStatusval = 1;
            // An unchecked deadline box saves a null deadline. A state other than Insert or Update
            // saves nothing, but the form still closes.
            if (frmModel.UpdateState == UpdateStates.Insert)
                frmModel.AddMangel(tbMangeltext.Text, cbFrist.Checked ? dtpFrist.Value : (DateTime?)null,
                    cbLebensgefahr.Checked, tbBehebungsvorschlag.Text, iStatusval);
            else if (frmModel.UpdateState == UpdateStates.Update)
                frmModel.EditMangel(tbMangeltext.Text, cbFrist.Checked ? dtpFrist.Value : (DateTime?)null,
                    cbLebensgefahr.Checked, tbBehebungsvorschlag.Text, iStatusval);

            // After closing, the global result listener, if one is set, gets a null result, and
            // then controller action 713 runs.
            Close();
            MHSingleton.SingletonProvider<MeldaVex.DBConnection.GlobalContentHolder>.Instance.ResultListener
                ?.DoOnResult(null);
            Ctrl.HandleAction(713, true);
        }

        private void CbFristCheckedChanged(object sender, EventArgs e)
        {
            // The picker starts hidden in the designer and is visible only while the deadline box
            // is checked.
            dtpFrist.Visible = cbFrist.Checked;
        }

        private void DgMangelliste_DoubleClick(object sender, EventArgs e)
        {
            // A double-click reuses the Continue handler, including its guard against a missing
            // current row.
            btnContinue.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        /// <summary>
        /// Its two pages are switched only in code through SelectedTab: index 0 is the catalog list
        /// and index 1 is the edit page.
        /// </summary>
        private ParserControls.TablessControl tcMaengel;
        private TabPage tpMaengelliste;
        private TabPage tpEdit;
        private Panel pnlMaengelliste;
        private TextBox tbSucheNummer;
        private TextBox tbSucheName;
        private Label lblSucheNummer;
        private Label lblSucheName;
        private DataGridView dgMangelliste;
        private Button btnContinue;
        private Panel panel1;
        private TextBox tbNummer;
        private Label lblNummer;
        private TextBox tbBehebungsvorschlag;
        private Button btnAdd;
        private Label lblBehebungsvorschlag;
        private TextBox tbMangeltext;
        private Label lblMangeltext;
        private CheckBox cbLebensgefahr;
        private TextBox tbTitel;
        private DateTimePicker dtpFrist;
        private CheckBox cbFrist;
        private Label lblMangeltitel;
        private Splitter splitter1;
        private RadioButton rbStatus6;
        private RadioButton rbStatus5;
        private RadioButton rbStatus4;
        private RadioButton rbStatus3;
        private RadioButton rbStatus2;
        private RadioButton rbStatus1;
        private RadioButton rbStatus0;

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides the layout, this wires both search boxes, Continue, the grid double-click, the
        /// deadline toggle and the add button to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcMaengel = new PDF.View.Enhanced.ParserControls.TablessControl();
            this.tpMaengelliste = new System.Windows.Forms.TabPage();
            this.pnlMaengelliste = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.btnContinue = new System.Windows.Forms.Button();
            this.tbSucheNummer = new System.Windows.Forms.TextBox();
            this.tbSucheName = new System.Windows.Forms.TextBox();
            this.lblSucheNummer = new System.Windows.Forms.Label();
            this.lblSucheName = new System.Windows.Forms.Label();
            this.dgMangelliste = new System.Windows.Forms.DataGridView();
            this.tpEdit = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbStatus6 = new System.Windows.Forms.RadioButton();
            this.rbStatus5 = new System.Windows.Forms.RadioButton();
            this.rbStatus4 = new System.Windows.Forms.RadioButton();
            this.rbStatus3 = new System.Windows.Forms.RadioButton();
            this.rbStatus2 = new System.Windows.Forms.RadioButton();
            this.rbStatus1 = new System.Windows.Forms.RadioButton();
            this.rbStatus0 = new System.Windows.Forms.RadioButton();
            this.tbNummer = new System.Windows.Forms.TextBox();
            this.lblNummer = new System.Windows.Forms.Label();
            this.tbBehebungsvorschlag = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblBehebungsvorschlag = new System.Windows.Forms.Label();
            this.tbMangeltext = new System.Windows.Forms.TextBox();
            this.lblMangeltext = new System.Windows.Forms.Label();
            this.cbLebensgefahr = new System.Windows.Forms.CheckBox();
            this.tbTitel = new System.Windows.Forms.TextBox();
            this.dtpFrist = new System.Windows.Forms.DateTimePicker();
            this.cbFrist = new System.Windows.Forms.CheckBox();
            this.lblMangeltitel = new System.Windows.Forms.Label();
            this.tcMaengel.SuspendLayout();
            this.tpMaengelliste.SuspendLayout();
            this.pnlMaengelliste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMangelliste)).BeginInit();
            this.tpEdit.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcMaengel
            // 
            this.tcMaengel.Controls.Add(this.tpMaengelliste);
            this.tcMaengel.Controls.Add(this.tpEdit);
            this.tcMaengel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMaengel.Location = new System.Drawing.Point(0, 0);
            this.tcMaengel.Name = "tcMaengel";
            this.tcMaengel.SelectedIndex = 0;
            this.tcMaengel.Size = new System.Drawing.Size(429, 534);
            this.tcMaengel.TabIndex = 0;
            // 
            // tpMaengelliste
            // 
            this.tpMaengelliste.Controls.Add(this.pnlMaengelliste);
            this.tpMaengelliste.Location = new System.Drawing.Point(4, 22);
            this.tpMaengelliste.Name = "tpMaengelliste";
            this.tpMaengelliste.Padding = new System.Windows.Forms.Padding(3);
            this.tpMaengelliste.Size = new System.Drawing.Size(421, 508);
            this.tpMaengelliste.TabIndex = 0;
            this.tpMaengelliste.Text = "Mängelliste";
            this.tpMaengelliste.UseVisualStyleBackColor = true;
            // 
            // pnlMaengelliste
            // 
            this.pnlMaengelliste.BackColor = System.Drawing.SystemColors.Control;
            this.pnlMaengelliste.Controls.Add(this.splitter1);
            this.pnlMaengelliste.Controls.Add(this.btnContinue);
            this.pnlMaengelliste.Controls.Add(this.tbSucheNummer);
            this.pnlMaengelliste.Controls.Add(this.tbSucheName);
            this.pnlMaengelliste.Controls.Add(this.lblSucheNummer);
            this.pnlMaengelliste.Controls.Add(this.lblSucheName);
            this.pnlMaengelliste.Controls.Add(this.dgMangelliste);
            this.pnlMaengelliste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMaengelliste.Location = new System.Drawing.Point(3, 3);
            this.pnlMaengelliste.Name = "pnlMaengelliste";
            this.pnlMaengelliste.Size = new System.Drawing.Size(415, 502);
            this.pnlMaengelliste.TabIndex = 21;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 479);
            this.splitter1.TabIndex = 21;
            this.splitter1.TabStop = false;
            // 
            // btnContinue
            // 
            this.btnContinue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnContinue.Location = new System.Drawing.Point(0, 479);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(415, 23);
            this.btnContinue.TabIndex = 20;
            this.btnContinue.Text = "Weiter";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.BtnContinueClick);
            // 
            // tbSucheNummer
            // 
            this.tbSucheNummer.Location = new System.Drawing.Point(64, 13);
            this.tbSucheNummer.Name = "tbSucheNummer";
            this.tbSucheNummer.Size = new System.Drawing.Size(27, 20);
            this.tbSucheNummer.TabIndex = 19;
            this.tbSucheNummer.TextChanged += new System.EventHandler(this.MangelSuche);
            // 
            // tbSucheName
            // 
            this.tbSucheName.Location = new System.Drawing.Point(161, 12);
            this.tbSucheName.Name = "tbSucheName";
            this.tbSucheName.Size = new System.Drawing.Size(100, 20);
            this.tbSucheName.TabIndex = 18;
            this.tbSucheName.TextChanged += new System.EventHandler(this.MangelSuche);
            // 
            // lblSucheNummer
            // 
            this.lblSucheNummer.AutoSize = true;
            this.lblSucheNummer.Location = new System.Drawing.Point(9, 16);
            this.lblSucheNummer.Name = "lblSucheNummer";
            this.lblSucheNummer.Size = new System.Drawing.Size(49, 13);
            this.lblSucheNummer.TabIndex = 17;
            this.lblSucheNummer.Text = "Nummer:";
            // 
            // lblSucheName
            // 
            this.lblSucheName.AutoSize = true;
            this.lblSucheName.Location = new System.Drawing.Point(97, 17);
            this.lblSucheName.Name = "lblSucheName";
            this.lblSucheName.Size = new System.Drawing.Size(59, 13);
            this.lblSucheName.TabIndex = 16;
            this.lblSucheName.Text = "Titelsuche:";
            // 
            // dgMangelliste
            // 
            this.dgMangelliste.AllowUserToAddRows = false;
            this.dgMangelliste.AllowUserToDeleteRows = false;
            this.dgMangelliste.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMangelliste.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMangelliste.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMangelliste.Location = new System.Drawing.Point(10, 39);
            this.dgMangelliste.MultiSelect = false;
            this.dgMangelliste.Name = "dgMangelliste";
            this.dgMangelliste.ReadOnly = true;
            this.dgMangelliste.RowHeadersVisible = false;
            this.dgMangelliste.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMangelliste.Size = new System.Drawing.Size(385, 418);
            this.dgMangelliste.TabIndex = 15;
            this.dgMangelliste.DoubleClick += new System.EventHandler(this.DgMangelliste_DoubleClick);
            // 
            // tpEdit
            // 
            this.tpEdit.Controls.Add(this.panel1);
            this.tpEdit.Location = new System.Drawing.Point(4, 22);
            this.tpEdit.Name = "tpEdit";
            this.tpEdit.Padding = new System.Windows.Forms.Padding(3);
            this.tpEdit.Size = new System.Drawing.Size(421, 508);
            this.tpEdit.TabIndex = 1;
            this.tpEdit.Text = "Editieren";
            this.tpEdit.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.rbStatus6);
            this.panel1.Controls.Add(this.rbStatus5);
            this.panel1.Controls.Add(this.rbStatus4);
            this.panel1.Controls.Add(this.rbStatus3);
            this.panel1.Controls.Add(this.rbStatus2);
            this.panel1.Controls.Add(this.rbStatus1);
            this.panel1.Controls.Add(this.rbStatus0);
            this.panel1.Controls.Add(this.tbNummer);
            this.panel1.Controls.Add(this.lblNummer);
            this.panel1.Controls.Add(this.tbBehebungsvorschlag);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.lblBehebungsvorschlag);
            this.panel1.Controls.Add(this.tbMangeltext);
            this.panel1.Controls.Add(this.lblMangeltext);
            this.panel1.Controls.Add(this.cbLebensgefahr);
            this.panel1.Controls.Add(this.tbTitel);
            this.panel1.Controls.Add(this.dtpFrist);
            this.panel1.Controls.Add(this.cbFrist);
            this.panel1.Controls.Add(this.lblMangeltitel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(415, 502);
            this.panel1.TabIndex = 23;
            // 
            // rbStatus6
            // 
            this.rbStatus6.AutoSize = true;
            this.rbStatus6.Location = new System.Drawing.Point(6, 207);
            this.rbStatus6.Name = "rbStatus6";
            this.rbStatus6.Size = new System.Drawing.Size(186, 17);
            this.rbStatus6.TabIndex = 30;
            this.rbStatus6.TabStop = true;
            this.rbStatus6.Text = "Behebung kontrolliert --> Behoben";
            this.rbStatus6.UseVisualStyleBackColor = true;
            // 
            // rbStatus5
            // 
            this.rbStatus5.AutoSize = true;
            this.rbStatus5.Location = new System.Drawing.Point(116, 175);
            this.rbStatus5.Name = "rbStatus5";
            this.rbStatus5.Size = new System.Drawing.Size(183, 17);
            this.rbStatus5.TabIndex = 29;
            this.rbStatus5.TabStop = true;
            this.rbStatus5.Text = "Behebung vom Kunden gemeldet";
            this.rbStatus5.UseVisualStyleBackColor = true;
            // 
            // rbStatus4
            // 
            this.rbStatus4.AutoSize = true;
            this.rbStatus4.Location = new System.Drawing.Point(116, 152);
            this.rbStatus4.Name = "rbStatus4";
            this.rbStatus4.Size = new System.Drawing.Size(166, 17);
            this.rbStatus4.TabIndex = 28;
            this.rbStatus4.TabStop = true;
            this.rbStatus4.Text = "Mängelmeldung an Gemeinde";
            this.rbStatus4.UseVisualStyleBackColor = true;
            // 
            // rbStatus3
            // 
            this.rbStatus3.AutoSize = true;
            this.rbStatus3.Location = new System.Drawing.Point(116, 129);
            this.rbStatus3.Name = "rbStatus3";
            this.rbStatus3.Size = new System.Drawing.Size(155, 17);
            this.rbStatus3.TabIndex = 27;
            this.rbStatus3.TabStop = true;
            this.rbStatus3.Text = "Mängelmeldung an Kunden";
            this.rbStatus3.UseVisualStyleBackColor = true;
            // 
            // rbStatus2
            // 
            this.rbStatus2.AutoSize = true;
            this.rbStatus2.Location = new System.Drawing.Point(6, 175);
            this.rbStatus2.Name = "rbStatus2";
            this.rbStatus2.Size = new System.Drawing.Size(104, 17);
            this.rbStatus2.TabIndex = 26;
            this.rbStatus2.TabStop = true;
            this.rbStatus2.Text = "Kontrolle negativ";
            this.rbStatus2.UseVisualStyleBackColor = true;
            // 
            // rbStatus1
            // 
            this.rbStatus1.AutoSize = true;
            this.rbStatus1.Location = new System.Drawing.Point(6, 152);
            this.rbStatus1.Name = "rbStatus1";
            this.rbStatus1.Size = new System.Drawing.Size(93, 17);
            this.rbStatus1.TabIndex = 25;
            this.rbStatus1.TabStop = true;
            this.rbStatus1.Text = "Aufgenommen";
            this.rbStatus1.UseVisualStyleBackColor = true;
            // 
            // rbStatus0
            // 
            this.rbStatus0.AutoSize = true;
            this.rbStatus0.Location = new System.Drawing.Point(6, 129);
            this.rbStatus0.Name = "rbStatus0";
            this.rbStatus0.Size = new System.Drawing.Size(95, 17);
            this.rbStatus0.TabIndex = 24;
            this.rbStatus0.TabStop = true;
            this.rbStatus0.Text = "Mangelhinweis";
            this.rbStatus0.UseVisualStyleBackColor = true;
            // 
            // tbNummer
            // 
            this.tbNummer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbNummer.Location = new System.Drawing.Point(56, 7);
            this.tbNummer.Name = "tbNummer";
            this.tbNummer.ReadOnly = true;
            this.tbNummer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tbNummer.Size = new System.Drawing.Size(57, 13);
            this.tbNummer.TabIndex = 23;
            this.tbNummer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNummer
            // 
            this.lblNummer.AutoSize = true;
            this.lblNummer.Location = new System.Drawing.Point(3, 7);
            this.lblNummer.Name = "lblNummer";
            this.lblNummer.Size = new System.Drawing.Size(49, 13);
            this.lblNummer.TabIndex = 22;
            this.lblNummer.Text = "Nummer:";
            // 
            // tbBehebungsvorschlag
            // 
            this.tbBehebungsvorschlag.Location = new System.Drawing.Point(5, 364);
            this.tbBehebungsvorschlag.Multiline = true;
            this.tbBehebungsvorschlag.Name = "tbBehebungsvorschlag";
            this.tbBehebungsvorschlag.Size = new System.Drawing.Size(301, 79);
            this.tbBehebungsvorschlag.TabIndex = 19;
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(162, 449);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(144, 31);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "Mangel hinzufügen";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // lblBehebungsvorschlag
            // 
            this.lblBehebungsvorschlag.AutoSize = true;
            this.lblBehebungsvorschlag.Location = new System.Drawing.Point(3, 348);
            this.lblBehebungsvorschlag.Name = "lblBehebungsvorschlag";
            this.lblBehebungsvorschlag.Size = new System.Drawing.Size(110, 13);
            this.lblBehebungsvorschlag.TabIndex = 18;
            this.lblBehebungsvorschlag.Text = "Behebungsvorschlag:";
            // 
            // tbMangeltext
            // 
            this.tbMangeltext.Location = new System.Drawing.Point(5, 254);
            this.tbMangeltext.Multiline = true;
            this.tbMangeltext.Name = "tbMangeltext";
            this.tbMangeltext.Size = new System.Drawing.Size(301, 79);
            this.tbMangeltext.TabIndex = 17;
            // 
            // lblMangeltext
            // 
            this.lblMangeltext.AutoSize = true;
            this.lblMangeltext.Location = new System.Drawing.Point(3, 238);
            this.lblMangeltext.Name = "lblMangeltext";
            this.lblMangeltext.Size = new System.Drawing.Size(62, 13);
            this.lblMangeltext.TabIndex = 16;
            this.lblMangeltext.Text = "Mangeltext:";
            // 
            // cbLebensgefahr
            // 
            this.cbLebensgefahr.AutoSize = true;
            this.cbLebensgefahr.Location = new System.Drawing.Point(180, 97);
            this.cbLebensgefahr.Name = "cbLebensgefahr";
            this.cbLebensgefahr.Size = new System.Drawing.Size(105, 17);
            this.cbLebensgefahr.TabIndex = 15;
            this.cbLebensgefahr.Text = "Gefahr in Verzug";
            this.cbLebensgefahr.UseVisualStyleBackColor = true;
            // 
            // tbTitel
            // 
            this.tbTitel.BackColor = System.Drawing.SystemColors.Control;
            this.tbTitel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbTitel.Location = new System.Drawing.Point(56, 26);
            this.tbTitel.Multiline = true;
            this.tbTitel.Name = "tbTitel";
            this.tbTitel.ReadOnly = true;
            this.tbTitel.Size = new System.Drawing.Size(250, 62);
            this.tbTitel.TabIndex = 14;
            // 
            // dtpFrist
            // 
            this.dtpFrist.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrist.Location = new System.Drawing.Point(56, 94);
            this.dtpFrist.Name = "dtpFrist";
            this.dtpFrist.Size = new System.Drawing.Size(94, 20);
            this.dtpFrist.TabIndex = 13;
            this.dtpFrist.Visible = false;
            // 
            // cbFrist
            // 
            this.cbFrist.AutoSize = true;
            this.cbFrist.Location = new System.Drawing.Point(5, 97);
            this.cbFrist.Name = "cbFrist";
            this.cbFrist.Size = new System.Drawing.Size(45, 17);
            this.cbFrist.TabIndex = 12;
            this.cbFrist.Text = "Frist";
            this.cbFrist.UseVisualStyleBackColor = true;
            this.cbFrist.CheckedChanged += new System.EventHandler(this.CbFristCheckedChanged);
            // 
            // lblMangeltitel
            // 
            this.lblMangeltitel.AutoSize = true;
            this.lblMangeltitel.Location = new System.Drawing.Point(3, 26);
            this.lblMangeltitel.Name = "lblMangeltitel";
            this.lblMangeltitel.Size = new System.Drawing.Size(30, 13);
            this.lblMangeltitel.TabIndex = 8;
            this.lblMangeltitel.Text = "Titel:";
            // 
            // FormMaengelliste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 534);
            this.Controls.Add(this.tcMaengel);
            this.Name = "FormMaengelliste";
            this.Text = "Auswahl aus Mängelkatalog";
            this.tcMaengel.ResumeLayout(false);
            this.tpMaengelliste.ResumeLayout(false);
            this.pnlMaengelliste.ResumeLayout(false);
            this.pnlMaengelliste.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMangelliste)).EndInit();
            this.tpEdit.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
