using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MHSingleton;
using PDF.Parser.Interfaces;
using PDF.Parser.Parser;
using PDF.Parser.Configs;
using PDF.View.Properties;
using PDF.ViewModel;
using SharedViews;
using WNClassLibrary;
using static WNClassLibrary.UnitTypeDefs;
using WNDBConnection;
using WNWindowsExtensions;
using Xfinium.Graphics.Gdi;
using Xfinium.Pdf.View;
using SortOrder = System.Windows.Forms.SortOrder;

// ReSharper disable All

namespace PDF.View
{
    /// <summary>
    /// Shared state between the handlers lives in the fields below: lastSelected is the node whose
    /// values the editors show, and acceptedConfigs caches, per field name, the configs the field
    /// may be saved in.
    /// </summary>
    public class FormPdfStructure : FormBase
    {
        /// <summary>
        /// Filled with an "as" cast of the base ViewModel, so it is null when the view model has
        /// another type; most methods dereference it with the null-forgiving operator.
        /// </summary>
        private readonly PdfStructureModel? pdfStructModel;

        // width of the pdf view panel when the zoom was initialized
        private int pdfViewStartWidth;

        // variables that determine the currently selected node in the tree view
        private TreeNode lastSelected;

        // determines if the form can be closed (may ask the user to save changes, which can abort the form closing)
        private bool closeForm;

        // determines if there are unsaved changes
        private bool unsavedChanges;

        // context menu with delete and cut
        private ContextMenuStrip? docMenu;

        /// <summary>
        /// The same value is passed as the argument of the controller action that Reopen uses to
        /// open this form again.
        /// </summary>
        protected override int GetViewId()
        {
            return 10007;
        }

        // All global template fields
        private readonly List<TemplateFieldNode> globals = new();

        // saves a field selection with a bool, so that the message for highlighting of the doc file is not sent when tvFields_AfterSelect is triggered, but the directly before sent message
        private bool sendSelection = true;

        // labels in the context menu
        private readonly ToolStripMenuItem pasteLabel = new("Einfügen");
        /// <summary>
        /// The menu items are created once and reused: each right click clears the menu and adds
        /// again whichever of them fit the clicked node, and their MouseDown handlers are attached
        /// a single time in InitContextMenu.
        /// </summary>
        private readonly ToolStripMenuItem deleteLabel = new("Löschen");
        private readonly ToolStripMenuItem cutLabel = new("Ausschneiden");
        private readonly ToolStripMenuItem dependencyLabel = new("Verwendungen überprüfen");
        /// <summary>
        /// Rebuilt on every right click in tvFields_NodeMouseClick, one entry per other config that
        /// accepts the clicked field.
        /// </summary>
        private readonly List<ToolStripMenuItem> goToLabels = new();

        // dictionary of available config files for a ConfigField
        private readonly Dictionary<string, List<string>> acceptedConfigs = new();

        // Node for copying and pasting
        private TreeNode? clickedNode;
        /// <summary>
        /// Clipboard data format name shared by cut (SetData), paste (GetData) and the enabled
        /// state of the paste menu item, so all three must use this same key.
        /// </summary>
        private string clipboardKey = "currentTemplateField";

        // optimize combobox at template field
        private bool afterSelect;

        // create a new cancellationTokenSource for dependencies of pagefields
        private CancellationTokenSource cts = new();

        private IContainer components;
        private Label lbTyp;
        private ComboBox cbType;
        private Button btnAddField;
        private TreeView tvTables;
        private TextBox tbTable;
        private Button btnSaveParam;
        private Button btnSaveTable;
        private Label lbTable;
        private TextBox tbSqlCondition;
        private TextBox tbAusgangfeld;
        private TextBox tbAusgangstabelle;
        private Label lbParameter;
        private Label lbAusgangsfeld;
        private Label lbAusgangstabelle;
        private GroupBox gbSqlCondition;
        /// <summary>
        /// Not a designer control: it always points at the radio button that was checked last, and
        /// SaveTable and AddTable compare its Text with "SQL" to decide between a select statement
        /// and a condition.
        /// </summary>
        private RadioButton rbSelSqlCond;
        private RadioButton rbCond;
        private RadioButton rbSql;
        private Button btnSaveConfig;
        private Label lbParameterName;
        private Button btnPrefill;
        private CheckBox chkMaster;
        private Label lbFather;
        private ComboBox cbFather;
        private Button btnAddDefault;
        private Label lblDefaultFields;
        private TreeView tvDefaultFields;
        private Label lblScript;
        private TextBox tbScript;
        private Button btnSaveField;
        /// <summary>
        /// Root level holds the main config node, followed by an "EXTRA" node for additional
        /// configs; the sorter keeps "EXTRA" at the end.
        /// </summary>
        private TreeView tvFields;
        private TextBox tbWriteBack;
        private Label lblWriteBack;
        private TextBox tbFieldName;
        private Label lblFieldName;
        private Label lblCategory;
        private ComboBox cbCategory;
        private TextBox tbDefaultName;
        private Label lblDefaultName;
        private TextBox tbDocScript;
        private Label lblDocScript;
        /// <summary>
        /// PDF preview that ShowPdf loads for main-config page fields of a PDF document;
        /// EnableFields hides it for every other node.
        /// </summary>
        private PdfDocumentView documentView;
        private SplitContainer scConfigCreaterPdfviewer;
        private SplitContainer scTreesField;
        private SplitContainer scTablesFields;
        private SplitContainer scTableDefaults;
        private SplitContainer scTableParam;
        /// <summary>
        /// Its DataSource is first the list of all config names, then, for a selected page field,
        /// the list of configs that accept the field (GetAvailableConfigs); index 0 is the main
        /// config.
        /// </summary>
        private ComboBox cbSaveIn;
        /// <summary>
        /// Percent value between 5 and 200 in steps of 5 (default 70), multiplied by the panel
        /// width ratio to get the viewer zoom.
        /// </summary>
        private NumericUpDown numZoom;
        private Label lblZoom;
        private Button btnCancel;
        private Panel pnlField;
        private Panel pnlParameter;
        private Panel pnlDefaultFields;
        private Panel pnlTable;
        private Button btnCancelTable;
        private Button btnCancelParam;
        private Button btnAddTable;

        /// <summary>
        /// The order of the steps matters: the controls must exist before defaults are set, the
        /// trees must be built before InitIcons walks them, and the document type is only read if a
        /// caller stored it in the controller's ExchangeObject beforehand.
        /// </summary>
        public FormPdfStructure(ControllerBase controller)
            : base(controller)
        {
            this.InitializeComponent();

            // Selects the first category ("ONADD") so the category combo box never starts empty.
            cbCategory.SelectedIndex = 0;  // set default value of the category tag
            this.pdfStructModel = this.ViewModel as PdfStructureModel;
            // rbSql is checked in the designer before its CheckedChanged handler is attached, so
            // the handler that normally tracks the checked button never ran; this assignment keeps
            // rbSelSqlCond in line with the visible state.
            this.rbSelSqlCond = this.rbSql;  // set default value for capsulating the select sql or condition

            this.lbParameterName.Text = "";  // avoid text cursor  

            // Without an exchange object the trees stay empty, and no context menu or save-in list
            // is set up.
            if (this.Ctrl.ExchangeObject != null)  // initialize Form
            {
                // The cast unboxes a Doctype; any other boxed type throws here, before the try
                // block of InitDependingOnFileType is entered.
                this.InitDependingOnFileType((Doctype)this.Ctrl.ExchangeObject);
            }

            // The value is consumed once; Reopen stores a new one before asking the controller to
            // open this form again.
            this.Ctrl.ExchangeObject = null!;

            // Runs last because it sets icons on the nodes that the initialisation above created.
            this.InitIcons();
        }

        /// <summary>
        /// Both image lists are looked up by key in SetIconForTreeNode, so the insertion order only
        /// has to match the key names given right after each Add; calling this again replaces both
        /// lists and reapplies every icon.
        /// </summary>
        private void InitIcons()
        {
            // File icons
            var img = new ImageList();
            img.Images.Add(Resources.FrmDoc);  // "DOC" [0]
            img.Images.SetKeyName(img.Images.Count - 1, "DOC");
            img.Images.Add(Resources.FrmProperty);  // "PROPERTY" [1]
            img.Images.SetKeyName(img.Images.Count - 1, "PROPERTY");
            img.Images.Add(Resources.CnfgTable);  // "TABLE" [2]
            img.Images.SetKeyName(img.Images.Count - 1, "TABLE");
            img.Images.Add(Resources.CnfgParameter);  // "PARAMETER" [3]
            img.Images.SetKeyName(img.Images.Count - 1, "PARAMETER");

            // The list must be assigned before the loop, because SetIconForTreeNode reads
            // tv.ImageList to resolve keys.
            this.tvTables.ImageList = img;
            // The foreach casts every node to ConfigTreeNode, so every node put into this tree has
            // to be a ConfigTreeNode or the cast throws.
            foreach (ConfigTreeNode node in this.tvTables.FlattenTree())
            {
                this.SetIconForTreeNode(node, this.tvTables);
            }

            // Doc icons
            var img2 = new ImageList();
            img2.Images.Add(Resources.FrmDoc);   // "DOC" [0]
            img2.Images.SetKeyName(img2.Images.Count - 1, "DOC");
            img2.Images.Add(Resources.FrmGlobal);   // "GLOBAL" [1]
            img2.Images.SetKeyName(img2.Images.Count - 1, "GLOBAL");
            img2.Images.Add(Resources.FrmNone);   // "NONE" [2]
            img2.Images.SetKeyName(img2.Images.Count - 1, "NONE");
            img2.Images.Add(Resources.FrmTab);   // "PAGE" [3]
            img2.Images.SetKeyName(img2.Images.Count - 1, "PAGE");
            img2.Images.Add(Resources.FrmText);   // "TEXT" [4]
            img2.Images.SetKeyName(img2.Images.Count - 1, "TEXT");
            img2.Images.Add(Resources.FrmCheckbox);   // "CHECKBOX" [5]
            img2.Images.SetKeyName(img2.Images.Count - 1, "CHECKBOX");
            img2.Images.Add(Resources.FrmCombobox);   // "COMBOBOX" [6]
            img2.Images.SetKeyName(img2.Images.Count - 1, "COMBOBOX");
            img2.Images.Add(Resources.FrmImage);   // "IMAGE" [7]
            img2.Images.SetKeyName(img2.Images.Count - 1, "IMAGE");
            img2.Images.Add(Resources.FrmRadiobutton);   // "RADIOBUTTON" [8]
            img2.Images.SetKeyName(img2.Images.Count - 1, "RADIOBUTTON");
            img2.Images.Add(Resources.FrmListbox);   // "LISTBOX" [9]
            img2.Images.SetKeyName(img2.Images.Count - 1, "LISTBOX");
            img2.Images.Add(Resources.FrmButton);   // "BUTTON" [10]
            img2.Images.SetKeyName(img2.Images.Count - 1, "BUTTON");

            // tvFields gets its own list with field-type keys; a key missing from a tree's list
            // (for example "PROPERTY" here) makes IndexOfKey return -1.
            this.tvFields.ImageList = img2;
            foreach (ConfigTreeNode node in this.tvFields.FlattenTree())
            {
                this.SetIconForTreeNode(node, this.tvFields);
            }

            foreach (ConfigTreeNode node in this.tvTables.FlattenTree())
            {
                this.SetIconForTreeNode(node, this.tvTables);
            }
        }

        /// <summary>
        /// Chooses the icon key from the node type, and for page fields from the field type of the
        /// node's Tf; node types without a case (such as categories, default fields or config
        /// nodes) keep whatever indices they already had.
        /// </summary>
        private void SetIconForTreeNode(ConfigTreeNode node, TreeView tv)
        {
            switch (node.Type)
            {
                case NodeType.Pagefield:
                case NodeType.ExtraPagefield:
                    // Page field node types are assumed to be TemplateFieldNode instances; the
                    // cast throws otherwise.
                    switch (((TemplateFieldNode)node).Tf.Fieldtype)
                    {
                        case FieldType.Text:
                            // SelectedImageIndex is set to the same key so the icon does not
                            // change when the node becomes selected.
                            node.ImageIndex = tv.ImageList.Images.IndexOfKey("TEXT");
                            node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("TEXT");
                            break;
                        case FieldType.Checkbox:
                            node.ImageIndex = tv.ImageList.Images.IndexOfKey("CHECKBOX");
                            node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("CHECKBOX");
                            break;
                        case FieldType.Combobox:
                            node.ImageIndex = tv.ImageList.Images.IndexOfKey("COMBOBOX");
                            node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("COMBOBOX");
                            break;
                        case FieldType.Listbox:
                            node.ImageIndex = tv.ImageList.Images.IndexOfKey("LISTBOX");
                            node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("LISTBOX");
                            break;
                        case FieldType.Radiobutton:
                            node.ImageIndex = tv.ImageList.Images.IndexOfKey("RADIOBUTTON");
                            node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("RADIOBUTTON");
                            break;
                        case FieldType.Image:
                            node.ImageIndex = tv.ImageList.Images.IndexOfKey("IMAGE");
                            node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("IMAGE");
                            break;
                        case FieldType.Undefined:
                            node.ImageIndex = tv.ImageList.Images.IndexOfKey("NONE");
                            node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("NONE");
                            break;
                        case FieldType.Button:
                            node.ImageIndex = tv.ImageList.Images.IndexOfKey("BUTTON");
                            node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("BUTTON");
                            break;
                    }
                    break;
                case NodeType.Topfield:
                case NodeType.ExtraTopfield:
                    node.ImageIndex = tv.ImageList.Images.IndexOfKey("PAGE");
                    node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("PAGE");
                    break;
                case NodeType.Properties:
                    node.ImageIndex = tv.ImageList.Images.IndexOfKey("DOC");
                    node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("DOC");
                    break;
                case NodeType.Property:
                    node.ImageIndex = tv.ImageList.Images.IndexOfKey("PROPERTY");
                    node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("PROPERTY");
                    break;
                case NodeType.Table:
                    node.ImageIndex = tv.ImageList.Images.IndexOfKey("TABLE");
                    node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("TABLE");
                    break;
                case NodeType.Parameter:
                    node.ImageIndex = tv.ImageList.Images.IndexOfKey("PARAMETER");
                    node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("PARAMETER");
                    break;
                case NodeType.Globalfield:
                case NodeType.ExtraGlobalfield:
                    node.ImageIndex = tv.ImageList.Images.IndexOfKey("GLOBAL");
                    node.SelectedImageIndex = tv.ImageList.Images.IndexOfKey("GLOBAL");
                    break;
            }
        }


        /// <summary>
        /// Sorts tvFields with double field names after the configfile
        /// </summary>
        public class NodeSorter : System.Collections.IComparer
        {
            /// <summary>
            /// Orders sibling nodes: a node named "EXTRA" goes after any other node, otherwise
            /// names compare ordinally, so upper case sorts before lower case, e.g. "Zeta" before
            /// "alpha"; if either node is null the result is 0.
            /// </summary>
            public int Compare(object? x, object? y)
            {
                var tx = (TreeNode?)x;
                var ty = (TreeNode?)y;

                if (tx is { Name: "EXTRA" })
                {
                    return 1;
                }
                if (ty is { Name: "EXTRA" })
                {
                    return -1;
                }

                if (tx != null && ty != null)
                {
                    return string.CompareOrdinal(tx.Name, ty.Name);
                }

                return 0;
            }
        }

        #region Initiate Forms

        /// <summary>
        /// Initialise the Form depending on the type of the opened file
        /// </summary>
        /// <param name="type">the type of the last opened file</param>
        private void InitDependingOnFileType(Doctype type)
        {
            // Runs the whole setup in a fixed order: model type and config, then tables tree,
            // fields tree, PDF viewer, zoom, save-in list, global field cache, field colours and
            // context menu; an exception stops the remaining steps and only shows a message box.
            try
            {
                this.pdfStructModel!.Doctype = type;

                this.pdfStructModel?.RefreshConfig();

                // The tables tree is built before the fields tree because CheckTablesForFields
                // later checks field scripts against tvTables.
                this.InitTables();
                this.InitTemplateFields();

                // set the graphic rendering to the gdi+ graphic renderer
                this.documentView.GraphicRendererFactory = new GdiRendererFactory();

                // set the base document to visual document
                this.documentView.Document = new PdfVisualDocument();

                // Determine current Zoom
                this.pdfViewStartWidth = this.scConfigCreaterPdfviewer.Panel2.Width;
                // Right after pdfViewStartWidth is taken from the same panel the ratio is 1, so a
                // box value of 70 gives zoom 70; a panel that is still 0 pixels wide yields 0/0,
                // which PdfSizeChanged later recomputes once it records a real width.
                this.documentView.Zoom = Convert.ToInt32(this.numZoom.Text) * ((double)this.scConfigCreaterPdfviewer.Panel2.Width / this.pdfViewStartWidth);

                // Initialize the save-in-box
                this.cbSaveIn.DataSource = this.pdfStructModel?.GetConfigNames();

                // Save global fields
                foreach (var node in this.tvFields.FlattenTree())
                {
                    // Children of each node named "GLOBALS" are collected into globals, which
                    // CheckField receives as the set of known global fields; each child is cast to
                    // TemplateFieldNode.
                    if (node.Name.Equals("GLOBALS"))
                    {
                        foreach (TemplateFieldNode tfn in node.Nodes)
                        {
                            this.globals.Add(tfn);
                        }
                    }
                }

                // Needs both trees and the globals list filled first, since it colours every field
                // node from its scripts, the tables tree and the globals.
                this.CheckTablesForFields();
                // Safe to reach again on refresh, because InitContextMenu returns at once once the
                // menu exists.
                this.InitContextMenu();
            }
            catch (Exception e)
            {
                // A failing step leaves the trees partly built; the error is only shown, not
                // logged.
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        ///  initializes context menu
        /// </summary>
        private void InitContextMenu()
        {
            // Guards against attaching the MouseDown handlers a second time when RefreshFields
            // reruns the initialisation.
            if (this.docMenu != null)
            {
                return;
            }

            this.docMenu = new ContextMenuStrip();
            // Menu commands reuse the keyboard handler: the menu is closed and
            // tvFields_KeysFunction receives a synthetic key event, so menu and keyboard go
            // through one code path; only a left click acts.
            this.deleteLabel.MouseDown += (sender, args) =>
            {
                if (args.Button != MouseButtons.Left)
                {
                    return;
                }

                this.docMenu.Close();

                // KeyEventArgs built from Keys.Delete has KeyCode Delete, which is what the delete
                // branch of tvFields_KeysFunction tests.
                var keyEventArgs = new KeyEventArgs(Keys.Delete);

                this.tvFields_KeysFunction(this.tvFields.SelectedNode, keyEventArgs);
            };

            // For a field node only that field's usage tooltip is recomputed; for an extra config
            // node (name ending ".XML" under "EXTRA") all of its fields are checked in the
            // background by CheckDependencies.
            this.dependencyLabel.MouseDown += async (sender, args) =>
            {
                if (args.Button != MouseButtons.Left)
                {
                    return;
                }

                this.docMenu.Close();

                if (this.lastSelected is TemplateFieldNode tfn)
                {
                    // ChangeUsedBy contains no await, so its task is already complete here and
                    // Result just unwraps the string; a null result clears the tooltip.
                    tfn.ToolTipText = this.ChangeUsedBy(tfn).Result;
                }
                // check dependencies of pagefields
                else if (this.lastSelected.Name.ToUpper().EndsWith(".XML") && this.lastSelected.Parent.Name.Equals("EXTRA"))    // Config "file" is selected (not MainFields)
                {
                    // A new token source per run; the cancel button of the progress dialog calls
                    // Cancel on this.cts, which is the source whose token is passed on.
                    this.cts = new CancellationTokenSource();
                    var ct = this.cts.Token;
                    await this.CheckDependencies(ct);
                }
            };

            this.cutLabel.MouseDown += (sender, args) =>
            {
                if (args.Button == MouseButtons.Left)
                {
                    this.docMenu.Close();

                    // Keys.X | Keys.Control sets KeyData to exactly the combination that the cut
                    // branch compares with.
                    var keyEventArgs = new KeyEventArgs(Keys.X | Keys.Control);

                    this.tvFields_KeysFunction(this.tvFields.SelectedNode, keyEventArgs);
                }
            };

            this.pasteLabel.MouseDown += (sender, args) =>
            {
                if (args.Button == MouseButtons.Left)
                {
                    this.docMenu.Close();

                    var keyEventArgs = new KeyEventArgs(Keys.V | Keys.Control);

                    this.tvFields_KeysFunction(this.tvFields.SelectedNode, keyEventArgs);
                }
            };

            this.tvFields.ContextMenuStrip = this.docMenu;
        }

        /// <summary>
        /// Asynchroneously checks dependencies/precalculated
        /// </summary>
        /// <param name="ct"></param>
        /// <returns></returns>
        private async Task CheckDependencies(CancellationToken ct)
        {
            // Shows a non-modal progress dialog, walks the config's nodes on a pool thread, writes
            // each field's usage list into its tooltip and finally swaps the cancel button for the
            // finish button; cancelling throws OperationCanceledException, which the catch logs
            // like any other error.
            try
            {
                var currentConfig = this.lastSelected;
                // The node list is captured on the UI thread before Task.Run, so the background
                // loop only iterates this snapshot.
                var nodes = currentConfig.Nodes.FlattenTree().ToList();
                var customMessage = new WinProgressDialog("Verwendung", "Überprüfe Felder: ", "Ok", "Abbruch") { StartPosition = FormStartPosition.CenterScreen, FinishBtn = { Visible = false } };
                customMessage.FinishBtn.Click += (sender2, e2) =>
                {
                    customMessage.Close();
                };
                customMessage.CancelBtn.Click += (sender2, e2) =>
                {
                    customMessage.Close();
                    this.cts.Cancel();
                };
                customMessage.Show();

                // Throws at once if the token was cancelled before the dialog appeared.
                ct.ThrowIfCancellationRequested();

                // Passing ct to Task.Run means a token cancelled before the task starts cancels
                // the task without running the loop.
                await Task.Run(() =>
                {
                    for (var i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i] is not TemplateFieldNode)
                        {
                            continue;
                        }

                        // The counter counts all descendant nodes, including skipped non-field
                        // nodes, so with 12 nodes the third one shows "(3 / 12)" and numbers can
                        // skip.
                        var message = "Überprüfe Felder: Feld " + nodes[i].Text + "(" + (i + 1) + " / " + nodes.Count +
                                      ")";
                        try
                        {
                            // Invoke runs the label update on the dialog's UI thread; failures
                            // such as a closed dialog are swallowed so the loop keeps going.
                            customMessage.Message.Invoke((MethodInvoker)(() => customMessage.Message.Text = message));
                        }
                        catch (Exception)
                        {
                            // ignored
                        }

                        // Checked before each field, so a cancel takes effect at the next field
                        // rather than in the middle of a lookup.
                        if (ct.IsCancellationRequested)
                        {
                            ct.ThrowIfCancellationRequested();
                        }
                        else
                        {
                            var str = this.ChangeUsedBy((TemplateFieldNode)nodes[i]).Result;
                            nodes[i].ToolTipText = str;
                        }
                    }
                }, ct);

                // The continuation after await resumes on the UI thread that started the handler,
                // so the dialog controls are changed directly here.
                customMessage.FinishBtn.Visible = true;
                customMessage.CancelBtn.Visible = false;
                customMessage.Message.Text = "Alle Felder wurden überprüft!";
            }
            catch (Exception e)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(e);
            }
        }

        /// <summary>
        /// Initializes the tables tree view with the document node and the properties of the document
        /// </summary>
        private void InitTables()
        {
            // The tree is rebuilt from the model each time, which is why btnSaveField_Click calls
            // this after adding a property.
            this.tvTables.Nodes.Clear();
            this.tvTables.ShowNodeToolTips = true;
            // Properties are fetched before the document path check and are shown whether or not a
            // path exists.
            var properties = this.pdfStructModel!.GetProperties();

            // node for the opened document
            if (this.pdfStructModel.GetDocumentPath() != null)
            {
                // When a path exists this node becomes the first root; TreeViewSelected treats a
                // click on that first root as a return to the last field instead of a new
                // selection.
                var documentNode = new ConfigTreeNode
                {
                    Type = NodeType.Topfield,
                    Text = Path.GetFileName(this.pdfStructModel.GetDocumentPath()) ?? "",
                    ToolTipText = this.pdfStructModel.GetDocumentPath()
                };
                this.tvTables.Nodes.Add(documentNode);
            }

            // Added in every case, so tvTables never ends up empty after this call.
            var propertiesNode = new PropertiesTreeNode("PROPERTIES", properties, this.pdfStructModel);
            this.tvTables.Nodes.Add(propertiesNode);
        }

        /// <summary>
        /// Initializes the fields tree view with the main config and all extra configs
        /// </summary>
        private void InitTemplateFields()
        {
            // Config index 0 becomes the main root node and every further index becomes a child of
            // "EXTRA"; e.g. names [main.xml, a.xml, b.xml] give roots main.xml and EXTRA, the
            // latter holding a.xml and b.xml.
            this.tvFields.Nodes.Clear();
            this.pdfStructModel!.PresetTypes();

            var configNames = this.pdfStructModel.GetConfigNames();
            // With no config names the tree stays empty and neither the sorter nor tooltips are
            // set up.
            if (configNames == null || configNames.Count <= 0)
            {
                return;
            }

            // main config
            var mainNode = new MainFieldTreeNode(configNames[0], this.pdfStructModel.GetConfig(0), false, this.pdfStructModel);
            this.tvFields.Nodes.Add(mainNode);

            // extra configs
            if (configNames.Count > 1)
            {
                // The name "EXTRA" is the key that NodeSorter, the dependency menu item and
                // tvFields_NodeMouseClick look for.
                var extraNode = new ConfigTreeNode { Text = "EXTRA", Name = "EXTRA" };
                this.tvFields.Nodes.Add(extraNode);

                for (var i = 1; i < this.pdfStructModel.GetConfigNames().Count; i++)
                {
                    // The position i in the name list is the same index used for GetConfig(i), so
                    // the two lists must stay aligned.
                    var configNode = new MainFieldTreeNode(this.pdfStructModel.GetConfigNames()[i], this.pdfStructModel.GetConfig(i), true, this.pdfStructModel);
                    extraNode.Nodes.Add(configNode);
                }
            }

            // The sorter must be set before Sort; later Sort calls after adds and renames reuse
            // it.
            this.tvFields.TreeViewNodeSorter = new NodeSorter();
            this.tvFields.Sort();
            this.tvFields.ShowNodeToolTips = true;
        }

        /// <summary>
        /// Initializes the default fields tree view for the given table
        /// </summary>
        /// <param name="pt">the table whose default fields are shown</param>
        private void InitDefaultFields(ParserTable pt)
        {
            // Only one table's default fields are shown at a time; StartChangeTable calls this for
            // the table being viewed.
            this.tvDefaultFields.Nodes.Clear();
            var tableNode = new TableTreeNode(pt, true);
            this.tvDefaultFields.Nodes.Add(tableNode);
        }

        #endregion

        #region Sort, Select, Edit and Save

        /// <summary>
        /// Jumps to the selected pagefield in the tree view
        /// </summary>
        /// <param name="sender">sender of the message</param>
        /// <param name="message">message of the sender sends (field name)</param>
        private delegate void HandleSelectField(object? sender, object? message);

        /// <summary>
        /// delegate to refresh the fields
        /// </summary>
        /// <param name="sender">sender of the message</param>
        /// <param name="message">message of the sender sends (switches)</param>
        private delegate void HandleRefreshFields(object? sender, object? message);

        /// <summary>
        /// Handles internal view messages.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ControllerOnNotifyChange(object? sender, WNClassLibrary.ControllerBase.NotifyChangeEventArgs e)
        {
            // Dispatches controller notifications by change id: 711 jumps to a page field, 712
            // rebuilds the form, anything else goes to the base class; all of it is wrapped so
            // errors are logged instead of thrown into the controller.
            try
            {
                // Pending window messages are processed before the dispose check. BeginInvoke
                // below then runs the handlers on the UI thread after this call returns. Only on
                // the UI thread: 710-714 arrive on a pool thread, where Mono's DoEvents takes the UI
                // thread's X events and hangs it (Windows pumps that thread's empty queue).
                if (!this.InvokeRequired) Application.DoEvents();

                // BeginInvoke needs a window handle, so a disposed form or one without a handle
                // skips the notification entirely.
                if (this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }

                if (e.ChangeId == 711)
                {
                    // The delegate instance is needed because BeginInvoke takes a Delegate plus
                    // its arguments, here the sender and the notification parameter.
                    HandleSelectField handleSelectField = this.GoToPageField;
                    this.BeginInvoke(handleSelectField, sender, e.Parameter);
                }
                else if (e.ChangeId == 712)
                {
                    HandleRefreshFields handleRefreshFields = this.RefreshFields;
                    this.BeginInvoke(handleRefreshFields, sender, e.Parameter);
                }
                else
                {
                    base.ControllerOnNotifyChange(sender, e);
                }
            }
            catch (Exception c)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(c);
            }
        }

        /// <summary>
        /// Refreshes all the fields from FormPdfStructure
        /// </summary>
        /// <param name="sender">sender of the message</param>
        /// <param name="message">fieldname</param>
        private void RefreshFields(object? sender, object? message)
        {
            // Rebuilds both trees and icons from the model, then tries to reselect the field named
            // in the message.
            try
            {
                // Refresh Fields from model
                this.InitDependingOnFileType(this.pdfStructModel!.Doctype);

                // refresh icons
                this.InitIcons();

                // refresh selection
                if (message != null)
                {
                    // message is compared through object.Equals, so only an upper-case, trimmed
                    // string matches, e.g. "KUNDE" matches a field named " kunde "; no match sets
                    // SelectedNode to null.
                    this.tvFields.SelectedNode = this.tvFields.FlattenTree().FirstOrDefault(x => (x as TemplateFieldNode)?.Tf != null && ((TemplateFieldNode)x).Tf.TemplateName.ToUpper().Trim().Equals(message));
                }

                // A rebuild triggered by the controller counts as a change that needs saving on
                // close.
                this.unsavedChanges = true;
            }
            catch (Exception c)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(c);
            }
        }

        /// <summary>
        /// Selects the TreeNode in the TreeView with the linked Pagefield in the pdf.
        /// </summary>
        /// <param name="sender">sender of the message</param>
        /// <param name="message">field name</param>
        private void GoToPageField(object? sender, object? message)
        {
            // Searches only below the first root (the main config), expands it, and selects the
            // node whose upper-cased text equals the message, so the message must already be upper
            // case.
            try
            {
                // A non-string message makes this cast throw, which the catch logs.
                string? name = (string?)message;

                this.tvFields.CollapseAll();
                var section = this.tvFields.Nodes[0];
                // The lookup runs before expanding, and extra configs are not searched because
                // only the first root's subtree is flattened.
                TreeNode? tn = section?.Nodes.FlattenTree().FirstOrDefault(x => x.Text.ToUpper().Equals(name));
                if (section != null)
                {
                    section.ExpandAll();

                    // Walks up from the section expanding each ancestor; for a root node the loop
                    // body never runs.
                    for (var parent = section; parent.Parent != null; parent = parent.Parent)
                    {
                        parent.Parent.Expand();
                    }
                }


                // The selection change below raises AfterSelect, and this flag stops
                // TreeViewSelected from reporting the selection back to the controller;
                // TreeViewSelected sets it to true again.
                this.sendSelection = false;
                this.tvFields.SelectedNode = tn;
            }
            catch (Exception e)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(e);
            }
        }


        /// <summary>
        /// Selected a Node in one of the TreeViews and adjusts the display with all its properties, e.g. expand, collapse and initializes the fields on the right side of the form
        /// </summary>
        /// <param name="sender">sender of the method</param>
        /// <param name="e">TreeViewEventArgs</param>
        private void TreeViewSelected(object sender, TreeViewEventArgs e)
        {
            // One handler serves all three trees and branches on the sender; afterSelect is false
            // while controls are filled so the TextChanged handlers do not treat programmatic text
            // as user edits, and it is set back to true at the end.
            try
            {
                this.afterSelect = false;
                // Selecting a default-fields node clears the selection in the other trees so
                // lastSelected unambiguously refers to this tree.
                if (sender.Equals(this.tvDefaultFields))
                {
                    // disable the other views
                    this.tvFields.CollapseAll();
                    this.tvFields.SelectedNode = null;
                    this.tvTables.SelectedNode = null;

                    this.lastSelected = this.tvDefaultFields.SelectedNode;

                    // displays the fields for the node that was selected
                    this.EnableFields(this.lastSelected);

                    // determines which information has to be entered for the selected category or table
                    if (((ConfigTreeNode)this.lastSelected).Type == NodeType.Table)
                    {
                        this.cbCategory.Visible = true;
                        this.tbDefaultName.Visible = false;
                        this.btnAddDefault.Visible = true;
                        this.lblDefaultName.Visible = false;
                    }
                    else if (((ConfigTreeNode)this.lastSelected).Type == NodeType.Category)
                    {
                        this.cbCategory.Visible = false;
                        this.tbDefaultName.Visible = true;
                        this.btnAddDefault.Visible = true;
                        this.lblDefaultName.Visible = true;
                    }
                    else
                    {
                        this.cbCategory.Visible = false;
                        this.tbDefaultName.Visible = false;
                        this.btnAddDefault.Visible = false;
                        this.lblDefaultName.Visible = false;
                    }
                }


                // when the node is selected in the Field tree...
                else if (sender.Equals(this.tvFields))
                {
                    // disable the other views
                    this.tvDefaultFields.SelectedNode = null;
                    this.tvTables.SelectedNode = null;

                    // lastSelected is the node later save, cancel and delete handlers act on, so
                    // it must change only through this handler.
                    this.lastSelected = this.tvFields.SelectedNode;

                    // display the fields for the selected node
                    this.EnableFields(this.lastSelected);


                    // if the node is a pagefield (i.e. external and extra pagefield), the corresponding pdf page can be shown
                    if (this.lastSelected is TemplateFieldNode { Type: NodeType.Pagefield or NodeType.ExtraPagefield } pageField)
                    {
                        TemplateField? tf = pageField.Tf;

                        // loads a list of available pdf file that the page field is contained in
                        if (pageField.Type == NodeType.Pagefield)
                        {
                            // A main-config page field may exist in several configs, so the
                            // save-in list is rebuilt from the configs that accept its name.
                            this.GetAvailableConfigs(tf!.TemplateName, pageField.Type);
                        }
                        // if the field is an extra config field, it can only be saved in the config-file it is saved in
                        else
                        {
                            // The code expects extra page fields three levels below their config
                            // node (config, intermediate node, page, field); setting Text on the
                            // drop-down list selects the item with that name.
                            this.cbSaveIn.Text = pageField.Parent.Parent.Parent.Name;
                        }

                        // select the pdf page of the first pdf that the field occurs in
                        if (pageField.Type == NodeType.Pagefield)
                        {
                            // If the node's field already has a script the loop stops; otherwise
                            // each config containing the field is selected and its field copied
                            // into the node, so the result is the first config whose field has a
                            // script, or else the last config containing the field.
                            for (var i = 0; i < this.cbSaveIn.Items.Count; i++)
                            {
                                var configName = (string)this.cbSaveIn.Items[i];

                                // if the first tape field occurs in more than one config, select one with scripts  
                                if (!string.IsNullOrWhiteSpace(pageField.Tf.Script))
                                {
                                    break;
                                }
                                else
                                {
                                    // tf keeps the field from before the loop, so the name used
                                    // for lookups and for ShowPdf does not change while
                                    // pageField.Tf is replaced.
                                    TemplateField? tfield = this.pdfStructModel!.GetTemplateField(tf!.TemplateName, this.pdfStructModel.GetConfigNames().IndexOf(configName));

                                    if (tfield != null)
                                    {
                                        this.cbSaveIn.SelectedIndex = i;
                                        pageField.Tf = tfield;

                                        this.EnableFields(pageField);
                                    }
                                }
                            }

                            // The PDF page is shown only for PDF documents; other document types
                            // keep the table and defaults panel.
                            if (this.pdfStructModel!.Doctype == Doctype.Pdf)
                            {
                                this.ShowPdf(tf);
                            }
                        }

                        // reds out fields in the tree that have no scripts
                        pageField.ForeColor = string.IsNullOrWhiteSpace(this.tbScript.Text) && string.IsNullOrWhiteSpace(this.tbWriteBack.Text) && string.IsNullOrWhiteSpace(this.tbDocScript.Text) ? Color.DarkRed : SystemColors.ControlText;
                    }

                    // if the selected field is no tablefield or parameter, this is not displayed
                    this.pnlParameter.Visible = false;
                    // Table and parameter panels are hidden for any field-tree selection.
                    this.pnlTable.Visible = false;

                    // Only main-config page fields are reported to the controller for
                    // highlighting; extra page fields are not sent.
                    if (this.lastSelected is TemplateFieldNode { Type: NodeType.Pagefield } tfieldSelected)
                    {
                        if (this.sendSelection)
                        {
                            // highlights the selected Node of the treeView in the corresponding pdf file
                            this.Ctrl.HandleAction(714, tfieldSelected.Tf.TemplateName);
                        }
                    }

                    // Resets the one-shot suppression set by GoToPageField so later user clicks
                    // are reported again.
                    this.sendSelection = true;
                }

                // when node is selected in the table...
                else if (sender.Equals(this.tvTables))
                {
                    // The first root of tvTables (the document node when a path exists) is not a
                    // real selection: the last field is reselected in tvFields and the method
                    // returns with lastSelected unchanged.
                    if (this.tvTables.SelectedNode.Parent == null && this.tvTables.SelectedNode.PrevNode == null)
                    {
                        // Set here because the return below skips the assignment at the end of the
                        // method.
                        this.afterSelect = true;
                        // Contains is false for a null lastSelected, so nothing is reselected in
                        // that case.
                        if (this.tvFields.FlattenTree().Contains(this.lastSelected))
                        {
                            this.tvFields.SelectedNode = this.lastSelected;
                        }

                        return;  // do not save the selection of the main config node in tvTables
                    }

                    // disable the other views
                    this.tvDefaultFields.SelectedNode = null;
                    this.tvFields.CollapseAll();
                    this.lastSelected = this.tvTables.SelectedNode;

                    // displays the fields for the node that was selected
                    this.EnableFields(this.lastSelected);

                    // if the node is a Config class
                    var currentConfigNode = (ConfigTreeNode)this.lastSelected;
                    // A config node in tvTables opens an empty table panel for adding a table and
                    // expands the config with the same text in tvFields.
                    if (currentConfigNode.Type == NodeType.MainField)
                    {
                        // display "add table"-panel
                        this.StartAddTable();

                        // selects corresponding node in Fields configs
                        var tn = this.tvFields.FlattenTree().FirstOrDefault(x => x.Text.Equals(this.lastSelected.Text));

                        // expand node if found
                        if (tn != null)
                        {
                            tn.ExpandAll();
                            for (var parent = tn; parent.Parent != null; parent = parent.Parent)
                            {
                                parent.Parent.Expand();
                            }
                        }

                        this.pnlTable.Visible = true;
                        this.btnAddTable.Visible = true;
                    }

                    // if the node is a table
                    else if (currentConfigNode.Type == NodeType.Table)
                    {
                        // Null makes StartChangeTable take the table from lastSelected.
                        this.StartChangeTable(null);
                        this.pnlTable.Visible = true;
                        this.btnAddTable.Visible = false;
                    }

                    // if the node is a parameter
                    else if (currentConfigNode.Type == NodeType.Parameter)
                    {
                        // Parameters show their parent table read-only next to the editable
                        // parameter panel.
                        this.StartChangeParam();
                        this.pnlTable.Visible = true;
                        this.pnlParameter.Visible = true;
                        this.pnlParameter.Enabled = true;
                    }

                    // if the node is a property (config file property)
                    else if (currentConfigNode.Type is NodeType.Property)
                    {
                        this.pnlTable.Visible = false;
                    }

                    this.btnAddDefault.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // On failure no node counts as selected, and the exception text is shown.
                this.lastSelected = null!;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs after both normal completion and the catch, re-enabling the edit handlers.
            this.afterSelect = true;
        }

        /// <summary>
        /// Shows the mouse-clicked item of the tree in a pdf-Viewer and creates a context-menu for deleting/cutting/copying the corresponding nodes
        /// </summary>
        /// <param name="sender">sender of the click</param>
        /// <param name="e">TreeNodeMouseClickEventArgs</param>
        private void tvFields_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Runs for every mouse button: the clicked node is remembered and its accepted configs
            // are recomputed, which the go-to entries below depend on.
            this.clickedNode = e.Node;
            this.RefreshAcceptedList(this.clickedNode.Name);

            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // The shared menu is emptied and refilled on each right click, so the entries always
            // match the clicked node.
            this.docMenu.Items.Clear();
            this.goToLabels.Clear();

            // if node is a pagefield, a context-menu for deleting and moving fields is initialized
            if (e.Node is TemplateFieldNode { Type: NodeType.Pagefield or NodeType.Globalfield })
            {
                this.docMenu.Items.Add(this.deleteLabel);
                this.tvFields.SelectedNode = e.Node;
            }

            // Extra fields can be deleted, cut, or checked for the documents that use them.
            if (e.Node is TemplateFieldNode { Type: NodeType.ExtraPagefield or NodeType.ExtraGlobalfield })
            {
                this.docMenu.Items.Add(this.deleteLabel);
                this.docMenu.Items.Add(this.cutLabel);
                this.docMenu.Items.Add(this.dependencyLabel);
                this.tvFields.SelectedNode = e.Node;
            }

            // Adds one "go to" entry for each accepted config other than the one the field's
            // great-grandparent node names.
            if (e.Node is TemplateFieldNode fieldNode)
            {
                // The entry for this name was just written by RefreshAcceptedList at the top of
                // this handler.
                foreach (var configName in this.acceptedConfigs[fieldNode.Name])
                {
                    if (!fieldNode.Parent.Parent.Parent.Name.Equals(configName))
                    {
                        var goToLabel = new ToolStripMenuItem()
                        {
                            Text = "Gehe zu: " + configName,
                            Name = configName
                        };

                        // Finds the config node whose text equals the entry's name, then the node
                        // below it whose text equals the field name, expands the config with its
                        // ancestors and selects the field.
                        goToLabel.MouseDown += (s, args) =>
                        {
                            if (args.Button == MouseButtons.Left)
                            {
                                this.docMenu.Close();
                                this.tvFields.CollapseAll();

                                var section = this.tvFields.FlattenTree().FirstOrDefault(x => x.Text.Equals(goToLabel.Name));
                                var tnParent = section?.Nodes.FlattenTree().FirstOrDefault(x => x.Text.Equals(fieldNode.Name));

                                if (section != null)
                                {
                                    section.ExpandAll();
                                    for (var parent = section; parent.Parent != null; parent = parent.Parent)
                                    {
                                        parent.Parent.Expand();
                                    }
                                }

                                if (tnParent != null)
                                {
                                    this.tvFields.SelectedNode = tnParent;
                                }
                            }
                        };

                        this.goToLabels.Add(goToLabel);
                    }
                }

                // Adding the go-to entries is attempted in a try block with an empty catch, so the
                // menu still opens with the other entries.
                try
                {
                    this.docMenu.Items.AddRange(this.goToLabels.ToArray());
                }
                catch (Exception)
                { }
            }

            // Extra pages accept pasted fields; the paste entry is enabled only while the
            // clipboard holds data under clipboardKey.
            if (e.Node is PageTreeNode { Type: NodeType.ExtraTopfield })
            {
                this.docMenu.Items.Add(this.pasteLabel);
                this.pasteLabel.Enabled = Clipboard.ContainsData(this.clipboardKey);
                this.tvFields.SelectedNode = e.Node;
            }

            // A config node under "EXTRA" gets only the usage check, which then runs for all of
            // its fields.
            if (e.Node is MainFieldTreeNode mainFieldNode && mainFieldNode.Parent != null && mainFieldNode.Parent.Name.Equals("EXTRA"))
            {
                this.docMenu.Items.Add(this.dependencyLabel);
                this.tvFields.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// Refresh the list of accepted configs, where the chosen TemplateField can be placed in  
        /// </summary>
        /// <param name="name">tfName</param>
        private void RefreshAcceptedList(string name)
        {   // check if field-type fits into configfile's field of the same name
            // Keeps the config names whose field of this name has the same field type as the one
            // in config 0; e.g. with configs [main, a, b] where the field is Text in main,
            // Combobox in a and Text in b, the result is [main, b]; if main lacks the field the
            // list is empty.
            try
            {
                // A config without the field yields a null type, which Equals rejects, so every
                // name kept has a field of this name.
                var temp = this.pdfStructModel!.GetConfigNames().Where((t, i) => this.pdfStructModel.GetTemplateField(name, 0) != null && this.pdfStructModel.GetTemplateField(name, 0).Fieldtype.Equals(this.pdfStructModel.GetTemplateField(name, i)?.Fieldtype)).ToList();
                // Replaces any earlier entry; GetAvailableConfigs may later insert the main config
                // name at the front of this same list.
                this.acceptedConfigs[name] = temp;
            }
            catch (Exception e)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(e);
            }
        }

        /// <summary>
        /// Determines the documents that use the given extra field
        /// </summary>
        /// <param name="tfn">the extra field</param>
        /// <returns>the documents in brackets, or null if the field is not used</returns>
        private async Task<string?> ChangeUsedBy(TemplateFieldNode tfn)
        {
            // Usage is looked up per config for extra page fields and by name alone for extra
            // global fields; other node types keep the empty list and return null.
            var usedBy = new List<string>();

            switch (tfn.Type)
            {
                case NodeType.ExtraPagefield:
                    usedBy = this.pdfStructModel!.GetsUsedBy(tfn.Parent.Parent.Parent.Name, tfn.Tf.TemplateName);
                    break;
                case NodeType.ExtraGlobalfield:
                    usedBy = this.pdfStructModel!.GetsUsedBy(tfn.Tf.TemplateName);
                    break;
            }

            if (usedBy.Count <= 0)
            {
                return null;
            }

            var output = "";
            foreach (var s in usedBy)
            {
                output += s + ", ";
            }

            // Cuts the trailing ", ", so ["a.pdf", "b.frm"] becomes "(a.pdf, b.frm)".
            output = output.Substring(0, output.Length - 2);
            return "(" + output + ")";
        }

        /// <summary>
        /// Handles delete, cut and paste of fields in the fields tree view
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">pressed keys</param>
        private void tvFields_KeysFunction(object sender, KeyEventArgs e)
        {
            // Called by the tree's KeyDown and by the context menu with synthetic key events; it
            // works on tvFields.SelectedNode regardless of the sender, and errors are logged.
            try
            {
                if (this.tvFields.SelectedNode is TemplateFieldNode current)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        if (current.Type == NodeType.Globalfield || current.Type == NodeType.ExtraGlobalfield)
                        {
                            // A global field sits under a "GLOBALS" node whose parent is the
                            // config node, so the grandparent's name gives the config index.
                            this.pdfStructModel!.GetConfig(this.pdfStructModel.GetConfigNames().IndexOf(current.Parent.Parent.Name)).TemplateGlobals.Remove(current.Tf);
                            current.Remove();
                        }
                        else if (current.Type == NodeType.ExtraPagefield)
                        {
                            // The page node's name is a 1-based page number string, so "3" maps to
                            // TemplatePages[2]; a non-numeric name throws FormatException, which
                            // the catch logs.
                            this.pdfStructModel!.GetConfig(this.pdfStructModel.GetConfigNames().IndexOf(current.Parent.Parent.Parent.Name)).TemplatePages[Convert.ToInt32(current.Parent.Name) - 1].TemplateFields.Remove(current.Tf);
                            current.Remove();
                        }
                        else if (current.Type == NodeType.Pagefield && current.Parent.Text.ToUpper().Trim().Equals(PageTreeNode.NotUsedPageTitle.ToUpper().Trim()))
                        {
                            // unused fields of the main config may still be used by other documents
                            var customMessage = new WinProgressDialog("Warnung", "Falls dieses Config-File in einer anderen FRM oder PDF Datei verwendet wird, kann es sein dass dieses Feld dort nicht mehr ordnungsgemäß funktioniert. Stellen Sie sicher, dass dieses Feld nirgendwo gebraucht wird (auch wenn alle Skripte leer sind kann es durch Extra-Config-Dateien noch befüllt werden!).\nTrotzdem Löschen?", "Ja", "Abbrechen") { StartPosition = FormStartPosition.CenterScreen, FinishBtn = { Visible = true } };
                            // The removal runs inside the confirmation handler because the dialog
                            // is non-modal; main-config page fields outside the not-used page
                            // ignore the Delete key.
                            customMessage.FinishBtn.Click += (sender2, e2) =>
                            {
                                customMessage.Close();
                                var mainConfig = this.pdfStructModel?.GetConfig(0);
                                // Nothing is removed when the main config has no pages or the
                                // first page has no field list.
                                if (mainConfig?.TemplatePages == null || mainConfig.TemplatePages.Count == 0 || mainConfig.TemplatePages[0].TemplateFields == null)
                                {
                                    return;
                                }

                                // Fields of the not-used page are removed from the field list of
                                // the main config's first page.
                                this.pdfStructModel!.GetConfig(0).TemplatePages[0].TemplateFields.Remove(current.Tf);
                                current.Remove();
                            };
                            customMessage.CancelBtn.Click += (sender2, e2) =>
                            {
                                customMessage.Close();
                            };
                            customMessage.Show();
                        }
                    }
                    else if (current.Type == NodeType.ExtraPagefield && e.KeyData == (Keys.X | Keys.Control))
                    {
                        // The field leaves the model immediately; it survives only as clipboard
                        // data until a paste adds it to an extra page.
                        Clipboard.Clear();
                        Clipboard.SetData(this.clipboardKey, current.Tf);
                        this.pdfStructModel!.GetConfig(this.pdfStructModel.GetConfigNames().IndexOf(current.Parent.Parent.Parent.Name)).TemplatePages[Convert.ToInt32(current.Parent.Name) - 1].TemplateFields.Remove(current.Tf);
                        current.Remove();
                    }
                }

                // paste a cut field into an extra page
                if (this.tvFields.SelectedNode is PageTreeNode { Type: NodeType.ExtraTopfield } page && e.KeyData == (Keys.V | Keys.Control) && Clipboard.ContainsData(this.clipboardKey))
                {
                    var tf = (TemplateField)Clipboard.GetData(this.clipboardKey);
                    // An extra page's grandparent is its config node, and its name is the 1-based
                    // page number, as with deletion.
                    this.pdfStructModel!.GetConfig(this.pdfStructModel.GetConfigNames().IndexOf(page.Parent.Parent.Name)).TemplatePages[Convert.ToInt32(page.Name) - 1].TemplateFields.Add(tf);
                    var tfNode = new TemplateFieldNode(tf, NodeType.ExtraPagefield);
                    page.Nodes.Add(tfNode);
                    // Clearing the clipboard limits each cut field to a single paste.
                    Clipboard.Clear();
                    // Recolours the pasted node against the tables and the other configs that
                    // accept its name.
                    this.CheckTablesForDifferentConfigs(tfNode, tfNode.Tf.TemplateName);
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// Handles deleting of tables, parameters, config files and properties in the tables tree view
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">pressed keys</param>
        private void tvTables_DeleteFunction(object sender, KeyEventArgs e)
        {
            // Acts on lastSelected rather than the key sender, and root nodes are never deleted.
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            if (this.lastSelected.Parent == null)
            {
                return;
            }

            // A table is removed from its parent config's table list and field colours are
            // rechecked, since scripts may refer to it.
            if (this.lastSelected is TableTreeNode tableNode)
            {
                var table = tableNode.Table;
                ((MainFieldTreeNode)this.lastSelected.Parent).Config.ParserTables.Remove(table);
                tableNode.Remove();
                this.CheckTablesForFields();
                return;
            }

            if (this.lastSelected is ParameterTreeNode parameterNode)
            {
                var parameter = parameterNode.Parameter;
                ((TableTreeNode)parameterNode.Parent).Table.Parameters.Remove(parameter);
                parameterNode.Remove();
                return;
            }

            // Removing a config rewrites the document's "/CONFIGFILES" property and reopens the
            // form, discarding unsaved edits, only after the user confirms.
            if (this.lastSelected is MainFieldTreeNode)
            {
                var customMessage = new WinProgressDialog("Warnung", "Wenn Sie ein Config-File löschen, werden bisherige Änderungen bei der Konfiguration verworfen und das Programm wird ohne dem gewählten Config-File neu geladen. \nFortfahren?", "Ok", "Abbrechen") { StartPosition = FormStartPosition.CenterScreen, FinishBtn = { Visible = true } };
                customMessage.FinishBtn.Click += (sender2, e2) =>
                {
                    customMessage.Close();
                    var configNames = this.pdfStructModel!.GetConfigNames();
                    // E.g. removing "a.xml" from [main.xml, a.xml, b.xml] builds
                    // "main.xml;b.xml;", with a trailing semicolon.
                    configNames.Remove(this.lastSelected.Name);

                    var configFiles = "";
                    foreach (var configName in configNames)
                    {
                        configFiles += configName + ";";
                    }

                    this.pdfStructModel.ChangeDocProperty("/CONFIGFILES", configFiles);
                    this.Reopen();
                };
                customMessage.CancelBtn.Click += (sender2, e2) =>
                {
                    customMessage.Close();
                };
                customMessage.Show();
                return;
            }

            if (this.lastSelected is PropertyTreeNode propertyNode)
            {
                // A property is passed to the model with a null value and the form reopens without
                // asking first.
                this.pdfStructModel!.ChangeDocProperty(propertyNode.Pi.Key, null);
                this.Reopen();
            }
        }

        /// <summary>
        /// Handles deleting of default fields and categories in the default fields tree view
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">pressed keys</param>
        private void tvDefaultFields_DeleteFunction(object sender, KeyEventArgs e)
        {
            // Only the Delete key acts; fields are removed from their category and categories from
            // their table, while the table node itself stays.
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            if (this.tvDefaultFields.SelectedNode is TemplateFieldNode tfNode)
            {
                ((CategoryTreeNode)tfNode.Parent).Dc.Defaults.Remove(tfNode.Tf);
                tfNode.Remove();
                return;
            }

            if (this.tvDefaultFields.SelectedNode is CategoryTreeNode categoryNode)
            {
                ((TableTreeNode)categoryNode.Parent).Table.DefaultCategories.Remove(categoryNode.Dc);
                categoryNode.Remove();
            }
        }

        /// <summary>
        /// Prepares the table panel for adding a new table
        /// </summary>
        private void StartAddTable()
        {
            // Clears the table panel for a new table; these text changes raise TableGetsEdited,
            // which does nothing here because afterSelect is false during selection and
            // lastSelected is not a table.
            this.tbTable.Text = "";
            this.tbSqlCondition.Text = "";
            this.lbParameterName.Text = "";
            this.tbAusgangfeld.Text = "";
            this.tbAusgangstabelle.Text = "";
            this.tbScript.Text = "";
            this.chkMaster.Checked = false;
            this.cbFather.Text = "";
            // Save and cancel are hidden because a new table is added with the separate add
            // button.
            this.btnCancelTable.Visible = false;
            this.btnSaveTable.Visible = false;
            this.pnlParameter.Visible = false;
            this.pnlTable.Enabled = true;
        }

        /// <summary>
        /// Fills the table panel with the values of the given table
        /// </summary>
        /// <param name="pt">the table; if null, the table of the selected node is used</param>
        private void StartChangeTable(ParserTable? pt)
        {
            // A condition takes precedence when both a condition and a select statement are set;
            // with neither, the panel opens in condition mode with empty text.
            if (pt == null)
            {
                pt = ((TableTreeNode)this.lastSelected).Table;
            }

            this.tbTable.Text = pt.TableName;

            if (!string.IsNullOrEmpty(pt.Condition))
            {
                this.tbSqlCondition.Text = pt.Condition;
                // Checking a radio button raises rbSqlCondition_CheckedChanged, which moves
                // rbSelSqlCond to it.
                this.rbCond.Checked = true;
            }
            else if (!string.IsNullOrEmpty(pt.SqlSelect))
            {
                this.tbSqlCondition.Text = pt.SqlSelect;
                this.rbSql.Checked = true;
            }
            else
            {
                this.tbSqlCondition.Text = "";
                this.rbCond.Checked = true;
            }

            this.pnlTable.Enabled = true;

            // The father combo box is disabled only in the else branch; enabling it is left to
            // chkMaster_CheckedChanged, which runs when Checked actually changes.
            if (pt.MasterTableSpecified)
            {
                this.chkMaster.Checked = true;
                this.cbFather.Text = pt.MasterTable;
            }
            else
            {
                this.chkMaster.Checked = false;
                this.cbFather.Text = "";
                this.cbFather.Enabled = false;
            }

            this.tbScript.Text = "";
            this.lbParameterName.Text = "";
            this.tbAusgangfeld.Text = "";
            this.tbAusgangstabelle.Text = "";
            this.btnSaveTable.Text = "Speichern";
            this.pnlParameter.Visible = false;

            // The default fields tree always follows the table shown in the panel.
            this.InitDefaultFields(pt);
        }

        /// <summary>
        /// Fills the parameter panel with the values of the selected parameter
        /// </summary>
        private void StartChangeParam()
        {
            // Fills the table panel with the parent table, then disables it so only the parameter
            // fields can be changed.
            this.StartChangeTable(((TableTreeNode)this.lastSelected.Parent).Table);

            var param = ((ParameterTreeNode)this.lastSelected).Parameter;
            // The name is shown in a label, so btnSaveParam_Click writes back the same name it
            // read here.
            this.lbParameterName.Text = param.Name;
            this.tbAusgangfeld.Text = param.NameInOtherTable;
            this.tbAusgangstabelle.Text = param.FromTable;

            this.pnlParameter.Visible = true;
            this.pnlTable.Enabled = false;
        }

        /// <summary>
        /// Saves the values of the table panel to the selected table and adds new parameters of the sql statement
        /// </summary>
        private void SaveTable()
        {
            // Writes the panel back into the selected table and renames its node; exactly one of
            // select statement and condition stays set, depending on the checked radio button.
            var table = ((TableTreeNode)this.lastSelected).Table;
            table.TableName = this.tbTable.Text;
            this.lastSelected.Name = table.TableName;
            this.lastSelected.Text = table.TableName;

            if (this.rbSelSqlCond.Text.Equals("SQL"))
            {
                table.SqlSelect = this.tbSqlCondition.Text;
                table.SqlSelectSpecified = true;
                table.ConditionSpecified = false;
                table.Condition = null;
            }
            else
            {
                table.Condition = this.tbSqlCondition.Text;
                table.SqlSelect = null;
                table.SqlSelectSpecified = false;
                table.ConditionSpecified = true;
            }

            table.MasterTableSpecified = this.chkMaster.Checked;
            // An unchecked master box stores an empty master table name.
            table.MasterTable = this.chkMaster.Checked ? this.cbFather.Text : "";

            // add all parameters (@name) that are not yet defined
            var sql = this.tbSqlCondition.Text;
            // Each "@" starts a name that runs to the next space or the end of the text; e.g. "ID
            // = @id AND X = @x" yields "@id" and then "@x", and punctuation before the space stays
            // in the name, so "@id)" is kept as is.
            while (sql.Contains("@"))
            {
                var start = sql.IndexOf("@", StringComparison.Ordinal);
                var end = sql.IndexOf(" ", start, StringComparison.Ordinal);
                // IndexOf returns -1 when no space follows, which this test turns into the end of
                // the text.
                if (end <= 0)
                {
                    end = sql.Length;
                }

                // Names already in the table are skipped, so saving the same statement again adds
                // no duplicates.
                var exists = false;
                foreach (var parameter in table.Parameters)
                {
                    if (parameter.Name.Equals(sql.Substring(start, end - start)))
                    {
                        exists = true;
                        break;
                    }
                }

                if (!exists)
                {
                    var newParameter = new ParserParameter(sql.Substring(start, end - start));
                    table.Parameters.Add(newParameter);

                    // BeginUpdate and EndUpdate keep the tree from redrawing while the node is
                    // added and given its icon.
                    this.tvTables.BeginUpdate();
                    var parameterNode = new ParameterTreeNode(newParameter);
                    this.lastSelected.Nodes.Add(parameterNode);
                    this.SetIconForTreeNode(parameterNode, this.tvTables);
                    this.tvTables.EndUpdate();
                }

                // Removing the scanned name lets the next iteration find the following "@".
                sql = sql.Remove(start, end - start);
            }
        }

        /// <summary>
        /// Adds a new table with the values of the table panel to the selected config
        /// </summary>
        private void AddTable()
        {
            // The two constructor overloads differ in argument order: the SQL form takes the
            // statement before the parameter list, the condition form after it.
            var table = this.rbSelSqlCond.Text.Equals("SQL")
                            ? new ParserTable(this.tbTable.Text, this.tbSqlCondition.Text, new List<ParserParameter>())
                            : new ParserTable(this.tbTable.Text, new List<ParserParameter>(), this.tbSqlCondition.Text);
            var tableNode = new TableTreeNode(table, false) { Table = { MasterTableSpecified = this.chkMaster.Checked } };
            if (this.chkMaster.Checked)
            {
                tableNode.Table.MasterTable = this.cbFather.Text;
            }

            // add all parameters (@name) of the sql statement
            var sql = this.tbSqlCondition.Text;
            // Splitting on non-word characters and underscores ends each name at the first such
            // character; e.g. "WHERE ID=@obj_id" gives "@obj", and after removing those 4
            // characters "_id" remains; every occurrence adds a parameter, so "@a" used twice
            // gives two.
            var nonWord = new Regex("\\W|_");
            while (sql.Contains("@"))
            {
                var start = sql.IndexOf("@", StringComparison.Ordinal);
                var name = "@" + nonWord.Split(sql.Substring(start + 1))[0];

                var parameter = new ParserParameter(name);
                table.Parameters.Add(parameter);

                this.tvTables.BeginUpdate();
                var parameterNode = new ParameterTreeNode(parameter);
                tableNode.Nodes.Add(parameterNode);
                this.SetIconForTreeNode(parameterNode, this.tvTables);
                this.tvTables.EndUpdate();

                sql = sql.Remove(start, name.Length);
            }

            // lastSelected is the config node chosen in tvTables, and its name gives the config
            // index the model stores the table in.
            this.pdfStructModel!.AddTable(table, this.pdfStructModel.GetConfigNames().IndexOf(this.lastSelected.Name));

            this.tvTables.BeginUpdate();
            // The model and the tree are updated separately, so the new node appears under the
            // selected config node.
            this.lastSelected.Nodes.Add(tableNode);
            this.SetIconForTreeNode(tableNode, this.tvTables);
            this.tvTables.EndUpdate();
        }

        /// <summary>
        /// Shows the page of the pdf that contains the given field
        /// </summary>
        /// <param name="tf">the field to be shown</param>
        private void ShowPdf(TemplateField? tf)
        {
            // Loads the document from the model into the viewer, turns to the field's page and
            // scrolls so that page is at the top, assuming all pages have the same height.
            try
            {
                var zoom = this.documentView.Zoom;
                // The table and defaults panel shares the right-hand area with the viewer, so it
                // is hidden while a page is shown.
                this.scTableDefaults.Visible = false;

                var viewInfos = this.pdfStructModel!.GetViewInfos(tf?.TemplateName, null);
                this.documentView.Document.Load(viewInfos.MemStream);

                var viewer = this.documentView.Document.Viewers[0];
                viewer.Zoom = zoom;
                viewer.PageNumber = viewInfos.Page;

                // Average page height; e.g. a content height of 4000 with 4 pages gives 1000.
                var pageHeight = viewer.ContentSize.Height / this.documentView.Document.Pages.Count;
                viewer.ContentPosition = new Point(0, 0);

                // For zoom 70 the raw offset is -14, which the clamp below turns into 0.
                var offset = (int)(-20d * zoom / 100d);
                if (offset < 0)
                {
                    offset = 0;
                }

                // Keeps the scroll position inside the content; with 1000 per page and page 2 the
                // position becomes 2000.
                if (offset + viewInfos.Page * pageHeight > viewer.ContentSize.Height)
                {
                    offset = viewer.ContentSize.Height - viewInfos.Page * pageHeight;
                }

                viewer.ContentPosition = new Point(0, offset + viewInfos.Page * pageHeight);
            }
            catch
            {
                // Any failure, such as a document that fails to load, falls back to the top of the
                // document.
                this.documentView.Document.Viewers[0].ContentPosition = new Point(0, 0);
            }
        }

        /// <summary>
        /// Shows and fills the controls that belong to the selected node and hides all others
        /// </summary>
        /// <param name="currentNode">the selected node</param>
        private void EnableFields(TreeNode currentNode)
        {
            // Each branch shows its controls and sets a show flag; the block at the end hides, and
            // where relevant clears, every control whose flag stayed false, so a new editor
            // control needs both parts.
            var showName = false;
            var showDefaultName = false;
            var showScript = false;
            var showDocScript = false;
            var showWriteBack = false;
            var showPdf = false;
            var showType = false;
            var showCategory = false;
            var showDefaults = false;
            var showAddField = false;
            var showPrefill = false;
            var showSaveIn = false;

            this.btnSaveField.Text = "Speichern";

            // a new property can be added to the document
            if (currentNode is PropertiesTreeNode)
            {
                // A placeholder key is offered that the user renames before saving it as a new
                // property.
                var newProperty = new PropertyItem { Key = "/NEWPROPERTY", Value = "" };

                showScript = true;
                this.tbScript.Visible = true;
                this.lblScript.Visible = true;
                showName = true;
                this.tbFieldName.Visible = true;
                this.lblFieldName.Visible = true;
                this.tbFieldName.Enabled = true;
                this.tbScript.Enabled = true;
                this.tbScript.Text = this.FormatScript(newProperty.Value);
                this.tbFieldName.Text = newProperty.Key;

                var documentPath = this.pdfStructModel!.GetDocumentPath()!;
                // The extension is everything after the first dot in the whole path, upper-cased;
                // e.g. a path ending in "form.frm" gives "FRM", while a dot in a folder name would
                // be included as well.
                var extension = documentPath.ToUpper().Substring(documentPath.IndexOf(".", StringComparison.Ordinal) + 1);
                this.btnSaveField.Text = extension.Equals("FRM") ? "In FRM speichern" : "In " + extension + " speichern";
            }

            // The cast requires a ConfigTreeNode; property nodes fill name and value from their
            // Pi.
            if (((ConfigTreeNode)currentNode).Type == NodeType.Property)
            {
                var pi = ((PropertyTreeNode)currentNode).Pi;

                showScript = true;
                this.tbScript.Visible = true;
                this.lblScript.Visible = true;
                showName = true;
                this.tbFieldName.Visible = true;
                this.lblFieldName.Visible = true;
                this.tbScript.Text = this.FormatScript(pi.Value);
                this.tbFieldName.Text = pi.Key;

                var documentPath = this.pdfStructModel!.GetDocumentPath()!;
                var extension = documentPath.ToUpper().Substring(documentPath.IndexOf(".", StringComparison.Ordinal) + 1);
                this.btnSaveField.Text = extension.Equals("FRM") ? "In FRM übernehmen" : "In " + extension + " speichern";
            }
            else if (currentNode is TemplateFieldNode tfNode)
            {
                var tf = tfNode.Tf;
                this.tbFieldName.Text = tf?.TemplateName;

                // Page fields show the field type box and the document script editor in addition
                // to the common script editors.
                if (tfNode.Type == NodeType.Pagefield || tfNode.Type == NodeType.ExtraPagefield)
                {
                    this.lbTyp.Visible = true;
                    showDocScript = true;
                    this.tbDocScript.Visible = true;
                    this.lblDocScript.Visible = true;

                    // Only main-config page fields get the save-in box and the viewer; for a
                    // non-PDF document the viewer made visible here is hidden again at the end
                    // because showPdf stays false.
                    if (tfNode.Type == NodeType.Pagefield)
                    {
                        this.cbSaveIn.Visible = true;
                        showSaveIn = true;
                        if (this.pdfStructModel!.Doctype == Doctype.Pdf)
                        {
                            showPdf = true;
                        }

                        this.documentView.Visible = true;
                        this.numZoom.Visible = true;
                        this.lblZoom.Visible = true;
                    }

                    // The type box items are the FieldType names, so the enum's string selects the
                    // matching entry.
                    this.cbType.SelectedItem = tf?.Fieldtype.ToString();
                    this.cbType.Visible = true;
                    showType = true;
                }
                else
                {
                    // Fields that are not page fields always show the type as Undefined.
                    this.cbType.SelectedItem = FieldType.Undefined.ToString();
                }

                // Default fields are edited inside the default fields panel and may always be
                // renamed.
                if (tfNode.Type == NodeType.Defaultfield)
                {
                    this.pnlDefaultFields.Visible = true;
                    showDefaults = true;
                    this.tbFieldName.Enabled = true;
                }

                // The scripts are normalised by FormatScript so stored line feeds show as line
                // breaks in the multiline boxes.
                this.tbScript.Text = this.FormatScript(tf?.Script);
                this.tbWriteBack.Text = this.FormatScript(tf?.WritebackScript);
                this.tbDocScript.Text = this.FormatScript(tf?.DocScript);

                if (tfNode.Type == NodeType.Pagefield || tfNode.Type == NodeType.ExtraPagefield || tfNode.Type == NodeType.Globalfield || tfNode.Type == NodeType.ExtraGlobalfield)
                {
                    // the name of pagefields can only be changed in the main config of a pdf
                    this.tbFieldName.Enabled = (tfNode.Type == NodeType.Pagefield && this.cbSaveIn.SelectedIndex == 0 && this.pdfStructModel!.Doctype == Doctype.Pdf)
                                               || tfNode.Type == NodeType.ExtraPagefield
                                               || tfNode.Type == NodeType.Globalfield
                                               || tfNode.Type == NodeType.ExtraGlobalfield;
                    showScript = true;
                    this.tbScript.Visible = true;
                    this.lblScript.Visible = true;
                    // Prefill is offered when the script or the write-back script is empty.
                    this.btnPrefill.Visible = string.IsNullOrWhiteSpace(this.tbScript.Text) || string.IsNullOrWhiteSpace(this.tbWriteBack.Text);
                    showPrefill = this.btnPrefill.Visible;
                }

                showName = true;
                this.tbFieldName.Visible = true;
                this.lblFieldName.Visible = true;
                showWriteBack = true;
                this.tbWriteBack.Visible = true;
                this.lblWriteBack.Visible = true;
            }

            if (currentNode is PageTreeNode { Type: NodeType.ExtraTopfield })
            {
                showAddField = true;
                this.btnAddField.Visible = true;
            }

            if (currentNode is TableTreeNode)
            {
                showCategory = true;
                this.lblCategory.Visible = true;
                this.cbCategory.Visible = true;
            }

            if (currentNode is CategoryTreeNode || currentNode is TableTreeNode)
            {
                this.pnlDefaultFields.Visible = true;
                showDefaultName = true;
                showDefaults = true;
            }

            // The "GLOBALS" node offers the add button for creating a new global field.
            if (currentNode?.Name == "GLOBALS")
            {
                showAddField = true;
                this.btnAddField.Visible = true;
            }

            // hide all controls that are not needed for the selected node
            if (!showName)
            {
                // Hidden editors are also cleared, so no text from the previously selected node
                // remains.
                this.tbFieldName.Text = "";
                this.tbFieldName.Visible = false;
                this.lblFieldName.Visible = false;
            }

            if (!showType)
            {
                this.cbType.Visible = false;
                this.lbTyp.Visible = false;
            }

            if (!showDefaultName)
            {
                this.tbDefaultName.Text = "";
            }

            if (!showCategory)
            {
                this.lblCategory.Visible = false;
                this.cbCategory.Visible = false;
            }

            if (!showScript)
            {
                this.tbScript.Text = "";
                this.tbScript.Visible = false;
                this.lblScript.Visible = false;
            }

            if (!showDocScript)
            {
                this.tbDocScript.Text = "";
                this.tbDocScript.Visible = false;
                this.lblDocScript.Visible = false;
            }

            if (!showWriteBack)
            {
                this.tbWriteBack.Text = "";
                this.tbWriteBack.Visible = false;
                this.lblWriteBack.Visible = false;
            }

            // When the viewer is not used, the table and defaults panel takes its place again.
            if (!showPdf)
            {
                this.documentView.Visible = false;
                this.scTableDefaults.Visible = true;
                this.numZoom.Visible = false;
                this.lblZoom.Visible = false;
            }

            if (!showDefaults)
            {
                this.pnlDefaultFields.Visible = false;
            }

            if (!showAddField)
            {
                this.btnAddField.Visible = false;
            }

            if (!showPrefill)
            {
                this.btnPrefill.Visible = false;
            }

            if (!showSaveIn)
            {
                this.cbSaveIn.Visible = false;
            }
        }

        /// <summary>
        /// Saves a changed fields name to the model (config structure and changes the doc)
        /// </summary>
        /// <param name="current">the field that is changed</param>
        private void CheckAndChangeFieldName(TemplateFieldNode current)
        {
            // if the field hasn't changed, nothing needs to be changed in the model
            if (current.Tf.TemplateName.Equals(this.tbFieldName.Text))
            {
                // An unchanged name needs no model update.
                return;
            }

            // for topfields, no preview shows the user what other pdfs the field occurs in, that will be changed
            if (current.Type == NodeType.Pagefield)
            {
                // Main-config page fields are renamed in the document as well, without asking.
                this.ChangeFieldName(current, false);
            }
            else if (current.Type == NodeType.ExtraPagefield)  // ask the user if he really wants to change the name of the field that is occuring in the doc but maybe not in his config
            {
                // Extra page fields ask first when other documents use them, since renaming breaks
                // that binding; without users the name is changed at once.
                var pos = this.pdfStructModel!.GetsUsedBy(current.Parent.Parent.Parent.Name, current.Tf.TemplateName);

                // if the field can't be found in the actual doc, the user can savely change the field name
                if (pos.Count > 0)
                {
                    var output = "";
                    foreach (var s in pos)
                    {
                        output += s + ", ";
                    }

                    // Joins the document names with ", " and cuts the last separator, as in
                    // ChangeUsedBy.
                    output = output.Substring(0, output.Length - 2);

                    var customMessage = new WinProgressDialog("Namensänderung?", "Dieses Feld wird in folgenden PDFs verwendet: " + output + "\nWollen Sie dieses Feld wirklich umbenennen und dadurch die Bindung zu dem entsprechenden Feld in den PDFs zerstören?", "Ja", "Nein") { StartPosition = FormStartPosition.CenterScreen, FinishBtn = { Visible = true } };
                    customMessage.FinishBtn.Click += (sender2, e2) =>
                    {
                        customMessage.Close();
                        this.ChangeFieldName(current, true);
                    };
                    customMessage.CancelBtn.Click += (sender2, e2) =>
                    {
                        customMessage.Close();
                        // Cancel restores the old name in the text box; the rename is not applied.
                        this.tbFieldName.Text = current.Tf.TemplateName;
                    };
                    customMessage.Show();
                }
                else
                {
                    // save field name in model
                    this.ChangeFieldName(current, true);
                }
            }
        }

        /// <summary>
        /// Changes the name of a template field and saves the change or puts the cursor back
        /// </summary>
        /// <param name="current">template field</param>
        /// <param name="extra">determines if a warning about sql select statements that have to be adjusted has to be shown</param>
        private void ChangeFieldName(TemplateFieldNode current, bool extra)
        {
            // The document rename needs the old name, so it runs before Tf.TemplateName is
            // overwritten; extra fields are not renamed in the document.
            if (!extra)
            {
                this.pdfStructModel!.ChangeDocumentFieldName(current.Tf.TemplateName, this.tbFieldName.Text);
            }

            current.Tf.TemplateName = this.tbFieldName.Text;
            // Relies on the renamed node still being the selected node in tvFields.
            this.tvFields.SelectedNode.Name = this.tbFieldName.Text;
            this.tvFields.SelectedNode.Text = this.tbFieldName.Text;

            if (extra)
            {
                // After renaming an extra field, main-config page fields with the same name are
                // recoloured.
                this.ScriptEnabled(current, this.tbFieldName.Text);
            }

            // The tree is sorted again because names determine the order, and the node is
            // reselected afterwards.
            this.tvFields.Sort();
            this.tvFields.SelectedNode = current;
        }


        /// <summary>
        /// Writes the changes of a pagefield that is not in the currently active config, to the corresponding config, to save them, when all config-files are saved.
        /// </summary>
        /// <param name="current">The machting TemplateFieldNode</param>
        private void ChangePageField(TemplateFieldNode current)
        {
            // Returns without changes when the node has no field.
            if (current.Tf == null)
            {
                return;  // avoid lambda-runtime-error
            }

            current.Tf.WritebackScript = this.FormatScript(this.tbWriteBack.Text);
            current.Tf.Script = this.FormatScript(this.tbScript.Text);
            current.Tf.DocScript = this.FormatScript(this.tbDocScript.Text);
            // Enum.Parse requires the type box text to be a FieldType name, which the drop-down
            // list items provide.
            current.Tf.Fieldtype = (FieldType)Enum.Parse(typeof(FieldType), this.cbType.Text);

            // refresh the existence in all configs
            var exists = false;
            // The node is drawn normally if any config listed in the save-in box has a field of
            // this name with at least one script, and dark red otherwise.
            foreach (string configName in this.cbSaveIn.Items)
            {
                var tf = this.pdfStructModel!.GetTemplateField(this.tbFieldName.Text, this.pdfStructModel.GetConfigNames().IndexOf(configName));
                if (string.IsNullOrWhiteSpace(tf?.Script) && string.IsNullOrWhiteSpace(tf?.WritebackScript) && string.IsNullOrWhiteSpace(tf?.DocScript))
                {
                    continue;
                }

                exists = true;
                break;
            }

            current.ForeColor = exists ? SystemColors.ControlText : Color.DarkRed;
        }

        /// <summary>
        /// Changes the internal values of the global fields that are chosen to be changed/are proccesed
        /// </summary>
        /// <param name="current">the corresponding TemplateFieldNode</param>
        private void ChangeGlobalField(TemplateFieldNode current)
        {
            // Global fields take all editor values, including the name, with no usage check, then
            // every field colour is recomputed.
            current.Tf.WritebackScript = this.FormatScript(this.tbWriteBack.Text);
            current.Tf.Script = this.FormatScript(this.tbScript.Text);
            current.Tf.DocScript = this.FormatScript(this.tbDocScript.Text);
            current.Tf.TemplateName = this.tbFieldName.Text;
            this.tvFields.SelectedNode.Text = this.tbFieldName.Text;
            this.tvFields.SelectedNode.Name = this.tbFieldName.Text;

            this.CheckTablesForFields();
        }

        /// <summary>
        /// Determines the right colors of the template fields, that show the user if there are missing fields in the tables (white if everything is correct, coral if missing fields in tables are detected
        /// </summary>
        private void CheckTablesForFields()
        {
            // Each field is first coloured by CheckTablesForDifferentConfigs, then its own colour
            // is overwritten by checking its script and write-back script: White when both pass,
            // Coral otherwise.
            foreach (var node in this.tvFields.Nodes.FlattenTree())
            {
                if (node is TemplateFieldNode tfn)
                {
                    // check table containments for all configs
                    this.CheckTablesForDifferentConfigs(tfn, tfn.Name);

                    // check current config
                    node.BackColor = ((TemplateFieldNode)node).CheckField(((TemplateFieldNode)node).Tf.Script, this.tvTables.FlattenTree(), this.globals) && ((TemplateFieldNode)node).CheckField(((TemplateFieldNode)node).Tf.WritebackScript, this.tvTables.FlattenTree(), this.globals) ? Color.White : Color.Coral;
                }
            }
        }

        /// <summary>
        /// Method to determine if the changed field should be changed red again or not
        /// </summary>
        /// <param name="current">field to be changed</param>
        /// <param name="name">Fields name</param>
        private void ScriptEnabled(TemplateFieldNode current, string name)
        {
            // Every main-config page field whose name matches, ignoring case and surrounding
            // spaces, gets the normal text colour if the renamed field has a script; e.g. renaming
            // to "Kunde" affects a node named "KUNDE ".
            foreach (var node in this.tvFields.Nodes.FlattenTree())
            {
                var tfn = node as TemplateFieldNode;

                if (tfn != null && name.ToUpper().Trim().Equals(tfn.Name.ToUpper().Trim()) && !string.IsNullOrWhiteSpace(current.Tf.Script) && tfn.Type == NodeType.Pagefield)
                {
                    tfn.ForeColor = SystemColors.ControlText;
                }
            }
        }

        /// <summary>
        /// Refreshes field color, to be red or white, depending on the scripts usage of fields or tvTables/globalfields existence of the fields
        /// </summary>
        /// <param name="current"> the current templatefieldnode</param>
        /// <param name="name">the name of the current field</param>
        private void CheckTablesForDifferentConfigs(TemplateFieldNode current, string name)
        {
            // Check if field exists in all other configfiles
            this.RefreshAcceptedList(name);

            // Refresh Check if fields contain the corresponding information
            var bl = false;
            // Every config in the accepted list has a field of this name, so tf is not null; bl
            // becomes true at the first config whose script, document script or write-back script
            // fails CheckField, and an empty list leaves it false, i.e. White.
            foreach (var tf in this.acceptedConfigs[name].Select(configName => this.pdfStructModel!.GetTemplateField(name, this.pdfStructModel.GetConfigNames().IndexOf(configName))))
            {
                bl =
                    !current.CheckField(tf.Script, this.tvTables.FlattenTree(), this.globals) ||
                    !current.CheckField(tf.DocScript, this.tvTables.FlattenTree(), this.globals) ||
                    !current.CheckField(tf.WritebackScript, this.tvTables.FlattenTree(), this.globals);

                // The first failing config decides the colour, so later configs are not checked.
                if (bl)
                {
                    break;
                }
            }

            // if the selected field is extra or not in the currently active config, then no visual change has to be done in the doc
            if (this.cbSaveIn.SelectedIndex != 0 || current.Type == NodeType.ExtraPagefield)
            {
                // refresh the pdfers in other configs for the updated reds
                foreach (var node in this.tvFields.FlattenTree().Where(n => n.Name.ToUpper().Trim() == name.ToUpper().Trim()).ToList())
                {
                    node.BackColor = bl ? Color.Coral : Color.White;
                }
            }
            else
            {
                current.BackColor = bl ? Color.Coral : Color.White;
            }
        }

        /// <summary>
        /// Sets availableConfigs for template fields, that are save in more than one config (pagefields).
        /// </summary>
        /// <param name="name">field name of the field in sql that is checked for available config-files</param>
        /// <param name="type">the field type of the templateField</param>
        private void GetAvailableConfigs(string name, NodeType type)
        {
            try
            {
                var tempList = this.pdfStructModel!.GetConfigNames();
                // For page fields the main config name is made the first entry, creating the entry
                // if needed; e.g. [b.xml] becomes [main.xml, b.xml].
                if (type == NodeType.Pagefield && !this.acceptedConfigs.ContainsKey(name))
                {
                    this.acceptedConfigs.Add(name, new List<string> { tempList[0] });
                }
                else if (type == NodeType.Pagefield && this.acceptedConfigs.ContainsKey(name) && !this.acceptedConfigs[name].Contains(tempList[0]))
                {  // insert main config at the first list item.
                    this.acceptedConfigs[name].Insert(0, tempList[0]);
                }

                // Other node types need an existing entry; a missing key throws and is logged.
                this.cbSaveIn.DataSource = this.acceptedConfigs[name];
            }
            catch (Exception e)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(e);
            }
        }

        /// <summary>
        /// Formats a given script to a more readable format, that is intendet to be user friendly
        /// </summary>
        /// <param name="script">A given script string that should be formatted because it is not readable</param>
        /// <returns>formatted string</returns>
        private string FormatScript(string? script)
        {
            if (script == null)
            {
                return "";
            }

            // Runs of one or more "\n" or "\r\n" become a single "\r\n" so that a multiline TextBox shows
            // line breaks. Blank lines are merged. For example, "a\n\nb" becomes "a\r\nb". Null
            // gives an empty string.
            var lineBreaks = new Regex("(\r?\n)+");
            script = lineBreaks.Replace(script, "\r\n");

            return script;
        }
        #endregion

        #region Handle Resizes

        /// <summary>
        /// Resizes position of tables view and fields views for better working
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">args of the event</param>
        private void PdfSizeChanged(object? sender, EventArgs e)
        {
            // This is the same formula as the initial zoom, so the preview grows with the panel.
            // For example, a box value of 70 with the panel widened from 600 to 900 pixels gives
            // 70 * 1.5 = 105. pdfViewStartWidth is set during initialisation; Mono sizes the
            // panels only when the form is shown, so a width of 0 is taken from the first layout.
            if (this.pdfViewStartWidth == 0) this.pdfViewStartWidth = this.scConfigCreaterPdfviewer.Panel2.Width;
            this.documentView.Zoom = Convert.ToInt32(this.numZoom.Value) * ((double)this.scConfigCreaterPdfviewer.Panel2.Width / this.pdfViewStartWidth);
        }

        /// <summary>
        /// Handles the changed item and initializes the chosen fields from the corresponding pdf
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">args of the event</param>
        private void cbSaveIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes while the box is hidden or nothing is selected in tvFields.
            if (!this.cbSaveIn.Visible || this.tvFields.SelectedNode == null)
            {
                return;
            }

            // The previous afterSelect value is restored instead of true because this handler can
            // run inside TreeViewSelected, where it must stay false.
            var temp = this.afterSelect;
            this.afterSelect = false;
            // load the field from the pdf file. If the field isn't contained in the selected doc, create a new field, until the pdf changes are saved (this can be done by clicking the save-field-button).
            var node = (TemplateFieldNode)this.tvFields.SelectedNode;
            // A config without this field yields a new, empty field named after the node; it is
            // not added to the model here.
            var tf = this.pdfStructModel!.GetTemplateField(node.Name, this.pdfStructModel.GetConfigNames().IndexOf(this.cbSaveIn.Text)) ?? new TemplateField(this.tvFields.SelectedNode.Name);
            node.Tf = tf;

            this.EnableFields(this.tvFields.SelectedNode);
            this.afterSelect = temp;
        }

        /// <summary>
        /// adjusts zoom in Pdf view
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">args of the event</param>
        private void numZoom_ValueChanged(object sender, EventArgs e)
        {
            // Same zoom formula as PdfSizeChanged, using the box's new value.
            this.documentView.Zoom = Convert.ToInt32(((NumericUpDown)sender).Value) * ((double)this.scConfigCreaterPdfviewer.Panel2.Width / this.pdfViewStartWidth);
        }
        #endregion

        #region Methods to handle Files

        /// <summary>
        /// Method to add a Config-File
        /// </summary>
        private void AddConfig()
        {
            // The new "/CONFIGFILES" value is the script box text with spaces removed, e.g.
            // "main.xml; a.xml" becomes "main.xml;a.xml"; after confirmation everything is saved
            // and the form reopens.
            var customMessage = new WinProgressDialog("Warnung", "Wenn Sie die Config-Files Konfiguration ändern, muss das Programm neu gestartet werden. \nFortfahren?", "Ok", "Abbrechen") { StartPosition = FormStartPosition.CenterScreen };
            customMessage.FinishBtn.Visible = true;
            customMessage.FinishBtn.Click += (sender2, e2) =>
            {
                customMessage.Close();
                this.pdfStructModel!.ChangeDocProperty("/CONFIGFILES", this.tbScript.Text.Replace(" ", ""));
                this.pdfStructModel.SaveConfig();
                this.unsavedChanges = false;
                this.Reopen();
            };
            customMessage.CancelBtn.Click += (sender2, e2) =>
            {
                customMessage.Close();
            };
            customMessage.Show();
        }

        /// <summary>
        /// Method to reopen the current document (to reset the whole configuration, when the configuration is changed in the Config-Manager)
        /// </summary>
        private void Reopen()
        {
            // set the exchange object to the current file type
            if (this.pdfStructModel!.GetDocumentPath()!.ToUpper().EndsWith(".FRM"))
            {
                // The document type is chosen by file extension and stored for the constructor of
                // the reopened form, so it must be set before the controller action below.
                this.Ctrl.ExchangeObject = Doctype.Form;
            }
            else if (this.pdfStructModel.GetDocumentPath()!.ToUpper().EndsWith(".PDF"))
            {
                this.Ctrl.ExchangeObject = Doctype.Pdf;
            }
            else
            {
                this.Ctrl.ExchangeObject = Doctype.Unknown;
            }

            // closeForm is set before Close so FormClosing does not ask about unsaved changes.
            this.pdfStructModel.ReopenConfigs(new FileInfo(this.pdfStructModel.GetDocumentPath()!));
            this.closeForm = true;
            this.Ctrl.HandleAction(10003, 10007);  // reopen Configfile this form
            this.Close();  // close old form
        }
        #endregion

        private void FormPdfStructure_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close requested by this form itself passes straight through; otherwise unsaved
            // changes cancel the close and a non-modal dialog asks whether to save.
            if (this.closeForm)
            {
                return;
            }

            if (!this.unsavedChanges)
            {  // if unsavedChanges=false, no need to ask for saving configs
                return;
            }

            e.Cancel = true;

            var customMessage = new WinProgressDialog("Speichern?", "Wollen Sie alle Änderungen übernehmen und die Config-Files speichern?", "Ja", "Nein") { StartPosition = FormStartPosition.CenterScreen };
            customMessage.FinishBtn.Visible = true;
            customMessage.FinishBtn.Click += (sender2, e2) =>
            {
                customMessage.Close();
                // Saving goes through btnSaveConfig_Click, which sets closeForm and closes the
                // form; the null event argument is never read there.
                this.btnSaveConfig_Click(sender2, null);
            };
            customMessage.CancelBtn.Click += (sender2, e2) =>
            {
                // Declining sets closeForm first, so the second Close passes the guard above.
                this.closeForm = true;
                customMessage.Close();
                this.Close();
            };
            customMessage.Show();
        }


        private void FormPdfStructure_FormClosed(object sender, FormClosedEventArgs e)
        {
        }


        #region Panel En/Disabling

        /// <summary>
        /// enables/disables the countrol elements of the form
        /// </summary>
        /// <param name="enable">true if the elements are to be enabled; otherwise false</param>
        /// <param name="alsoPnlTable">determines if tables panel should also be enabled</param>
        private void EnDisableTreeViews(bool enable, bool alsoPnlTable = true)
        {
            // disable all tree views (fields, configs and tables) so that an item can not be changed while other items are edited
            if (this.tvFields.Enabled != enable)
            {
                // Each property is compared before assignment, so only real changes are written.
                this.tvFields.Enabled = enable;
            }

            if (this.tvTables.Enabled != enable)
            {
                this.tvTables.Enabled = enable;
            }

            // TableGetsEdited passes false here so the table panel being edited stays enabled
            // while the trees are locked.
            if (alsoPnlTable && !(this.pnlTable.Enabled == enable))
            {
                this.pnlTable.Enabled = enable;
            }

            if (this.pnlDefaultFields.Enabled != enable)
            {
                this.pnlDefaultFields.Enabled = enable;
            }

            if (this.btnSaveConfig.Enabled != enable)
            {
                this.btnSaveConfig.Enabled = enable;
            }
        }

        /// <summary>
        /// Resets formpdfstructure view to the condition, before the buttons were clicked
        /// </summary>
        private void AfterFieldChange()
        {
            // Unlocks the trees and hides the field save and cancel buttons again.
            this.EnDisableTreeViews(true);

            // hide buttons for saving and canceling the actions
            this.btnSaveField.Visible = false;
            this.btnCancel.Visible = false;
        }

        /// <summary>
        /// Changes back formpdfstructure to normal after the button for saving a parameter has been clicked.
        /// </summary>
        private void AfterParameterChange()
        {
            // Unlocks the trees, hides the parameter panel with its buttons, and moves the
            // selection in tvTables to the parameter's table, which runs TreeViewSelected again.
            this.EnDisableTreeViews(true);

            this.btnSaveParam.Visible = false;
            this.btnCancelParam.Visible = false;
            this.pnlParameter.Visible = false;

            // go back to the table that the parameter belongs to
            this.tvTables.SelectedNode = this.tvTables.SelectedNode.Parent;
        }

        /// <summary>
        /// Resets formpdfstructure view to the condition, before the button for saving a table in tvTables or Default-TvFields has been clicked
        /// </summary>
        private void AfterTableChange()
        {
            // Unlocks the trees and hides the table save and cancel buttons.
            this.EnDisableTreeViews(true);

            this.btnSaveTable.Visible = false;
            this.btnCancelTable.Visible = false;
        }

        #endregion


        #region Events

        /// <summary>
        /// changes the view of Fields panel (make save and cancel buttons visible and disable the TvField treeView), when user changes the text in the fields textboxes
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">arguments of the event</param>
        private void FieldGetsEdited(object sender, EventArgs e)
        {
            // Ignored while afterSelect is false, i.e. while code rather than the user changes the
            // editors.
            if (!this.afterSelect)
            {
                return;
            }

            this.btnSaveField.Visible = true;
            this.btnCancel.Visible = true;
            this.EnDisableTreeViews(false);
        }

        /// <summary>
        /// changes the view of the tvTables panel (make save and cancel buttons visible and disable the TvField treeView), when user changes the text in the fields textboxes
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">arguments of the event</param>
        private void TableGetsEdited(object sender, EventArgs e)
        {
            if (!this.afterSelect)
            {
                return;
            }

            // Only tables have save and cancel buttons in the table panel; for other nodes edits
            // there do nothing.
            if (this.lastSelected is TableTreeNode)
            {
                this.btnSaveTable.Visible = true;
                this.btnCancelTable.Visible = true;
                this.EnDisableTreeViews(false, false);
            }
        }

        /// <summary>
        /// Changes the view of Tables panel (make save and cancel buttons visible and disable the TvField treeView), when user changes the text in the parameters textboxes
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">arguments of the event</param>
        private void ParameterGetsEdited(object sender, EventArgs e)
        {
            if (!this.afterSelect)
            {
                return;
            }

            // Any parameter edit locks the trees until it is saved or cancelled.
            this.btnSaveParam.Visible = true;
            this.btnCancelParam.Visible = true;
            this.EnDisableTreeViews(false);
        }
        #endregion

        #region Saves in Model and TreeView

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // closeForm is set before Close so FormClosing does not ask to save; the result
                // message appears after the form has closed.
                this.closeForm = true;
                this.pdfStructModel!.SaveConfig();
                this.unsavedChanges = false;
                this.Close();

                // Errors the shared logger reports are appended to the success message.
                var errors = SingletonProvider<MhErrorLogger>.Instance.GetErrorsAsString();
                if (string.IsNullOrEmpty(errors))
                {
                    MessageBox.Show("Config-File wurde erzeugt.", "Erfolg", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Config-File wurde erzeugt. Es gab folgende Fehler: " + errors, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
            }
        }

        /// <summary>
        /// Prefills the scripts of the selected pagefield depending on its field type
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">arguments of the event</param>
        private void btnPrefill_Click(object sender, EventArgs e)
        {
            // Works only for page fields; each template is written only into an empty box, so
            // existing scripts are kept.
            if (!(this.tvFields.SelectedNode is TemplateFieldNode { Type: NodeType.Pagefield or NodeType.ExtraPagefield }))
            {
                return;
            }

            try
            {
                var fieldName = this.tbFieldName.Text;
                var reference = fieldName;

                // use the field of the script as reference
                if (!string.IsNullOrWhiteSpace(this.tbScript.Text))
                {
                    // The reference is the text between the first "[" and the first "]", e.g.
                    // "Value = [KUNDE.NAME];" gives "KUNDE.NAME"; without brackets Substring
                    // throws, the catch logs it and nothing is filled in.
                    var open = this.tbScript.Text.IndexOf('[');
                    var close = this.tbScript.Text.IndexOf(']');
                    reference = this.tbScript.Text.Substring(open + 1, close - open - 1);
                }

                // Image fields get a fixed image script and no write-back script.
                if (this.cbType.Text.Equals("Image"))
                {
                    if (string.IsNullOrWhiteSpace(this.tbScript.Text))
                    {
                        this.tbScript.Text = this.FormatScript("Value = Image('@.png');Remove = True;");
                    }
                }
                else if (this.cbType.Text.Equals("Combobox"))
                {
                    if (string.IsNullOrWhiteSpace(this.tbScript.Text))
                    {
                        // FormatScript turns the line feeds into line breaks for the box.
                        this.tbScript.Text = this.FormatScript("Value = [" + fieldName + "]; \nLookuptable = TableWithCondition('Eingabe','Typ=1');\nLookup = LOOKUPVALUEWITHREFERENCE('[Lookup.Wert]', '[Lookup.Wert]');\n");
                    }

                    if (string.IsNullOrWhiteSpace(this.tbWriteBack.Text))
                    {
                        this.tbWriteBack.Text = this.FormatScript("Reference = '[" + reference + "]';\n");
                    }
                }
                else if (this.cbType.Text.Equals("Listbox"))
                {
                    if (string.IsNullOrWhiteSpace(this.tbScript.Text))
                    {
                        this.tbScript.Text = this.FormatScript("DataSource = Table('" + fieldName + "');");
                    }
                }
                else if (this.cbType.Text.Equals("Text") || this.cbType.Text.Equals("Radiobutton") || this.cbType.Text.Equals("Checkbox"))
                {
                    // E.g. a Text field "ORT" with empty boxes gets "Value = [ORT]; " plus a line
                    // break as script and "Reference = '[ORT]';" plus a line break as write-back
                    // script.
                    if (string.IsNullOrWhiteSpace(this.tbScript.Text))
                    {
                        this.tbScript.Text = this.FormatScript("Value = [" + fieldName + "]; \n");
                    }

                    if (string.IsNullOrWhiteSpace(this.tbWriteBack.Text))
                    {
                        this.tbWriteBack.Text = this.FormatScript("Reference = '[" + reference + "]';\n");
                    }
                }
                else if (!string.IsNullOrEmpty(this.tbScript.Text) && string.IsNullOrWhiteSpace(this.tbWriteBack.Text))
                {
                    // a script with exactly one field is written back to this field
                    if (this.tbScript.Text.Count(c => c.Equals('[')) == 1 && this.tbScript.Text.Count(c => c.Equals(']')) == 1)
                    {
                        // Other field types with a script containing exactly one bracketed
                        // reference get that reference as write-back, e.g. "Value = [A.B] + 1"
                        // gives "Reference = '[A.B]';".
                        var start = this.tbScript.Text.IndexOf("[", StringComparison.Ordinal);
                        var field = this.tbScript.Text.Substring(start, this.tbScript.Text.IndexOf("]", StringComparison.Ordinal) + 1 - start);

                        if (string.IsNullOrWhiteSpace(this.tbWriteBack.Text))
                        {
                            this.tbWriteBack.Text = this.FormatScript("Reference = '" + field + "';");
                        }
                    }
                }

                // An empty type box gets the text "Label".
                if (string.IsNullOrEmpty(this.cbType.Text))
                {
                    this.cbType.Text = "Label";
                }
            }
            catch (Exception ex)
            {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex);
            }
        }

        private void btnSaveParam_Click(object sender, EventArgs e)
        {
            // Renames the node to the parameter name and stores the source table and field, then
            // returns the selection to the table.
            var param = ((ParameterTreeNode)this.lastSelected).Parameter;

            param.Name = this.lbParameterName.Text;
            this.lastSelected.Name = param.Name;
            this.lastSelected.Text = param.Name;

            param.FromTable = this.tbAusgangstabelle.Text;
            param.NameInOtherTable = this.tbAusgangfeld.Text;
            this.AfterParameterChange();
            this.unsavedChanges = true;
        }

        private void btnSaveTable_Click(object sender, EventArgs e)
        {
            // Saves the table first, then recomputes field colours against the updated tables
            // tree.
            this.SaveTable();
            this.CheckTablesForFields();
            this.AfterTableChange();
            this.unsavedChanges = true;
        }

        private void btnSaveField_Click(object sender, EventArgs e)
        {
            try
            {
                // saves the new field configuration
                var configTreeNode = (ConfigTreeNode)this.lastSelected;
                // Saving depends on the node type: default fields keep only name and write-back
                // script, page fields may need confirmation because other documents share them,
                // global fields take all values.
                if (configTreeNode is TemplateFieldNode currentTfNode)
                {
                    if (currentTfNode.Type == NodeType.Defaultfield)
                    {
                        currentTfNode.Tf.WritebackScript = this.FormatScript(this.tbWriteBack.Text);
                        currentTfNode.Tf.TemplateName = this.tbFieldName.Text;
                        this.tvDefaultFields.SelectedNode.Text = this.tbFieldName.Text;
                    }
                    else if (currentTfNode.Type == NodeType.Pagefield || currentTfNode.Type == NodeType.ExtraPagefield)
                    {
                        // if a field that is contained in more than one config-file is changed, than ask the user for changing the tfs in all the other config-files (only for fields that are saved at the opened doc)
                        if (currentTfNode.Type == NodeType.ExtraPagefield || this.cbSaveIn.SelectedIndex != 0)
                        {
                            var pos = this.pdfStructModel!.GetsUsedBy(currentTfNode.Parent.Parent.Parent.Name, currentTfNode.Tf.TemplateName);

                            // inform user about all other docs where the field is occuring
                            if (pos.Count > 0)
                            {
                                var output = "";
                                foreach (var s in pos)
                                {
                                    output += s + ", ";
                                }

                                output = output.Substring(0, output.Length - 2);

                                var customMessage = new WinProgressDialog("Feld ändern?", "Dieses Feld wird in folgenden Dateien verwendet: " + output + "\nWollen Sie dieses Feld wirklich für die anderen Dateien verändern?", "Ja", "Nein") { StartPosition = FormStartPosition.CenterScreen, FinishBtn = { Visible = true } };
                                customMessage.FinishBtn.Click += (sender2, e2) =>
                                {
                                    customMessage.Close();
                                    this.ChangePageField(currentTfNode);
                                };
                                customMessage.CancelBtn.Click += (sender2, e2) =>
                                {
                                    this.cbType.SelectedItem = currentTfNode.Tf.Fieldtype.ToString();
                                    this.tbScript.Text = this.FormatScript(currentTfNode.Tf.Script);
                                    this.tbWriteBack.Text = this.FormatScript(currentTfNode.Tf.WritebackScript);
                                    this.tbDocScript.Text = this.FormatScript(currentTfNode.Tf.DocScript);

                                    this.AfterFieldChange();

                                    customMessage.Close();
                                };
                                // ShowDialog blocks here, so the rename and colour check below run
                                // only after the user has answered.
                                customMessage.ShowDialog();
                            }
                            else
                            {
                                // continue
                                this.ChangePageField(currentTfNode);
                            }
                        }
                        else
                        {  // continue for pagefields contained in the current config
                            this.ChangePageField(currentTfNode);
                        }
                        // Field values are written before the name is checked, so both happen in
                        // one save.
                        this.CheckAndChangeFieldName(currentTfNode);

                        // Uses the name from the text box, which after a rename is the new name.
                        this.CheckTablesForDifferentConfigs(currentTfNode, this.tbFieldName.Text);
                    }
                    else if (currentTfNode.Type == NodeType.Globalfield || currentTfNode.Type == NodeType.ExtraGlobalfield)
                    {
                        this.ChangeGlobalField(currentTfNode);
                    }

                    // update icon
                    this.SetIconForTreeNode(currentTfNode, this.tvFields);
                }

                // The properties node adds a new property under the typed key and then rebuilds
                // the tables tree so it appears.
                if (configTreeNode.Type == NodeType.Properties) // saves selected node in the model
                {
                    this.pdfStructModel!.ChangeDocProperty(this.tbFieldName.Text, this.tbScript.Text);
                    this.InitTables();
                    this.AfterFieldChange();
                }
                else if (configTreeNode.Type == NodeType.Property)
                {
                    // Changing "/CONFIGFILES" goes through AddConfig, which reopens the form after
                    // confirmation.
                    if (configTreeNode.Text.ToUpper().Equals("/CONFIGFILES"))
                    {
                        this.AddConfig();
                    }
                    else
                    {
                        this.pdfStructModel!.ChangeDocProperty(configTreeNode.Text, this.tbScript.Text);
                    }

                    // Highlight propertie
                    this.Ctrl.HandleAction(714, Path.GetFileName(this.pdfStructModel!.GetDocumentPath()));
                }

                // Runs after every branch, returning the form to browsing mode.
                this.AfterFieldChange();
                this.unsavedChanges = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the cancel button of the form for pagefields of fields
        /// </summary>
        /// <param name="sender">sender of the method</param>
        /// <param name="e">Eventargs of the method</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // afterSelect is false while the editors are reset so the resets do not show the
            // buttons again.
            this.afterSelect = false;
            this.AfterFieldChange();
            // Template fields and properties are restored from their stored values; other nodes
            // only get the buttons hidden.
            if (this.lastSelected is TemplateFieldNode)
            {
                // Reset to tf of the node
                var tf = ((TemplateFieldNode)this.lastSelected).Tf;
                this.tbFieldName.Text = tf.TemplateName;
                this.cbType.SelectedItem = tf.Fieldtype.ToString();
                this.tbScript.Text = this.FormatScript(tf.Script);
                this.tbWriteBack.Text = this.FormatScript(tf.WritebackScript);
                this.tbDocScript.Text = this.FormatScript(tf.DocScript);
            }
            else if (this.lastSelected is PropertyTreeNode)
            {
                // reset to properties item of the node
                var pi = ((PropertyTreeNode)this.lastSelected).Pi;
                this.tbFieldName.Text = pi.Key;
                this.tbScript.Text = this.FormatScript(pi.Value);
            }
            this.afterSelect = true;
        }

        /// <summary>
        /// Cancels the changes that where made to the selected table and resets the texboxes to the current values in the model.
        /// </summary>
        /// <param name="sender">sender of the method</param>
        /// <param name="e">Eventargs of the method</param>
        private void btnCancelTable_Click(object sender, EventArgs e)
        {
            // Restores the table panel from the stored table with the edit handlers muted.
            this.afterSelect = false;
            this.AfterTableChange();
            if (this.lastSelected is TableTreeNode)
            {
                var table = ((TableTreeNode)this.lastSelected).Table;
                this.tbTable.Text = table.TableName;
                this.rbCond.Checked = table.ConditionSpecified;
                this.rbSql.Checked = table.SqlSelectSpecified;
                // Condition text is shown when ConditionSpecified is set, otherwise the select
                // statement.
                this.tbSqlCondition.Text = table.ConditionSpecified ? table.Condition : table.SqlSelect;
                this.chkMaster.Checked = table.MasterTableSpecified;
                this.cbFather.Text = table.MasterTableSpecified ? table.MasterTable : "";
            }
            this.afterSelect = true;
        }

        /// <summary>
        /// Cancels the changes that where made to the selected parameter and resets the texboxes to the current values in the model.
        /// </summary>
        /// <param name="sender">sender of the method</param>
        /// <param name="e">Eventargs of the method</param>
        private void btnCancelParam_Click(object sender, EventArgs e)
        {
            // Hides the parameter panel and returns to the table before resetting, with the edit
            // handlers muted.
            this.afterSelect = false;
            this.AfterParameterChange();
            if (this.lastSelected is ParameterTreeNode)
            {
                var param = ((ParameterTreeNode)this.lastSelected).Parameter;
                this.tbAusgangfeld.Text = param.NameInOtherTable;
                this.tbAusgangstabelle.Text = param.FromTable;
            }
            this.afterSelect = true;
        }

        /// <summary>
        /// Adds the selected new field to the configuration
        /// </summary>
        /// <param name="sender">sender of the method</param>
        /// <param name="e">EventArgs of the method click or key press</param>
        private void btnAddField_Click(object sender, EventArgs e)
        {
            // node that should be added to the template field nodes
            TreeNode? tfNode = null;
            // New fields are named "NEU": under an extra page the field goes into that page, under
            // "GLOBALS" into the config named by the parent node, and nothing happens for other
            // nodes.
            this.unsavedChanges = true;

            // if a PageTreeNode with the NodeType.ExtraTopField is selected, a new ExtraPagefield is added to the treefield
            if (this.tvFields.SelectedNode is PageTreeNode { Type: NodeType.ExtraTopfield } node)
            {
                var tempTf = new TemplateField("NEU");
                node.Page.TemplateFields.Add(tempTf);
                tfNode = new TemplateFieldNode(tempTf, NodeType.ExtraPagefield);
            }

            // if the global fields item is selected in the tree, a new global field is added to the tree
            if (this.tvFields.SelectedNode.Name == "GLOBALS")
            {
                // The "GLOBALS" node's parent is the config node; index 0 makes a main global
                // field, any other index an extra one.
                var index = this.pdfStructModel!.GetConfigNames().IndexOf(this.tvFields.SelectedNode.Parent.Name);

                var tempTf = new TemplateField("NEU");
                this.pdfStructModel.GetConfig(index).TemplateGlobals.Add(tempTf);
                tfNode = index == 0 ? new TemplateFieldNode(tempTf, NodeType.Globalfield) : new TemplateFieldNode(tempTf, NodeType.ExtraGlobalfield);
            }

            if (tfNode == null)
            {
                return;  // avoid null pointer evceptions
            }

            // add node an it's corresponding templateField in the model to the FormPdfStructure
            this.tvFields.SelectedNode.Nodes.Add(tfNode);
            // After sorting, the new node is selected, which runs TreeViewSelected and shows its
            // editors.
            this.tvFields.Sort();

            // select new node
            this.tvFields.SelectedNode = tfNode;
        }

        /// <summary>
        /// Method that is called when the user adds a category or table to the default fields tree view
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">arguments of the event</param>
        private void btnAddDefault_Click(object sender, EventArgs e)
        {
            // A category gets a new default field named from the name box; a table gets a new
            // category from the combo box unless one with that "When" value exists, e.g. a second
            // "ONADD" is ignored.
            TreeNode? tfNode = null;

            // if a category node is selected, add a new default field with the information provided in the text boxes
            if (this.tvDefaultFields.SelectedNode is CategoryTreeNode ctn)
            {
                var tempTf = new TemplateField(this.tbDefaultName.Text);
                ctn.Dc.Defaults.Add(tempTf);
                tfNode = new TemplateFieldNode(tempTf, NodeType.Defaultfield);
            }
            // if the selected node is a table node, add a new category node to the tree view with the information provided in the text and combo boxes
            else if (this.tvDefaultFields.SelectedNode is TableTreeNode ttn &&
                     ttn.Table.DefaultCategories.FirstOrDefault(p => p.When.Equals(this.cbCategory.Text)) == null)
            {  // if the category is already defined, nothing is added
                var tempDc = new DefaultCategory(this.cbCategory.Text);
                ttn.Table.DefaultCategories.Add(tempDc);
                tfNode = new CategoryTreeNode(tempDc);
            }

            // if none of these if-cases are hit, than TFNode==null 
            if (tfNode == null)
            {
                return;  // avoid null pointer exceptions
            }

            // add node to tree and eventually change the node selection
            this.tvDefaultFields.SelectedNode.Nodes.Add(tfNode);
            // Sorting puts the new node in order before it is selected.
            this.tvDefaultFields.Sort();  // user can easily see if the elements are provided
            this.tvDefaultFields.SelectedNode = tfNode;
            this.unsavedChanges = true;
        }

        /// <summary>
        /// Adds a new table to the model and the tree view
        /// </summary>
        /// <param name="sender">sender of the method</param>
        /// <param name="e">EventArgs of the method</param>
        private void btnAddTable_Click(object sender, EventArgs e)
        {
            // Adds the table, recomputes field colours, then selects the new table node only if
            // exactly one node in the whole tree has that name.
            this.AddTable();
            this.CheckTablesForFields();
            this.unsavedChanges = true;

            var tn = this.tvTables.Nodes.Find(this.tbTable.Text, true);

            if (tn.Length == 1)
            {
                this.tvTables.SelectedNode = tn[0];
            }
        }

        /// <summary>
        /// Sets the text condition to the selected radio button (sql select or table condition)
        /// </summary>
        /// <param name="sender">sender of the click</param>
        /// <param name="e">evnetargs of the click</param>
        private void rbSqlCondition_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons use this handler and it also fires for the one being unchecked;
            // only the checked one becomes rbSelSqlCond.
            var rBtn = sender as RadioButton;
            if (rBtn == null)
            {
                return;
            }

            if (rBtn.Checked)
            {
                this.rbSelSqlCond = rBtn;
            }

            this.TableGetsEdited(sender, e);
        }

        /// <summary>
        /// Checks if the user wants a master table for this one or not
        /// </summary>
        /// <param name="sender">sender of the event</param>
        /// <param name="e">arguments of the event</param>
        private void chkMaster_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking also clears the father table so an unchecked master box saves no master
            // table.
            if (this.chkMaster.Checked)
            {
                this.cbFather.Enabled = true;
                this.lbFather.Enabled = true;
            }
            else
            {
                this.cbFather.Text = "";
                this.cbFather.Enabled = false;
                this.lbFather.Enabled = false;
            }

            this.TableGetsEdited(sender, e);
        }
        #endregion

        /// <summary>
        /// Predefined colors are set to gray text for some tree views items that are choosen
        /// </summary>
        /// <param name="sender">sender of the click</param>
        /// <param name="e">arguments of the event</param>
        private void tvFields_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Nodes drawn in gray text cannot be selected.
            if (SystemColors.GrayText == e.Node.ForeColor)
            {
                e.Cancel = true;
            }
        }

        protected override Point GetFormLocation()
        {
            return Settings.Default.ConfigManagerLocation;
        }

        protected override Size GetFormSize()
        {
            return Settings.Default.ConfitManagerSize;
        }

        protected override void SaveFormLocation()
        {
            Settings.Default.ConfigManagerLocation = this.Location;
            // When maximised or minimised the restore bounds are stored, so the saved size is the
            // normal window size.
            Settings.Default.ConfitManagerSize = this.WindowState == FormWindowState.Normal
                                                   ? this.Size
                                                   : this.RestoreBounds.Size;
            Settings.Default.Save();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container when it exists, then the base form.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout; besides positions it wires all three trees' AfterSelect to
        /// TreeViewSelected, their KeyDown events to the delete and key handlers, the editor
        /// TextChanged events to the *GetsEdited handlers, and the splitter and size events to
        /// PdfSizeChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbParameterName = new Label();
            this.btnSaveConfig = new Button();
            this.gbSqlCondition = new GroupBox();
            this.rbCond = new RadioButton();
            this.rbSql = new RadioButton();
            this.lbAusgangsfeld = new Label();
            this.lbAusgangstabelle = new Label();
            this.lbParameter = new Label();
            this.tbAusgangfeld = new TextBox();
            this.tbAusgangstabelle = new TextBox();
            this.tbSqlCondition = new TextBox();
            this.tbTable = new TextBox();
            this.btnSaveParam = new Button();
            this.btnSaveTable = new Button();
            this.lbTable = new Label();
            this.tvTables = new TreeView();
            this.btnAddField = new Button();
            this.lbTyp = new Label();
            this.cbType = new ComboBox();
            this.cbFather = new ComboBox();
            this.lbFather = new Label();
            this.chkMaster = new CheckBox();
            this.tbDefaultName = new TextBox();
            this.lblDefaultName = new Label();
            this.lblCategory = new Label();
            this.cbCategory = new ComboBox();
            this.tvDefaultFields = new TreeView();
            this.lblDefaultFields = new Label();
            this.btnAddDefault = new Button();
            this.documentView = new PdfDocumentView();
            this.tbDocScript = new TextBox();
            this.lblDocScript = new Label();
            this.tbWriteBack = new TextBox();
            this.lblWriteBack = new Label();
            this.tbFieldName = new TextBox();
            this.lblFieldName = new Label();
            this.btnSaveField = new Button();
            this.lblScript = new Label();
            this.tbScript = new TextBox();
            this.btnPrefill = new Button();
            this.tvFields = new TreeView();
            this.scConfigCreaterPdfviewer = new SplitContainer();
            this.scTreesField = new SplitContainer();
            this.scTablesFields = new SplitContainer();
            this.lblZoom = new Label();
            this.numZoom = new NumericUpDown();
            this.pnlField = new Panel();
            this.btnCancel = new Button();
            this.cbSaveIn = new ComboBox();
            this.scTableDefaults = new SplitContainer();
            this.scTableParam = new SplitContainer();
            this.pnlTable = new Panel();
            this.btnAddTable = new Button();
            this.btnCancelTable = new Button();
            this.pnlParameter = new Panel();
            this.btnCancelParam = new Button();
            this.pnlDefaultFields = new Panel();
            this.gbSqlCondition.SuspendLayout();
            ((ISupportInitialize)this.scConfigCreaterPdfviewer).BeginInit();
            this.scConfigCreaterPdfviewer.Panel1.SuspendLayout();
            this.scConfigCreaterPdfviewer.Panel2.SuspendLayout();
            this.scConfigCreaterPdfviewer.SuspendLayout();
            ((ISupportInitialize)this.scTreesField).BeginInit();
            this.scTreesField.Panel1.SuspendLayout();
            this.scTreesField.Panel2.SuspendLayout();
            this.scTreesField.SuspendLayout();
            ((ISupportInitialize)this.scTablesFields).BeginInit();
            this.scTablesFields.Panel1.SuspendLayout();
            this.scTablesFields.Panel2.SuspendLayout();
            this.scTablesFields.SuspendLayout();
            ((ISupportInitialize)this.numZoom).BeginInit();
            this.pnlField.SuspendLayout();
            ((ISupportInitialize)this.scTableDefaults).BeginInit();
            this.scTableDefaults.Panel1.SuspendLayout();
            this.scTableDefaults.Panel2.SuspendLayout();
            this.scTableDefaults.SuspendLayout();
            ((ISupportInitialize)this.scTableParam).BeginInit();
            this.scTableParam.Panel1.SuspendLayout();
            this.scTableParam.Panel2.SuspendLayout();
            this.scTableParam.SuspendLayout();
            this.pnlTable.SuspendLayout();
            this.pnlParameter.SuspendLayout();
            this.pnlDefaultFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbParameterName
            // 
            this.lbParameterName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbParameterName.AutoSize = true;
            this.lbParameterName.Location = new Point(0, 252);
            this.lbParameterName.Margin = new Padding(4, 0, 4, 0);
            this.lbParameterName.Name = "lbParameterName";
            this.lbParameterName.Size = new Size(97, 15);
            this.lbParameterName.TabIndex = 35;
            this.lbParameterName.Text = "Parametername";
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSaveConfig.AutoSize = true;
            this.btnSaveConfig.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSaveConfig.Location = new Point(548, 392);
            this.btnSaveConfig.Margin = new Padding(4);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new Size(94, 25);
            this.btnSaveConfig.TabIndex = 34;
            this.btnSaveConfig.Text = "XML Erstellen";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Click += new EventHandler(this.btnSaveConfig_Click);
            // 
            // gbSqlCondition
            // 
            this.gbSqlCondition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbSqlCondition.Controls.Add(this.rbCond);
            this.gbSqlCondition.Controls.Add(this.rbSql);
            this.gbSqlCondition.Location = new Point(4, 42);
            this.gbSqlCondition.Margin = new Padding(4);
            this.gbSqlCondition.Name = "gbSqlCondition";
            this.gbSqlCondition.Padding = new Padding(4);
            this.gbSqlCondition.Size = new Size(402, 45);
            this.gbSqlCondition.TabIndex = 33;
            this.gbSqlCondition.TabStop = false;
            // 
            // rbCond
            // 
            this.rbCond.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.rbCond.AutoSize = true;
            this.rbCond.Location = new Point(315, 13);
            this.rbCond.Margin = new Padding(4);
            this.rbCond.Name = "rbCond";
            this.rbCond.Size = new Size(77, 19);
            this.rbCond.TabIndex = 25;
            this.rbCond.Text = "Condition";
            this.rbCond.UseVisualStyleBackColor = true;
            this.rbCond.CheckedChanged += new EventHandler(this.rbSqlCondition_CheckedChanged);
            // 
            // rbSql
            // 
            this.rbSql.AutoSize = true;
            this.rbSql.Checked = true;
            this.rbSql.Location = new Point(14, 13);
            this.rbSql.Margin = new Padding(4);
            this.rbSql.Name = "rbSql";
            this.rbSql.Size = new Size(49, 19);
            this.rbSql.TabIndex = 24;
            this.rbSql.TabStop = true;
            this.rbSql.Text = "SQL";
            this.rbSql.UseVisualStyleBackColor = true;
            this.rbSql.CheckedChanged += new EventHandler(this.rbSqlCondition_CheckedChanged);
            // 
            // lbAusgangsfeld
            // 
            this.lbAusgangsfeld.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbAusgangsfeld.AutoSize = true;
            this.lbAusgangsfeld.Location = new Point(4, 324);
            this.lbAusgangsfeld.Margin = new Padding(4, 0, 4, 0);
            this.lbAusgangsfeld.Name = "lbAusgangsfeld";
            this.lbAusgangsfeld.Size = new Size(81, 15);
            this.lbAusgangsfeld.TabIndex = 32;
            this.lbAusgangsfeld.Text = "Ausgangsfeld";
            // 
            // lbAusgangstabelle
            // 
            this.lbAusgangstabelle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbAusgangstabelle.AutoSize = true;
            this.lbAusgangstabelle.Location = new Point(1, 280);
            this.lbAusgangstabelle.Margin = new Padding(4, 0, 4, 0);
            this.lbAusgangstabelle.Name = "lbAusgangstabelle";
            this.lbAusgangstabelle.Size = new Size(98, 15);
            this.lbAusgangstabelle.TabIndex = 31;
            this.lbAusgangstabelle.Text = "Ausgangstabelle";
            // 
            // lbParameter
            // 
            this.lbParameter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbParameter.AutoSize = true;
            this.lbParameter.Location = new Point(0, 237);
            this.lbParameter.Margin = new Padding(4, 0, 4, 0);
            this.lbParameter.Name = "lbParameter";
            this.lbParameter.Size = new Size(65, 15);
            this.lbParameter.TabIndex = 30;
            this.lbParameter.Text = "Parameter";
            // 
            // tbAusgangfeld
            // 
            this.tbAusgangfeld.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbAusgangfeld.Location = new Point(4, 343);
            this.tbAusgangfeld.Margin = new Padding(4);
            this.tbAusgangfeld.Name = "tbAusgangfeld";
            this.tbAusgangfeld.Size = new Size(171, 21);
            this.tbAusgangfeld.TabIndex = 29;
            this.tbAusgangfeld.TextChanged += new EventHandler(this.ParameterGetsEdited);
            // 
            // tbAusgangstabelle
            // 
            this.tbAusgangstabelle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbAusgangstabelle.Location = new Point(4, 299);
            this.tbAusgangstabelle.Margin = new Padding(4);
            this.tbAusgangstabelle.Name = "tbAusgangstabelle";
            this.tbAusgangstabelle.Size = new Size(170, 21);
            this.tbAusgangstabelle.TabIndex = 28;
            this.tbAusgangstabelle.TextChanged += new EventHandler(this.ParameterGetsEdited);
            // 
            // tbSqlCondition
            // 
            this.tbSqlCondition.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbSqlCondition.Location = new Point(4, 97);
            this.tbSqlCondition.Margin = new Padding(4);
            this.tbSqlCondition.MinimumSize = new Size(116, 23);
            this.tbSqlCondition.Multiline = true;
            this.tbSqlCondition.Name = "tbSqlCondition";
            this.tbSqlCondition.Size = new Size(402, 180);
            this.tbSqlCondition.TabIndex = 26;
            this.tbSqlCondition.TextChanged += new EventHandler(this.TableGetsEdited);
            // 
            // tbTable
            // 
            this.tbTable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tbTable.Location = new Point(4, 23);
            this.tbTable.Margin = new Padding(4);
            this.tbTable.Name = "tbTable";
            this.tbTable.Size = new Size(402, 21);
            this.tbTable.TabIndex = 22;
            this.tbTable.TextChanged += new EventHandler(this.TableGetsEdited);
            // 
            // btnSaveParam
            // 
            this.btnSaveParam.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSaveParam.AutoSize = true;
            this.btnSaveParam.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSaveParam.Location = new Point(101, 395);
            this.btnSaveParam.Margin = new Padding(4);
            this.btnSaveParam.Name = "btnSaveParam";
            this.btnSaveParam.Size = new Size(73, 25);
            this.btnSaveParam.TabIndex = 21;
            this.btnSaveParam.Text = "Speichern";
            this.btnSaveParam.UseVisualStyleBackColor = true;
            this.btnSaveParam.Visible = false;
            this.btnSaveParam.Click += new EventHandler(this.btnSaveParam_Click);
            // 
            // btnSaveTable
            // 
            this.btnSaveTable.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSaveTable.AutoSize = true;
            this.btnSaveTable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSaveTable.Location = new Point(333, 395);
            this.btnSaveTable.Margin = new Padding(4);
            this.btnSaveTable.Name = "btnSaveTable";
            this.btnSaveTable.Size = new Size(73, 25);
            this.btnSaveTable.TabIndex = 20;
            this.btnSaveTable.Text = "Speichern";
            this.btnSaveTable.UseVisualStyleBackColor = true;
            this.btnSaveTable.Visible = false;
            this.btnSaveTable.Click += new EventHandler(this.btnSaveTable_Click);
            // 
            // lbTable
            // 
            this.lbTable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbTable.AutoSize = true;
            this.lbTable.Location = new Point(4, 4);
            this.lbTable.Margin = new Padding(4, 0, 4, 0);
            this.lbTable.Name = "lbTable";
            this.lbTable.Size = new Size(48, 15);
            this.lbTable.TabIndex = 19;
            this.lbTable.Text = "Tabelle";
            // 
            // tvTables
            // 
            this.tvTables.Dock = DockStyle.Fill;
            this.tvTables.Location = new Point(0, 0);
            this.tvTables.Margin = new Padding(4);
            this.tvTables.MinimumSize = new Size(100, 100);
            this.tvTables.Name = "tvTables";
            this.tvTables.Size = new Size(211, 424);
            this.tvTables.TabIndex = 18;
            this.tvTables.AfterSelect += new TreeViewEventHandler(this.TreeViewSelected);
            this.tvTables.KeyDown += new KeyEventHandler(this.tvTables_DeleteFunction);
            // 
            // btnAddField
            // 
            this.btnAddField.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAddField.AutoSize = true;
            this.btnAddField.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnAddField.Location = new Point(347, 395);
            this.btnAddField.Margin = new Padding(4);
            this.btnAddField.Name = "btnAddField";
            this.btnAddField.Size = new Size(80, 25);
            this.btnAddField.TabIndex = 16;
            this.btnAddField.Text = "Hinzufügen";
            this.btnAddField.UseVisualStyleBackColor = true;
            this.btnAddField.Visible = false;
            this.btnAddField.Click += new EventHandler(this.btnAddField_Click);
            // 
            // lbTyp
            // 
            this.lbTyp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lbTyp.AutoSize = true;
            this.lbTyp.Location = new Point(4, 397);
            this.lbTyp.Margin = new Padding(4, 0, 4, 0);
            this.lbTyp.Name = "lbTyp";
            this.lbTyp.Size = new Size(26, 15);
            this.lbTyp.TabIndex = 15;
            this.lbTyp.Text = "Typ";
            this.lbTyp.Visible = false;
            // 
            // cbType
            // 
            this.cbType.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Items.AddRange(new object[] { "Undefined", "Text", "Checkbox", "Combobox", "Radiobutton", "Image", "Listbox", "Button" });
            this.cbType.Location = new Point(38, 392);
            this.cbType.Margin = new Padding(4);
            this.cbType.MaximumSize = new Size(100, 0);
            this.cbType.MinimumSize = new Size(100, 0);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(100, 23);
            this.cbType.TabIndex = 14;
            this.cbType.Visible = false;
            this.cbType.SelectedIndexChanged += new EventHandler(this.FieldGetsEdited);
            // 
            // cbFather
            // 
            this.cbFather.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cbFather.Enabled = false;
            this.cbFather.FormattingEnabled = true;
            this.cbFather.Items.AddRange(new object[] { "FEUERSTAETTE", "RAUCHFANG", "OBJEKT", "TERMINERLEDIGT", "PARTEI", "TERMIN", "MANGEL" });
            this.cbFather.Location = new Point(109, 343);
            this.cbFather.Margin = new Padding(4);
            this.cbFather.Name = "cbFather";
            this.cbFather.Size = new Size(297, 23);
            this.cbFather.TabIndex = 37;
            this.cbFather.SelectedIndexChanged += new EventHandler(this.TableGetsEdited);
            // 
            // lbFather
            // 
            this.lbFather.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbFather.AutoSize = true;
            this.lbFather.Enabled = false;
            this.lbFather.Location = new Point(4, 347);
            this.lbFather.Margin = new Padding(4, 0, 4, 0);
            this.lbFather.Name = "lbFather";
            this.lbFather.Size = new Size(98, 15);
            this.lbFather.TabIndex = 36;
            this.lbFather.Text = "Ausgangstabelle";
            // 
            // chkMaster
            // 
            this.chkMaster.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.chkMaster.AutoSize = true;
            this.chkMaster.Location = new Point(4, 301);
            this.chkMaster.Margin = new Padding(4);
            this.chkMaster.Name = "chkMaster";
            this.chkMaster.Size = new Size(79, 19);
            this.chkMaster.TabIndex = 34;
            this.chkMaster.Text = "ist Master";
            this.chkMaster.UseVisualStyleBackColor = true;
            this.chkMaster.CheckedChanged += new EventHandler(this.chkMaster_CheckedChanged);
            // 
            // tbDefaultName
            // 
            this.tbDefaultName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbDefaultName.Location = new Point(3, 303);
            this.tbDefaultName.Name = "tbDefaultName";
            this.tbDefaultName.Size = new Size(585, 21);
            this.tbDefaultName.TabIndex = 14;
            this.tbDefaultName.Visible = false;
            // 
            // lblDefaultName
            // 
            this.lblDefaultName.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDefaultName.AutoSize = true;
            this.lblDefaultName.Location = new Point(3, 285);
            this.lblDefaultName.Name = "lblDefaultName";
            this.lblDefaultName.Size = new Size(111, 15);
            this.lblDefaultName.TabIndex = 13;
            this.lblDefaultName.Text = "Default-Feld Name";
            this.lblDefaultName.Visible = false;
            // 
            // lblCategory
            // 
            this.lblCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblCategory.AutoSize = true;
            this.lblCategory.Location = new Point(3, 329);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new Size(60, 15);
            this.lblCategory.TabIndex = 12;
            this.lblCategory.Text = "Kategorie";
            this.lblCategory.Visible = false;
            // 
            // cbCategory
            // 
            this.cbCategory.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Items.AddRange(new object[] { "ONADD", "ONREMOVE", "BEFORECOPY", "AFTERCOPY", "BEFOREPOST", "AFTERPOST" });
            this.cbCategory.Location = new Point(3, 347);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new Size(585, 23);
            this.cbCategory.TabIndex = 11;
            this.cbCategory.Visible = false;
            // 
            // tvDefaultFields
            // 
            this.tvDefaultFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvDefaultFields.Location = new Point(3, 24);
            this.tvDefaultFields.Margin = new Padding(4);
            this.tvDefaultFields.MinimumSize = new Size(100, 20);
            this.tvDefaultFields.Name = "tvDefaultFields";
            this.tvDefaultFields.Size = new Size(585, 253);
            this.tvDefaultFields.TabIndex = 10;
            this.tvDefaultFields.AfterSelect += new TreeViewEventHandler(this.TreeViewSelected);
            this.tvDefaultFields.KeyDown += new KeyEventHandler(this.tvDefaultFields_DeleteFunction);
            // 
            // lblDefaultFields
            // 
            this.lblDefaultFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDefaultFields.AutoSize = true;
            this.lblDefaultFields.Location = new Point(3, 5);
            this.lblDefaultFields.Margin = new Padding(4, 0, 4, 0);
            this.lblDefaultFields.Name = "lblDefaultFields";
            this.lblDefaultFields.Size = new Size(85, 15);
            this.lblDefaultFields.TabIndex = 7;
            this.lblDefaultFields.Text = "Default-Felder";
            // 
            // btnAddDefault
            // 
            this.btnAddDefault.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddDefault.AutoSize = true;
            this.btnAddDefault.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnAddDefault.Location = new Point(3, 392);
            this.btnAddDefault.Margin = new Padding(4);
            this.btnAddDefault.Name = "btnAddDefault";
            this.btnAddDefault.Size = new Size(80, 25);
            this.btnAddDefault.TabIndex = 2;
            this.btnAddDefault.Text = "Hinzufügen";
            this.btnAddDefault.UseVisualStyleBackColor = true;
            this.btnAddDefault.Visible = false;
            this.btnAddDefault.Click += new EventHandler(this.btnAddDefault_Click);
            // 
            // documentView
            // 
            this.documentView.Dock = DockStyle.Fill;
            this.documentView.Document = null;
            this.documentView.GraphicRendererFactory = null;
            this.documentView.Location = new Point(0, 0);
            this.documentView.Name = "documentView";
            this.documentView.PageNumber = 0;
            this.documentView.Size = new Size(592, 849);
            this.documentView.TabIndex = 6;
            this.documentView.Text = "pdfDocumentView1";
            this.documentView.Visible = false;
            this.documentView.Zoom = 100D;
            // 
            // tbDocScript
            // 
            this.tbDocScript.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbDocScript.Location = new Point(5, 326);
            this.tbDocScript.Margin = new Padding(4);
            this.tbDocScript.MinimumSize = new Size(4, 20);
            this.tbDocScript.Multiline = true;
            this.tbDocScript.Name = "tbDocScript";
            this.tbDocScript.ScrollBars = ScrollBars.Vertical;
            this.tbDocScript.Size = new Size(635, 53);
            this.tbDocScript.TabIndex = 42;
            this.tbDocScript.Visible = false;
            this.tbDocScript.TextChanged += new EventHandler(this.FieldGetsEdited);
            // 
            // lblDocScript
            // 
            this.lblDocScript.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDocScript.AutoSize = true;
            this.lblDocScript.Location = new Point(4, 307);
            this.lblDocScript.Margin = new Padding(4, 0, 4, 0);
            this.lblDocScript.Name = "lblDocScript";
            this.lblDocScript.Size = new Size(93, 15);
            this.lblDocScript.TabIndex = 43;
            this.lblDocScript.Text = "Dokumentskript";
            this.lblDocScript.Visible = false;
            // 
            // tbWriteBack
            // 
            this.tbWriteBack.AcceptsReturn = true;
            this.tbWriteBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbWriteBack.Location = new Point(2, 164);
            this.tbWriteBack.Margin = new Padding(4);
            this.tbWriteBack.MinimumSize = new Size(4, 20);
            this.tbWriteBack.Multiline = true;
            this.tbWriteBack.Name = "tbWriteBack";
            this.tbWriteBack.ScrollBars = ScrollBars.Vertical;
            this.tbWriteBack.Size = new Size(635, 139);
            this.tbWriteBack.TabIndex = 36;
            this.tbWriteBack.Visible = false;
            this.tbWriteBack.TextChanged += new EventHandler(this.FieldGetsEdited);
            // 
            // lblWriteBack
            // 
            this.lblWriteBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblWriteBack.AutoSize = true;
            this.lblWriteBack.Location = new Point(4, 145);
            this.lblWriteBack.Margin = new Padding(4, 0, 4, 0);
            this.lblWriteBack.Name = "lblWriteBack";
            this.lblWriteBack.Size = new Size(104, 15);
            this.lblWriteBack.TabIndex = 41;
            this.lblWriteBack.Text = "Rückschreibskript";
            this.lblWriteBack.Visible = false;
            // 
            // tbFieldName
            // 
            this.tbFieldName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbFieldName.Location = new Point(5, 20);
            this.tbFieldName.Margin = new Padding(4);
            this.tbFieldName.Name = "tbFieldName";
            this.tbFieldName.Size = new Size(635, 21);
            this.tbFieldName.TabIndex = 36;
            this.tbFieldName.Visible = false;
            this.tbFieldName.TextChanged += new EventHandler(this.FieldGetsEdited);
            // 
            // lblFieldName
            // 
            this.lblFieldName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblFieldName.AutoSize = true;
            this.lblFieldName.Location = new Point(2, 1);
            this.lblFieldName.Margin = new Padding(4, 0, 4, 0);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new Size(63, 15);
            this.lblFieldName.TabIndex = 40;
            this.lblFieldName.Text = "Feldname";
            this.lblFieldName.Visible = false;
            // 
            // btnSaveField
            // 
            this.btnSaveField.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btnSaveField.AutoSize = true;
            this.btnSaveField.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSaveField.Location = new Point(467, 392);
            this.btnSaveField.Margin = new Padding(4);
            this.btnSaveField.Name = "btnSaveField";
            this.btnSaveField.Size = new Size(73, 25);
            this.btnSaveField.TabIndex = 38;
            this.btnSaveField.Text = "Speichern";
            this.btnSaveField.UseVisualStyleBackColor = true;
            this.btnSaveField.Visible = false;
            this.btnSaveField.Click += new EventHandler(this.btnSaveField_Click);
            // 
            // lblScript
            // 
            this.lblScript.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblScript.AutoSize = true;
            this.lblScript.Location = new Point(2, 45);
            this.lblScript.Margin = new Padding(4, 0, 4, 0);
            this.lblScript.Name = "lblScript";
            this.lblScript.Size = new Size(38, 15);
            this.lblScript.TabIndex = 37;
            this.lblScript.Text = "Skript";
            this.lblScript.Visible = false;
            // 
            // tbScript
            // 
            this.tbScript.AcceptsReturn = true;
            this.tbScript.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbScript.Location = new Point(5, 64);
            this.tbScript.Margin = new Padding(4);
            this.tbScript.MinimumSize = new Size(4, 20);
            this.tbScript.Multiline = true;
            this.tbScript.Name = "tbScript";
            this.tbScript.ScrollBars = ScrollBars.Vertical;
            this.tbScript.Size = new Size(635, 77);
            this.tbScript.TabIndex = 2;
            this.tbScript.Visible = false;
            this.tbScript.TextChanged += new EventHandler(this.FieldGetsEdited);
            // 
            // btnPrefill
            // 
            this.btnPrefill.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPrefill.AutoSize = true;
            this.btnPrefill.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnPrefill.Location = new Point(146, 390);
            this.btnPrefill.Margin = new Padding(4);
            this.btnPrefill.Name = "btnPrefill";
            this.btnPrefill.Size = new Size(79, 25);
            this.btnPrefill.TabIndex = 14;
            this.btnPrefill.Text = "Vorbefüllen";
            this.btnPrefill.UseVisualStyleBackColor = true;
            this.btnPrefill.Visible = false;
            this.btnPrefill.Click += new EventHandler(this.btnPrefill_Click);
            // 
            // tvFields
            // 
            this.tvFields.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvFields.HideSelection = false;
            this.tvFields.Location = new Point(0, 0);
            this.tvFields.Margin = new Padding(4);
            this.tvFields.Name = "tvFields";
            this.tvFields.Size = new Size(427, 387);
            this.tvFields.TabIndex = 37;
            this.tvFields.BeforeSelect += new TreeViewCancelEventHandler(this.tvFields_BeforeSelect);
            this.tvFields.AfterSelect += new TreeViewEventHandler(this.TreeViewSelected);
            this.tvFields.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvFields_NodeMouseClick);
            this.tvFields.KeyDown += new KeyEventHandler(this.tvFields_KeysFunction);
            // 
            // scConfigCreaterPdfviewer
            // 
            this.scConfigCreaterPdfviewer.Dock = DockStyle.Fill;
            this.scConfigCreaterPdfviewer.Location = new Point(0, 0);
            this.scConfigCreaterPdfviewer.Name = "scConfigCreaterPdfviewer";
            this.scConfigCreaterPdfviewer.Panel1.Controls.Add(this.scTreesField);
            this.scConfigCreaterPdfviewer.Panel1MinSize = 400;
            this.scConfigCreaterPdfviewer.Panel2.Controls.Add(this.scTableDefaults);
            this.scConfigCreaterPdfviewer.Panel2.Controls.Add(this.documentView);
            this.scConfigCreaterPdfviewer.Panel2MinSize = 400;
            this.scConfigCreaterPdfviewer.Size = new Size(1242, 849);
            this.scConfigCreaterPdfviewer.SplitterDistance = 646;
            this.scConfigCreaterPdfviewer.TabIndex = 36;
            this.scConfigCreaterPdfviewer.SplitterMoved += new SplitterEventHandler(this.PdfSizeChanged);
            this.scConfigCreaterPdfviewer.SizeChanged += new EventHandler(this.PdfSizeChanged);
            // 
            // scTreesField
            // 
            this.scTreesField.Dock = DockStyle.Fill;
            this.scTreesField.Location = new Point(0, 0);
            this.scTreesField.Name = "scTreesField";
            this.scTreesField.Orientation = Orientation.Horizontal;
            this.scTreesField.Panel1.Controls.Add(this.scTablesFields);
            this.scTreesField.Panel1MinSize = 150;
            this.scTreesField.Panel2.AutoScroll = true;
            this.scTreesField.Panel2.AutoScrollMinSize = new Size(240, 380);
            this.scTreesField.Panel2.Controls.Add(this.btnCancel);
            this.scTreesField.Panel2.Controls.Add(this.pnlField);
            this.scTreesField.Panel2.Controls.Add(this.cbSaveIn);
            this.scTreesField.Panel2.Controls.Add(this.btnSaveConfig);
            this.scTreesField.Panel2.Controls.Add(this.btnPrefill);
            this.scTreesField.Panel2.Controls.Add(this.cbType);
            this.scTreesField.Panel2.Controls.Add(this.btnSaveField);
            this.scTreesField.Panel2.Controls.Add(this.lbTyp);
            this.scTreesField.Panel2MinSize = 400;
            this.scTreesField.Size = new Size(646, 849);
            this.scTreesField.SplitterDistance = 424;
            this.scTreesField.TabIndex = 36;
            // 
            // scTablesFields
            // 
            this.scTablesFields.Dock = DockStyle.Fill;
            this.scTablesFields.Location = new Point(0, 0);
            this.scTablesFields.Name = "scTablesFields";
            this.scTablesFields.Panel1.Controls.Add(this.tvTables);
            this.scTablesFields.Panel1MinSize = 100;
            this.scTablesFields.Panel2.AutoScroll = true;
            this.scTablesFields.Panel2.AutoScrollMinSize = new Size(100, 100);
            this.scTablesFields.Panel2.Controls.Add(this.lblZoom);
            this.scTablesFields.Panel2.Controls.Add(this.numZoom);
            this.scTablesFields.Panel2.Controls.Add(this.tvFields);
            this.scTablesFields.Panel2.Controls.Add(this.btnAddField);
            this.scTablesFields.Panel2MinSize = 100;
            this.scTablesFields.Size = new Size(646, 424);
            this.scTablesFields.SplitterDistance = 211;
            this.scTablesFields.TabIndex = 36;
            // 
            // lblZoom
            // 
            this.lblZoom.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new Point(231, 400);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new Size(42, 15);
            this.lblZoom.TabIndex = 41;
            this.lblZoom.Text = "Zoom:";
            this.lblZoom.Visible = false;
            // 
            // numZoom
            // 
            this.numZoom.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.numZoom.AutoSize = true;
            this.numZoom.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            this.numZoom.Location = new Point(279, 398);
            this.numZoom.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numZoom.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numZoom.Name = "numZoom";
            this.numZoom.Size = new Size(61, 21);
            this.numZoom.TabIndex = 40;
            this.numZoom.Value = new decimal(new int[] { 70, 0, 0, 0 });
            this.numZoom.Visible = false;
            this.numZoom.ValueChanged += new EventHandler(this.numZoom_ValueChanged);
            // 
            // pnlField
            // 
            this.pnlField.Controls.Add(this.tbDocScript);
            this.pnlField.Controls.Add(this.lblDocScript);
            this.pnlField.Controls.Add(this.tbWriteBack);
            this.pnlField.Controls.Add(this.lblWriteBack);
            this.pnlField.Controls.Add(this.tbFieldName);
            this.pnlField.Controls.Add(this.lblFieldName);
            this.pnlField.Controls.Add(this.lblScript);
            this.pnlField.Controls.Add(this.tbScript);
            this.pnlField.Location = new Point(2, 9);
            this.pnlField.Name = "pnlField";
            this.pnlField.Size = new Size(643, 383);
            this.pnlField.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new Point(384, 392);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(76, 25);
            this.btnCancel.TabIndex = 45;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // cbSaveIn
            // 
            this.cbSaveIn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cbSaveIn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSaveIn.Location = new Point(231, 392);
            this.cbSaveIn.Margin = new Padding(4);
            this.cbSaveIn.Name = "cbSaveIn";
            this.cbSaveIn.Size = new Size(146, 23);
            this.cbSaveIn.TabIndex = 44;
            this.cbSaveIn.Visible = false;
            this.cbSaveIn.SelectedIndexChanged += new EventHandler(this.cbSaveIn_SelectedIndexChanged);
            // 
            // scTableDefaults
            // 
            this.scTableDefaults.Dock = DockStyle.Fill;
            this.scTableDefaults.Location = new Point(0, 0);
            this.scTableDefaults.Name = "scTableDefaults";
            this.scTableDefaults.Orientation = Orientation.Horizontal;
            this.scTableDefaults.Panel1.Controls.Add(this.scTableParam);
            this.scTableDefaults.Panel1MinSize = 300;
            this.scTableDefaults.Panel2.AutoScroll = true;
            this.scTableDefaults.Panel2.AutoScrollMinSize = new Size(300, 200);
            this.scTableDefaults.Panel2.Controls.Add(this.pnlDefaultFields);
            this.scTableDefaults.Panel2MinSize = 200;
            this.scTableDefaults.Size = new Size(592, 849);
            this.scTableDefaults.SplitterDistance = 424;
            this.scTableDefaults.TabIndex = 0;
            // 
            // scTableParam
            // 
            this.scTableParam.Dock = DockStyle.Fill;
            this.scTableParam.Location = new Point(0, 0);
            this.scTableParam.Name = "scTableParam";
            this.scTableParam.Panel1.AutoScroll = true;
            this.scTableParam.Panel1.AutoScrollMinSize = new Size(250, 270);
            this.scTableParam.Panel1.Controls.Add(this.pnlTable);
            this.scTableParam.Panel1MinSize = 250;
            this.scTableParam.Panel2.AutoScroll = true;
            this.scTableParam.Panel2.AutoScrollMinSize = new Size(150, 200);
            this.scTableParam.Panel2.Controls.Add(this.pnlParameter);
            this.scTableParam.Panel2MinSize = 100;
            this.scTableParam.Size = new Size(592, 424);
            this.scTableParam.SplitterDistance = 410;
            this.scTableParam.TabIndex = 7;
            // 
            // pnlTable
            // 
            this.pnlTable.Controls.Add(this.btnAddTable);
            this.pnlTable.Controls.Add(this.btnCancelTable);
            this.pnlTable.Controls.Add(this.cbFather);
            this.pnlTable.Controls.Add(this.lbFather);
            this.pnlTable.Controls.Add(this.chkMaster);
            this.pnlTable.Controls.Add(this.tbSqlCondition);
            this.pnlTable.Controls.Add(this.lbTable);
            this.pnlTable.Controls.Add(this.btnSaveTable);
            this.pnlTable.Controls.Add(this.tbTable);
            this.pnlTable.Controls.Add(this.gbSqlCondition);
            this.pnlTable.Dock = DockStyle.Fill;
            this.pnlTable.Location = new Point(0, 0);
            this.pnlTable.Name = "pnlTable";
            this.pnlTable.Size = new Size(410, 424);
            this.pnlTable.TabIndex = 38;
            this.pnlTable.Visible = false;
            // 
            // btnAddTable
            // 
            this.btnAddTable.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnAddTable.AutoSize = true;
            this.btnAddTable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnAddTable.Location = new Point(3, 395);
            this.btnAddTable.Name = "btnAddTable";
            this.btnAddTable.Size = new Size(80, 25);
            this.btnAddTable.TabIndex = 39;
            this.btnAddTable.Text = "Hinzufügen";
            this.btnAddTable.UseVisualStyleBackColor = true;
            this.btnAddTable.Click += new EventHandler(this.btnAddTable_Click);
            // 
            // btnCancelTable
            // 
            this.btnCancelTable.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancelTable.AutoSize = true;
            this.btnCancelTable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCancelTable.Location = new Point(251, 396);
            this.btnCancelTable.Name = "btnCancelTable";
            this.btnCancelTable.Size = new Size(76, 25);
            this.btnCancelTable.TabIndex = 38;
            this.btnCancelTable.Text = "Abbrechen";
            this.btnCancelTable.UseVisualStyleBackColor = true;
            this.btnCancelTable.Visible = false;
            this.btnCancelTable.Click += new EventHandler(this.btnCancelTable_Click);
            // 
            // pnlParameter
            // 
            this.pnlParameter.Controls.Add(this.btnCancelParam);
            this.pnlParameter.Controls.Add(this.btnSaveParam);
            this.pnlParameter.Controls.Add(this.tbAusgangstabelle);
            this.pnlParameter.Controls.Add(this.tbAusgangfeld);
            this.pnlParameter.Controls.Add(this.lbParameter);
            this.pnlParameter.Controls.Add(this.lbAusgangstabelle);
            this.pnlParameter.Controls.Add(this.lbAusgangsfeld);
            this.pnlParameter.Controls.Add(this.lbParameterName);
            this.pnlParameter.Dock = DockStyle.Fill;
            this.pnlParameter.Location = new Point(0, 0);
            this.pnlParameter.Name = "pnlParameter";
            this.pnlParameter.Size = new Size(178, 424);
            this.pnlParameter.TabIndex = 36;
            this.pnlParameter.Visible = false;
            // 
            // btnCancelParam
            // 
            this.btnCancelParam.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancelParam.AutoSize = true;
            this.btnCancelParam.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCancelParam.Location = new Point(23, 395);
            this.btnCancelParam.Name = "btnCancelParam";
            this.btnCancelParam.Size = new Size(76, 25);
            this.btnCancelParam.TabIndex = 36;
            this.btnCancelParam.Text = "Abbrechen";
            this.btnCancelParam.UseVisualStyleBackColor = true;
            this.btnCancelParam.Visible = false;
            this.btnCancelParam.Click += new EventHandler(this.btnCancelParam_Click);
            // 
            // pnlDefaultFields
            // 
            this.pnlDefaultFields.Controls.Add(this.tbDefaultName);
            this.pnlDefaultFields.Controls.Add(this.lblDefaultName);
            this.pnlDefaultFields.Controls.Add(this.lblCategory);
            this.pnlDefaultFields.Controls.Add(this.cbCategory);
            this.pnlDefaultFields.Controls.Add(this.tvDefaultFields);
            this.pnlDefaultFields.Controls.Add(this.lblDefaultFields);
            this.pnlDefaultFields.Controls.Add(this.btnAddDefault);
            this.pnlDefaultFields.Dock = DockStyle.Fill;
            this.pnlDefaultFields.Location = new Point(0, 0);
            this.pnlDefaultFields.Name = "pnlDefaultFields";
            this.pnlDefaultFields.Size = new Size(592, 421);
            this.pnlDefaultFields.TabIndex = 15;
            this.pnlDefaultFields.Visible = false;
            // 
            // FormPdfStructure
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.ClientSize = new Size(1242, 849);
            this.Controls.Add(this.scConfigCreaterPdfviewer);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margin = new Padding(4);
            this.MinimumSize = new Size(700, 600);
            this.Name = "FormPdfStructure";
            this.Text = "ConfigCreator Struktur";
            this.FormClosing += new FormClosingEventHandler(this.FormPdfStructure_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.FormPdfStructure_FormClosed);
            this.gbSqlCondition.ResumeLayout(false);
            this.gbSqlCondition.PerformLayout();
            this.scConfigCreaterPdfviewer.Panel1.ResumeLayout(false);
            this.scConfigCreaterPdfviewer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.scConfigCreaterPdfviewer).EndInit();
            this.scConfigCreaterPdfviewer.ResumeLayout(false);
            this.scTreesField.Panel1.ResumeLayout(false);
            this.scTreesField.Panel2.ResumeLayout(false);
            this.scTreesField.Panel2.PerformLayout();
            ((ISupportInitialize)this.scTreesField).EndInit();
            this.scTreesField.ResumeLayout(false);
            this.scTablesFields.Panel1.ResumeLayout(false);
            this.scTablesFields.Panel2.ResumeLayout(false);
            this.scTablesFields.Panel2.PerformLayout();
            ((ISupportInitialize)this.scTablesFields).EndInit();
            this.scTablesFields.ResumeLayout(false);
            ((ISupportInitialize)this.numZoom).EndInit();
            this.pnlField.ResumeLayout(false);
            this.pnlField.PerformLayout();
            this.scTableDefaults.Panel1.ResumeLayout(false);
            this.scTableDefaults.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.scTableDefaults).EndInit();
            this.scTableDefaults.ResumeLayout(false);
            this.scTableParam.Panel1.ResumeLayout(false);
            this.scTableParam.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.scTableParam).EndInit();
            this.scTableParam.ResumeLayout(false);
            this.pnlTable.ResumeLayout(false);
            this.pnlTable.PerformLayout();
            this.pnlParameter.ResumeLayout(false);
            this.pnlParameter.PerformLayout();
            this.pnlDefaultFields.ResumeLayout(false);
            this.pnlDefaultFields.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
