/*
 * Hosts a tabbed data-entry form built from a FrmStructureModel: callers add pages with AddTab,
 * then fill them with AddControl, which picks a Uni* control class from the runtime type of each
 * FormField and places it in a tab or container control. The arrow buttons move between pages, and
 * the right arrow on the last page or the OK button runs StoreChanges, which raises OnStoreForm
 * and then either reports the error or offers to open the PDF and closes. Closing without a
 * successful store raises OnCancelForm. TabIcons and TabColors are shared by AddTab and the
 * owner-drawn tab headers, oldSize drives list resizing, and the Shown handler runs DoAfterInit on
 * every control and marks the form visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDF.Parser;
using PDF.Parser.Frm;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.View.ParserControls;
using PDF.ViewModel;
using SharedViews;
using MeldaVex.DBConnection;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;
using MHSingleton;
using TabControl = System.Windows.Forms.TabControl;

namespace PDF.View
{
    public partial class FormFormular : FormBase, IWinFormView, IFlowContainer
    {
        /// <summary>
        /// Static initializers run once and in order, so MaxControlWidth is fixed at 500 - 50 =
        /// 450; assigning ChosenWidth later does not update it.
        /// </summary>
        public static int ChosenWidth = 500;

        public static int MaxControlWidth = ChosenWidth - 50;



        /// <summary>
        /// Shared image list: AddTab adds icons keyed by file name, the constructor attaches it to
        /// tabControl, and DrawTabButton looks images up by each UniTab's ImageIndex.
        /// </summary>
        public ImageList TabIcons;



        /// <summary>
        /// Filled by InvokeStoreForm from the handler's ErrorMessage and shown in the failure
        /// dialog of StoreChanges.
        /// </summary>
        private string errorInfo;

        /// <summary>
        /// Set only by StoreChanges; the FormClosed handler raises OnCancelForm whenever this is
        /// false, including after a failed store.
        /// </summary>
        private bool stored;

        private readonly FrmStructureModel frmModel;

        /// <summary>
        /// Size seen at the last SizeChanged, so each resize applies only the difference to the
        /// list boxes.
        /// </summary>
        private Size oldSize;

        /// <summary>
        /// Set to true only at the end of the Shown handler, even if some DoAfterInit calls failed;
        /// Invisible reports its inverse.
        /// </summary>
        private bool formVisible;

        /// <summary>
        /// The handler's bool result decides whether the store counts as successful; with several
        /// subscribers a multicast delegate returns only the last handler's result.
        /// </summary>
        public event StoreFormEventHandler OnStoreForm;

        /// <summary>
        /// Raised on close when nothing was stored; the handler's result is ignored.
        /// </summary>
        public event StoreFormEventHandler OnCancelForm;

        public string FieldName => "FormFormular";

        public int RowConfig { get; set; }

        public FieldType FieldType => FieldType.Form;

        public bool ReadOnly { get; set; }

        public int FieldWidth { get; set; }

        public object FieldTag { get; set; }

        protected override int GetViewId()
        {
            return 10014;
        }

        /// <summary>
        /// Any close without a successful store, whether by window button or the "Beenden" choice
        /// in the error dialog, counts as a cancel.
        /// </summary>
        private void FormFormularFormClosed(object sender, FormClosedEventArgs e)
        {
            if (!stored)
                InvokeCancelForm();
        }

        /// <summary>
        /// DrawTabButton indexes this dictionary directly, so every page must be registered through
        /// SetTabHeader before it is painted, or drawing throws KeyNotFoundException; AddTab
        /// registers each page right after adding it.
        /// </summary>
        private readonly Dictionary<TabPage, System.Drawing.Color> TabColors = new Dictionary<TabPage, System.Drawing.Color>();

        public FormFormular(ControllerBase controller)
            : base(controller)
        {
            InitializeComponent();

            TabIcons = new ImageList();

            TabIcons.ImageSize = new Size(32, 32);

            MandatorySubControls = new List<IParserControl>();

            frmModel = ViewModel as FrmStructureModel;

            // Without a FrmStructureModel the constructor stops here, so the tab control keeps its
            // default drawing and has no image list.
            if (frmModel == null) return;

            frmModel.Doctype = Doctype.Form;

            tabControl.ImageList = TabIcons;

            // Owner drawing hands all tab header painting to DrawTabButton, which applies the
            // per-page colors and icons.
            tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;

            tabControl.DrawItem += DrawTabButton;

            // Raises the header height to 36 pixels so the 32x32 icons, drawn 2 pixels down, fit.
            tabControl.ItemSize = new Size(tabControl.ItemSize.Width, 36);

            // Starting point for the first resize delta in FormFormular_SizeChanged.
            oldSize = Size; 
        }

        public void SetTabHeader(TabPage page, Color color)
        {
            TabColors[page] = color;

            // Invalidate forces the owner-drawn headers to repaint with the new color.
            tabControl.Invalidate();
        }

        /// <summary>
        /// Paints one header: the page color fills the bounds, the icon sits at the left edge 2
        /// pixels down, and the text follows the icon, vertically centred on the icon height (40
        /// when there is no icon); for a 32 pixel icon and 13 pixel text the text top is Top + 16 -
        /// 6.5 + 2 = Top + 11.5. Every page must be a UniTab, because of the casts below.
        /// </summary>
        private void DrawTabButton(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();

            using (Brush br = new SolidBrush(TabColors[tabControl.TabPages[e.Index]]))
            {
                int yAlign = 2;

                e.Graphics.FillRectangle(br, e.Bounds);

                int imgWidth = 0;

                int imgHeight = 40;

                if (((UniTab)Tabs[e.Index]).ImageIndex >= 0)
                {
                    Image img = TabIcons.Images[((UniTab)Tabs[e.Index]).ImageIndex];

                    e.Graphics.DrawImage(img, new Rectangle(e.Bounds.Left, e.Bounds.Top + yAlign, img.Width, img.Height));

                    imgWidth = img.Width;

                    imgHeight = img.Height;
                }

                SizeF sf = e.Graphics.MeasureString(tabControl.TabPages[e.Index].Text, e.Font);

                e.Graphics.DrawString(tabControl.TabPages[e.Index].Text, e.Font, Brushes.Black,

                    e.Bounds.Left + imgWidth, e.Bounds.Top + imgHeight / 2 - sf.Height / 2f + yAlign);

                Rectangle rect = e.Bounds;

                // Offset then Inflate moves the top edge down by 2 and leaves the bottom in place,
                // so the gray frame spans Top + 2 to Bottom.
                rect.Offset(0, 1);

                rect.Inflate(0, -1);

                e.Graphics.DrawRectangle(Pens.DarkGray, rect);

                e.DrawFocusRectangle();
            }
        }

        protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e)
        {
            // Pumps pending messages before handling; the check after it stops Invoke from running
            // on a disposed form or one without a window handle, where it would throw.
            Application.DoEvents();

            if (IsDisposed || !IsHandleCreated) return;

            // Change 713 is marshalled synchronously onto the UI thread through Invoke; all other
            // changes go to the base class.
            if (e.ChangeId == 713)
            {
                HandleRefresh hr = RefreshLists;

                Invoke(hr, new object[] { sender, e.Parameter });

                return;
            }

            base.ControllerOnNotifyChange(sender, e);
        }
        
        #region Organisation

        private void RefreshLists(object sender, object message)
        {
        }

        protected override void RefreshView()
        {
            RefreshLists(null, null);
        }

        private delegate void HandleRefresh(object sender, object message);

        private bool InvokeStoreForm()
        {
            // Copying the event to a local keeps the null check and the call on the same delegate
            // list.
            StoreFormEventHandler storeForm = OnStoreForm;

            // No subscriber counts as a failed store, and errorInfo keeps whatever value it had
            // before.
            if (storeForm == null) return false;

            StoreFormEventArgs args = new StoreFormEventArgs();

            // This local shadows the stored field; StoreChanges assigns the field from the return
            // value.
            bool stored = storeForm(this, args);

            errorInfo = args.ErrorMessage;

            return stored;
        }

        private void InvokeCancelForm()
        {
            StoreFormEventHandler cancelForm = OnCancelForm;

            if (cancelForm == null) return;

            StoreFormEventArgs args = new StoreFormEventArgs();

            cancelForm(this, args);
        }

        /// <summary>
        /// Returns the new page as an object that callers pass back to AddControl as the father of
        /// its fields, or null after logging an exception.
        /// </summary>
        public object AddTab(FormTab tab)
        {
            try
            {
                if (tab.IconFile != null)
                {
                    try
                    {
                        // Icon paths are resolved against the model's GetVorlagenDir; the image is
                        // cached under the IconFile name, so a name used by several tabs is loaded
                        // once.
                        string fileName = Path.Combine(frmModel.GetVorlagenDir(), tab.IconFile);

                        if (!TabIcons.Images.ContainsKey(tab.IconFile))
                        {
                            TabIcons.Images.Add(tab.IconFile, Image.FromFile(fileName));
                        }
                    }
                    catch
                    {
                    }
                }

                // UniTab gets the shared image list and this form as its flow container.
                UniTab page = new UniTab(tab, TabIcons, this);

                tabControl.TabPages.Add(page);
                
                SetTabHeader(page, DefaultBackColor);

                // TabPages.Add appends, so the last index is the page just added.
                TabPage result = tabControl.TabPages[tabControl.TabCount - 1];

                result.Dock = DockStyle.Fill;

                result.AutoScrollMinSize = new Size(5, 5);

                return result;
            }
            catch (Exception e)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.UnexpectedError);

                return null;
            }
        }

        /// <summary>
        /// The father must be a UniTab from AddTab or a UniContainerControl made earlier by this
        /// method; any other object adds nothing and returns null.
        /// </summary>
        public IParserControl AddControl(object father, FormField field)
        {
            UniTab tpFather = father as UniTab;

            UniContainerControl containerFather = father as UniContainerControl;

            if (tpFather != null || containerFather != null)
            {
                FormField added = field;

                // The control is built first and then placed; for nested containers the created
                // UniContainerControl becomes a valid father for later calls.
                Control ctrl = GetFieldControl(added, tpFather != null ? tpFather : (IFlowContainer)containerFather, Ctrl);

                if (tpFather != null)
                {
                    tpFather.AddControl(ctrl);
                }
                else
                {
                    containerFather.AddControl(ctrl);
                }

                return ctrl as IParserControl;
            }
            return null;
        }

        public ControllerBase Controller => Ctrl;

        /// <summary>
        /// Chooses the control class by testing the field's runtime type in this order, and the
        /// first match wins. An unmatched type, or an exception while constructing, which is
        /// logged, yields null. Only text boxes receive the controller, and buttons receive the
        /// model's GetVorlagenDir path.
        /// </summary>
        private Control GetFieldControl(FormField field, IFlowContainer container, ControllerBase Controller)
        {
            Control c = null;

            try
            {
                if (field is ContainerFormField)
                    c = AddContainer((ContainerFormField)field, container);
                else
                    if (field is TextFormField)
                    c = AddTextBox((TextFormField)field, container, Controller);
                else
                    if (field is ComboBoxFormField)
                    c = AddComboBox((ComboBoxFormField)field, container);
                else
                    if (field is CheckBoxFormField)
                    c = AddCheckBox((CheckBoxFormField)field, container);
                else
                    if (field is RadioFormField)
                    c = AddRadioBox((RadioFormField)field, container);
                else
                    if (field is ListBoxFormField)
                    c = AddListBox((ListBoxFormField)field, container);
                else
                    if (field is PictureFormField)
                    c = AddPictureBox((PictureFormField)field, container);
                else
                    if (field is ButtonFormField)
                    c = AddButtonBox((ButtonFormField)field, container, frmModel.GetVorlagenDir());
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.UnexpectedError);
            }
            return c;
        }

        /// <summary>
        /// Four variants: MultiSelection picks the multi-selection or radio family, and a non-null
        /// Sonstige picks the variant with an extra text input.
        /// </summary>
        private Control AddRadioBox(RadioFormField field, IFlowContainer container)
        {
            if (field.MultiSelection)
            {
                if (field.Sonstige == null) return new UniMultiSelection(field, container);

                return new UniMultiSelectionText(field, container);
            }

            if (field.Sonstige == null) return new UniRadioBox(field, container);

            return new UniRadioTextBox(field, container);
        }

        private Control AddPictureBox(PictureFormField field, IFlowContainer container)
        {
            // Signature pictures get a signature box; others get a plain image box.
            if (!field.Signature) return new UniImageBox(field, container);

            return new UniSignatureBox(field, container);
        }

        private Control AddButtonBox(ButtonFormField field, IFlowContainer container, string path)
        {
            return new UniButtonBox(field, container, path);
        }

        private Control AddContainer(ContainerFormField field, IFlowContainer container)
        {
            return new UniContainerControl(field, container);
        }

        private Control AddComboBox(ComboBoxFormField field, IFlowContainer container)
        {
            // Searchable combo boxes get the search variant.
            if (!field.Searchable) return new UniComboBox(field, container);

            return new UniSearchComboBox(field, container);
        }

        private Control AddCheckBox(CheckBoxFormField field, IFlowContainer container)
        {
            return new UniCheckBox(field, container);
        }

        private Control AddTextBox(TextFormField field, IFlowContainer container, ControllerBase ctrl)
        {
            return new UniTextBox(field, container, ctrl);
        }

        private Control AddListBox(ListBoxFormField field, IFlowContainer container)
        {
            return new UniListBox(field, container);
        }
        #endregion

        #region Buttons

        /// <summary>
        /// Advances one page; on the last page it stores directly, without the mandatory check that
        /// the OK button makes. With 3 tabs and index 2, or with no tabs (index -1), the condition
        /// fails and StoreChanges runs.
        /// </summary>
        private void BtnRightClick(object sender, EventArgs e)
        {
            if (tabControl.SelectedIndex < tabControl.TabCount - 1)
                tabControl.SelectedIndex += 1;
            else
            {
                StoreChanges();
            }
        }

        private void BtnLeftClick(object sender, EventArgs e)
        {
            // Stops at the first page; there is no wrap-around.
            if (tabControl.SelectedIndex > 0)
                tabControl.SelectedIndex -= 1;
        }

        private void BtnOkClick(object sender, EventArgs e)
        {
            try
            {
                // When mandatory data is missing, the user must confirm with OK in the warning
                // dialog, and any other result leaves the form open without storing.
                if (!frmModel.MandatoryOk())
                {
                    WinProgressDialog dlgSingleton = new WinProgressDialog("Warnung",

                        "Es wurden nicht alle nötigen Informationen eingegeben. Wollen Sie trotzdem speichern?",

                        "Ok",

                        "Abbruch")

                    {
                        StartPosition = FormStartPosition.CenterScreen, FinishBtn = { Visible = true }, CancelBtn = { Visible = true }

                    };

                    dlgSingleton.FinishBtn.DialogResult = DialogResult.OK;

                    dlgSingleton.CancelBtn.DialogResult = DialogResult.Cancel;

                    if (dlgSingleton.ShowDialog() != DialogResult.OK) return;
                }

                StoreChanges();
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.UnexpectedError);
            }
        }
        /// <summary>
        /// Stores through OnStoreForm and then decides how the form ends. On failure the
        /// "Korrigieren" (OK) choice keeps the form open for editing and "Beenden" (Cancel) closes
        /// it, which raises OnCancelForm because stored is false. On success the form always
        /// closes, after an optional request to open the PDF.
        /// </summary>
        private void StoreChanges()
        {
            stored = InvokeStoreForm();

            // Dropping TopMost lets the TopMost dialogs below appear over this form.
            TopMost = false;

            if (!stored)
            {
                WinProgressDialog dlg = new WinProgressDialog("Fehler",

                    "Fehler beim Speichern des Formulars.\n" + "Details:\n\n" + errorInfo,

                    "Korrigieren", "Beenden")

                {
                    StartPosition = FormStartPosition.CenterScreen, TopMost = true, FinishBtn = { Visible = true }, CancelBtn = { Visible = true }
                };

                dlg.FinishBtn.DialogResult = DialogResult.OK;

                dlg.CancelBtn.DialogResult = DialogResult.Cancel;

                if (dlg.ShowDialog() == DialogResult.Cancel)

                    Close();
            }

            else
            {
                // Requires the view model to also be a PdfStructureModel; the PDF prompt appears
                // only when the parser's destination has a file name.
                string pdfLink = ((PdfStructureModel)frmModel).Parser.DestinationInfo.OpenPDFFileName;

                if (!string.IsNullOrEmpty(pdfLink))
                {
                    WinProgressDialog dlg = new WinProgressDialog("PDF",

                        "Wollen Sie aus den Daten, die in die FRM-Datei eingegeben wurden eine PDF-Datei erstellen?",

                        "Ja", "Nein")

                    {
                        StartPosition = FormStartPosition.CenterScreen, TopMost = true, FinishBtn = { Visible = true }, CancelBtn = { Visible = true }

                    };

                    dlg.FinishBtn.DialogResult = DialogResult.OK;

                    dlg.CancelBtn.DialogResult = DialogResult.Cancel;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // On yes, the controller receives action 710 with the /OPENPDF key and the
                        // file name before the form closes.
                        Ctrl.HandleAction(710, new PropertyItem() { Key = "/OPENPDF", Value = pdfLink });
                    }
                    else
                        Close();
                }

                Close();
            }
        }

        #endregion

        #region IParserContainerControl Members

        /// <summary>
        /// Builds a new list on every access and casts every page, so a page that does not
        /// implement IParserContainerControl throws InvalidCastException.
        /// </summary>
        public List<IParserContainerControl> Tabs
        {
            get
            {
                List<IParserContainerControl> result = new List<IParserContainerControl>();

                foreach (TabPage page in tabControl.TabPages)
                {
                    result.Add((IParserContainerControl)page);
                }
                return result;
            }
        }

        #endregion

        #region Implementation of IParserField

        /// <summary>
        /// Fields, GetAllFields and GetNextLevelFields all return only the top-level tabs, not the
        /// controls nested in them, each as a fresh list.
        /// </summary>
        public List<IParserField> Fields
        {
            get
            {
                return Tabs.Cast<IParserField>().ToList<IParserField>();
            }
        }

        public List<IParserField> GetAllFields()
        {
            List<IParserField> allFields = new List<IParserField>();

            foreach (IParserContainerControl control in Tabs)
            {
                allFields.Add(control);
            }
            return allFields;
        }

        public List<IParserField> GetNextLevelFields()
        {
            return new List<IParserField>(Tabs);
        }

        #endregion

        #region Implementation IParserMandatoryCollection

        public bool Mandatory { get; set; }

        public void RefreshMandatory(bool childIsMandatory) { }

        /// <summary>
        /// True as soon as any tab requires a value; false when there are no tabs.
        /// </summary>
        public bool RequiresValue
        {
            get
            {
                foreach (IParserContainerControl control in Tabs)
                {
                    if (control.RequiresValue) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Keeps a duplicate-free set of controls that are still mandatory. Example: A true gives
        /// [A] and Mandatory true, a repeated A true changes nothing, and A false gives [] and
        /// Mandatory false.
        /// </summary>
        public void MandatorySubControlChanged(bool stillmandatory, IParserControl sender)
        {
            if (stillmandatory && !MandatorySubControls.Contains(sender))
            {
                MandatorySubControls.Add(sender);
            }
            else if (!stillmandatory && MandatorySubControls.Contains(sender))
            {
                MandatorySubControls.Remove(sender);
            }
            Mandatory = MandatorySubControls.Count > 0;
        }

        public List<IParserControl> MandatorySubControls { get; set; }

        #endregion

        #region IParserControl Memebers

        /// <summary>
        /// Stays true until the Shown handler has completed.
        /// </summary>
        public bool Invisible
        {
            get { return !FormVisible(); }
        }

        #endregion

        /// <summary>
        /// Adds the change in window size to every UniListBox and its DataGridView so lists grow
        /// and shrink with the form; going from 500x300 to 600x400 enlarges each by 100x100. Other
        /// control types are not resized.
        /// </summary>
        private void FormFormular_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (IParserContainerControl form in Tabs)
                {
                    foreach (UniListBox list in form.GetAllControls().OfType<UniListBox>())
                    {
                        ((DataGridView)list.Control).Size = ((DataGridView)list.Control).Size + (Size - oldSize);

                        list.Size = list.Size + (Size - oldSize);
                    }
                }
                oldSize = Size;
            }
            catch (Exception x)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(x, MhLogEntry.MessageStatus.UnexpectedError);
            }
        }

        private void FormFormular_Shown(object sender, EventArgs e)
        {
            try
            {
                // Registers this form as the calling view in the shared content holder before the
                // controls' post-initialization runs.
                SingletonProvider<GlobalContentHolder>.Instance.CallingView = this;

                foreach (IParserContainerControl page in Tabs)
                {
                    foreach (IParserControl ctrl in page.GetAllControls())
                    {
                        // Each control's DoAfterInit failure is logged on its own, so one failing
                        // control does not stop the rest; null entries are skipped.
                        try
                        {
                            if (ctrl == null) continue;

                            ctrl.DoAfterInit();
                        }
                        catch (Exception x)
                        {
                            SingletonProvider<MhErrorLogger>.Instance.Add(x, MhLogEntry.MessageStatus.UnexpectedError);
                        }
                    }
                }
            }
            catch (Exception x)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(x, MhLogEntry.MessageStatus.UnexpectedError);
            }
            formVisible = true;
        }

        public void EnDisableFlowBreak(IParserControl ctrl, bool visible) { }

        void IFormView.Show()
        {
            Show();
        }

        public bool FormVisible()
        {
            return formVisible;
        }

        /// <summary>
        /// Restores the position from application settings; the size comes from the same settings
        /// below.
        /// </summary>
        protected override Point GetFormLocation()
        {
            return Properties.Settings.Default.FormLocation;
        }

        protected override Size GetFormSize()
        {
            return Properties.Settings.Default.FormSize;
        }

        protected override void SaveFormLocation()
        {
            Properties.Settings.Default.FormLocation = Location;

            // When maximized or minimized, RestoreBounds gives the normal-window size, so the next
            // start opens at that size; Save persists both values.
            Properties.Settings.Default.FormSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;

            Properties.Settings.Default.Save();
        }

        #region Explicit IParserField Members

        /// <summary>
        /// The IParserField Name and Visible members map directly onto the form's own properties.
        /// </summary>
        string IParserField.Name
        {
            get { return Name; }
            set { Name = value; }
        }
        bool IParserField.Visible
        {
            get { return Visible; }
            set { Visible = value; }
        }
        #endregion
    }
}
