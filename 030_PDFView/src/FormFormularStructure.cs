/*
 * Edits a form layout as a tree of FormularTreeNodes: the root wraps the model's Formconfig, with
 * tabs, groups and leaf fields below it, each node linked to its field object through LinkedField.
 * Selecting a node loads that field into the right-hand editors through SetTyp and
 * HandleTypChange. Any later edit calls GetsEdited, which locks the tree until BtnSaveClick writes
 * the editors back through SaveField or AddField, or btnCancel_Click restores the earlier field.
 * Drag and drop, the up and down buttons and the 0x2E key change the tree nodes and the linked
 * IParserPage lists together and set UnsavedChanges. BtnSaveFrmClick then writes the whole
 * configuration. The flags afterSelect, inAdd and asReserve and the multi-selection list
 * toDragDrop are shared state that these handlers read and reset in a fixed order.
 */
using MHSingleton;
using PDF.Parser.Frm;
using PDF.Parser.Configs;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.View.Properties;
using PDF.ViewModel;
using SharedViews;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WNClassLibrary;
using MeldaVex.PlattformExtensions;
using Orientation = PDF.Parser.Frm.Formfields.Orientation;

namespace PDF.View {
    /// <summary>
    /// Window built on FormBase whose ViewModel must be a FrmStructureModel. With any other model
    /// the constructor returns early, and the tree stays empty.
    /// </summary>
    public class FormFormularStructure : FormBase {
        /// <summary>
        /// Model taken from the base ViewModel. Its Formconfig is the root object that the tree
        /// mirrors, and the model also loads, saves and previews the form.
        /// </summary>
        private readonly FrmStructureModel frmModel;
        /// <summary>
        /// Field that was linked to the node when it was selected. HandleTypChange reuses it when
        /// the type radio returns to its class, btnCancel_Click links it back, and BtnSaveClick
        /// swaps it out of the parent page when the saved field is a different object.
        /// </summary>
        private IParserField asReserve;
        /// <summary>
        /// True from BtnAddClick until Save or Cancel. During that time Save builds the real field
        /// with AddField, and Cancel removes the placeholder node.
        /// </summary>
        private bool inAdd;
        /// <summary>
        /// Cleared when a selection starts loading and set by AfterSelect when loading ends.
        /// GetsEdited ignores change events while it is false, so filling the editors never counts
        /// as an edit.
        /// </summary>
        private bool afterSelect;
        private bool sendSelection;
        private bool unsavedChanges;
        /// <summary>
        /// Node that was selected before the current selection. Shift and Ctrl selection use it as
        /// the anchor.
        /// </summary>
        private FormularTreeNode lastSelected;
        /// <summary>
        /// Source of the type-specific panels that are placed into pnlExtra. GetExtraChild searches
        /// whichever of these panels is shown.
        /// </summary>
        private ExtraPanels ep;
        /// <summary>
        /// Tab that WalkTree is currently filling. It is replaced each time the walk reaches a page
        /// node.
        /// </summary>
        private FormTab currentTab;
        /// <summary>
        /// Counts DragOver events so that scrolling happens on only every third one.
        /// </summary>
        private int slowerscroller;
        /// <summary>
        /// Nodes collected by Shift or Ctrl selection and shown highlighted. A drop moves them, the
        /// 0x2E key deletes them, and a right click releases them.
        /// </summary>
        private List<FormularTreeNode> toDragDrop = new List<FormularTreeNode>();

        #region View Setup

        /// <summary>
        /// Identifier this view reports to FormBase.
        /// </summary>
        protected override int GetViewId() => 10014;

        /// <summary>
        /// Order matters here: InitializeComponent creates the controls that InitTreeView fills.
        /// Any exception is logged, and the form keeps whatever state had been reached.
        /// </summary>
        public FormFormularStructure(ControllerBase controller) : base(controller) {
            InitializeComponent();
            try {
                frmModel = ViewModel as FrmStructureModel;

                // Without the expected model no further setup is done.
                if (frmModel == null) return;

                frmModel.Doctype = WNClassLibrary.UnitTypeDefs.Doctype.Form;

                InitTreeView();
                // Forces the window handle to exist, because ControllerOnNotifyChange returns
                // early while IsHandleCreated is false. Notifications can therefore be handled
                // before the form is shown.
                CreateHandle();

                // The doctype is put into ExchangeObject before HandleAction is called with the
                // two ids.
                Ctrl.ExchangeObject = frmModel.Doctype;
                Ctrl.HandleAction(10003, 10007);
            } catch (Exception e) {
                SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Error, null);
            }
        }

        #endregion View Setup
        #region Init

        /// <summary>
        /// Clears the tree, lets the model preset types and list its config names, and adds one
        /// root node for Formconfig only when at least one name exists. ep is created before the
        /// early return, so it is set even when the list is empty. Icons are assigned only after
        /// the root is added.
        /// </summary>
        private void InitTreeView() {
            tvFrmFields.Nodes.Clear();

            frmModel.PresetTypes();
            var cf = frmModel.GetConfigNames();
            ep = new ExtraPanels(this);

            if (cf == null || cf.Count < 1) return;
            frmModel.Doctype = WNClassLibrary.UnitTypeDefs.Doctype.Form;
            // The root gets the Config type, which DragOk, DragSingleNode and
            // NonCommonNodeSelected treat specially.
            tvFrmFields.Nodes.Add(new FormularTreeNode(frmModel.Formconfig, FieldType.Config));
            InitIcons();
            tvFrmFields.ShowNodeToolTips = true;
        }

        /// <summary>
        /// When the model's FromPdf is set, builds a node tree from the PDF configuration, turns
        /// its pages and fields into tabs and form fields with WalkTree, and saves the result.
        /// Returns true in that case. Otherwise it changes nothing and returns false.
        /// </summary>
        private bool CreateFrmFromPdf(string mainconfig) {
            if (frmModel.FromPdf) {
                // The Pdf doctype is set only while the PDF node is built. It is set back to Form
                // before WalkTree and the save.
                frmModel.Doctype = WNClassLibrary.UnitTypeDefs.Doctype.Pdf;
                var p = new MainFieldTreeNode(mainconfig, frmModel.GetConfig((int)WNClassLibrary.UnitTypeDefs.Doctype.Pdf), false, frmModel);
                frmModel.Doctype = WNClassLibrary.UnitTypeDefs.Doctype.Form;
                WalkTree(p);
                frmModel.SaveFormConfig();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds an ImageList in which each icon gets a string key. SetIconForTreeNode looks up
        /// indices by these same keys, so any key renamed here must be renamed there too. The icons
        /// are then applied to the nodes already in the tree.
        /// </summary>
        private void InitIcons() {
            var il = new ImageList();
            il.Images.Add(Resources.FrmDoc);
            il.Images.SetKeyName(il.Images.Count - 1, "DOC");
            il.Images.Add(Resources.FrmProperty);
            il.Images.SetKeyName(il.Images.Count - 1, "PROPERTY");
            il.Images.Add(Resources.FrmTab);
            il.Images.SetKeyName(il.Images.Count - 1, "TAB");
            il.Images.Add(Resources.FrmGroup);
            il.Images.SetKeyName(il.Images.Count - 1, "GROUP");
            il.Images.Add(Resources.FrmText);
            il.Images.SetKeyName(il.Images.Count - 1, "TEXT");
            il.Images.Add(Resources.FrmCheckbox);
            il.Images.SetKeyName(il.Images.Count - 1, "CHECKBOX");
            il.Images.Add(Resources.FrmCombobox);
            il.Images.SetKeyName(il.Images.Count - 1, "COMBOBOX");
            il.Images.Add(Resources.FrmListbox);
            il.Images.SetKeyName(il.Images.Count - 1, "LISTBOX");
            il.Images.Add(Resources.FrmRadiobutton);
            il.Images.SetKeyName(il.Images.Count - 1, "RADIOBUTTON");
            il.Images.Add(Resources.FrmImage);
            il.Images.SetKeyName(il.Images.Count - 1, "IMAGE");
            il.Images.Add(Resources.FrmButton);
            il.Images.SetKeyName(il.Images.Count - 1, "BUTTON");

            this.tvFrmFields.ImageList = il;

            // Only nodes returned by FlattenTree that are FormularTreeNodes get an icon; other
            // node classes are skipped.
            var fltn = this.tvFrmFields.FlattenTree();
            foreach (TreeNode treeNode in fltn) {
                FormularTreeNode node = treeNode as FormularTreeNode;
                if (node != null) {
                    SetIconForTreeNode(node);
                }
            }
        }

        /// <summary>
        /// Icon and selected icon are always set together. Container, Tab and Properties nodes are
        /// chosen by node.Type. A leaf field type also needs a FormField link, and that link
        /// supplies the tooltip as well.
        /// </summary>
        private void SetIconForTreeNode(FormularTreeNode node) {
            if (node.Type == FieldType.Container) {
                node.ImageIndex = this.tvFrmFields.ImageList.Images.IndexOfKey("GROUP");
                node.SelectedImageIndex = this.tvFrmFields.ImageList.Images.IndexOfKey("GROUP");
            } else if (node.Type == FieldType.Tab) {
                node.ImageIndex = this.tvFrmFields.ImageList.Images.IndexOfKey("TAB");
                node.SelectedImageIndex = this.tvFrmFields.ImageList.Images.IndexOfKey("TAB");
            } else if (node.Type == FieldType.Properties) {
                node.ImageIndex = this.tvFrmFields.ImageList.Images.IndexOfKey("PROPERTY");
                node.SelectedImageIndex = this.tvFrmFields.ImageList.Images.IndexOfKey("PROPERTY");
            } else if ((node.Type == FieldType.Text
                        || node.Type == FieldType.Image
                        || node.Type == FieldType.Combobox
                        || node.Type == FieldType.Listbox
                        || node.Type == FieldType.Button
                        || node.Type == FieldType.Radiobutton
                        || node.Type == FieldType.Checkbox)
                       && node.LinkedField is FormField) {
                node.ToolTipText = ((FormField) node.LinkedField).FieldName;
                // For leaf nodes the class of the linked field picks the icon, not node.Type. For
                // example, a Text-typed node linked to a CheckBoxFormField shows CHECKBOX. A
                // FormField of none of these classes keeps its previous icon.
                if (node.LinkedField is TextFormField) {
                    node.ImageIndex = this.tvFrmFields.ImageList.Images.IndexOfKey("TEXT");
                    node.SelectedImageIndex =
                        this.tvFrmFields.ImageList.Images.IndexOfKey("TEXT");
                } else if (node.LinkedField is CheckBoxFormField) {
                    node.ImageIndex =
                        this.tvFrmFields.ImageList.Images.IndexOfKey("CHECKBOX");
                    node.SelectedImageIndex =
                        this.tvFrmFields.ImageList.Images.IndexOfKey("CHECKBOX");
                } else if (node.LinkedField is ButtonFormField) {
                    node.ImageIndex = this.tvFrmFields.ImageList.Images.IndexOfKey("BUTTON");
                    node.SelectedImageIndex =
                        this.tvFrmFields.ImageList.Images.IndexOfKey("BUTTON");
                } else if (node.LinkedField is ComboBoxFormField) {
                    node.ImageIndex =
                        this.tvFrmFields.ImageList.Images.IndexOfKey("COMBOBOX");
                    node.SelectedImageIndex =
                        this.tvFrmFields.ImageList.Images.IndexOfKey("COMBOBOX");
                } else if (node.LinkedField is ListBoxFormField) {
                    node.ImageIndex =
                        this.tvFrmFields.ImageList.Images.IndexOfKey("LISTBOX");
                    node.SelectedImageIndex =
                        this.tvFrmFields.ImageList.Images.IndexOfKey("LISTBOX");
                } else if (node.LinkedField is RadioFormField) {
                    node.ImageIndex =
                        this.tvFrmFields.ImageList.Images.IndexOfKey("RADIOBUTTON");
                    node.SelectedImageIndex =
                        this.tvFrmFields.ImageList.Images.IndexOfKey("RADIOBUTTON");
                } else if (node.LinkedField is PictureFormField) {
                    node.ImageIndex = this.tvFrmFields.ImageList.Images.IndexOfKey("IMAGE");
                    node.SelectedImageIndex =
                        this.tvFrmFields.ImageList.Images.IndexOfKey("IMAGE");
                }
            } else {
                // Config and Template nodes, and leaf-typed nodes whose link is not a FormField,
                // get the DOC icon.
                node.ImageIndex = this.tvFrmFields.ImageList.Images.IndexOfKey("DOC");
                node.SelectedImageIndex = this.tvFrmFields.ImageList.Images.IndexOfKey("DOC");
            }
        }

        #endregion Init
        #region Controller Messages

        /// <summary>
        /// Handles two change ids itself and passes every other id to the base class. Id 714
        /// carries a mapping name in Parameter and is sent to the UI thread for GoToPageField. Id
        /// -1 shows an error box.
        /// </summary>
        protected override void ControllerOnNotifyChange(object sender, ControllerBase.NotifyChangeEventArgs e) {
            // Pending window messages are processed first. The form may then have been closed
            // meanwhile, which is why disposal and handle are checked after this call. Only on the
            // UI thread: 710-714 arrive on a pool thread, where Mono's DoEvents takes the UI
            // thread's X events and hangs it (Windows pumps that thread's empty queue).
            if (!InvokeRequired) Application.DoEvents();
            if (IsDisposed || !IsHandleCreated) return;
            if (e.ChangeId == 714) {
                HandleSelectField fc = GoToPageField;
                // Invoke runs GoToPageField on the UI thread and waits until it returns.
                Invoke(fc, sender, e.Parameter);
            } else if (e.ChangeId == -1) {
                MHWinExtensions.ShowMessage("Speichern nicht möglich!", "Fehler", WNClassLibrary.UnitTypeDefs.MessageTyp.YesOnly);
            } else {
                base.ControllerOnNotifyChange(sender, e);
            }
          return;
        }

        /// <summary>
        /// Signature that Invoke needs in order to call GoToPageField.
        /// </summary>
        private delegate void HandleSelectField(object sender, object message);
        /// <summary>
        /// Collapses the tree, then selects the first node below the root whose FormField
        /// MappingName matches the message. If nothing matches, the root is selected. Any
        /// exception, such as an empty tree or a message that is not a string, ends the method
        /// silently with no log entry.
        /// </summary>
        private void GoToPageField(object sender, object message) {
            try {
                var subfield = (string) message;
                tvFrmFields.CollapseAll();
                TreeNode firstnode = tvFrmFields.Nodes[0];
                // The comparison is exact against the upper-cased message, so the stored
                // MappingName must already be upper case. For example, "abc" finds "ABC" but not
                // "Abc".
                TreeNode foundnode =
                    firstnode
                        ?.Nodes
                        .FlattenTree()
                        .FirstOrDefault(x => x is FormularTreeNode && ((FormularTreeNode)x).LinkedField is FormField && ((FormField)((FormularTreeNode)x).LinkedField).MappingName != null &&((FormField)((FormularTreeNode)x).LinkedField).MappingName.Equals(subfield.ToUpper())) ?? firstnode;

                // The selection is cleared first, so the following SelectNode is a real change
                // even when the match was already selected.
                if (foundnode != null) {
                    tvFrmFields.SelectedNode = null;
                }

                // firstnode is the root here, so ExpandAll opens the whole tree and the parent
                // loop finds no parent.
                if (firstnode != null) {
                    firstnode.ExpandAll();
                    while (firstnode.Parent != null) {
                        firstnode.Parent.Expand();
                        firstnode = firstnode.Parent;
                    }
                }

                SelectNode(foundnode);
            } catch (Exception ) {
                return;
            }
        }

        #endregion Controller Messages
        #region Tree DragDrop

        /// <summary>
        /// The drag carries only the pressed node, wrapped in DragDropInfo. Nodes collected by
        /// Shift or Ctrl selection travel through toDragDrop instead.
        /// </summary>
        private void TreeViewItemDrag(object sender, ItemDragEventArgs e) {
            DoDragDrop(new DragDropInfo((FormularTreeNode) e.Item), DragDropEffects.Move);
        }

        /// <summary>
        /// Every drag entering the tree is accepted as a move, whatever it carries. The drop casts
        /// the data to DragDropInfo; if that fails, the exception is logged.
        /// </summary>
        private void TreeViewDragEnter(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Moves every collected node to the drop target and restores its colors, then moves the
        /// node that started the drag. The layout is marked unsaved, and the controller receives
        /// the dragged field's mapping name.
        /// </summary>
        private void TreeViewDragDrop(object sender, DragEventArgs e) {
            try {
                // e.X and e.Y are screen coordinates, so they are converted to client coordinates
                // before GetNodeAt.
                Point pt = ((TreeView) sender).PointToClient(new Point(e.X, e.Y));
                var target = ((TreeView) sender).GetNodeAt(pt);
                FormularTreeNode targetNode = null;
                // A drop on empty space leaves targetNode null, and DragSingleNode then refuses to
                // move anything.
                if (target is FormularTreeNode) {

                    targetNode = (FormularTreeNode) target;
                }
                if (toDragDrop != null && toDragDrop.Count > 0) {
                    foreach (FormularTreeNode node in toDragDrop) {
                        DragSingleNode(node, targetNode);
                        node.ForeColor = node.TreeView.ForeColor;
                        node.BackColor = node.TreeView.BackColor;
                    }
                    toDragDrop.Clear();
                }

                FormularTreeNode draggedNode = ((DragDropInfo) e.Data.GetData(typeof(DragDropInfo))).Control;
                DragSingleNode(draggedNode, targetNode);

                // Set after every drop that reaches this line, even when DragSingleNode refused
                // the move.
                UnsavedChanges = true;
                Ctrl.HandleAction(712, ((FormField) draggedNode.LinkedField)?.MappingName);
                targetNode?.Expand();
            } catch (Exception ex) {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Moves one node in both the tree and the data model. The field leaves the old parent's
        /// page before it is inserted anywhere, so the parent of the dragged node must link an
        /// IParserPage. Exceptions are logged, not rethrown.
        /// </summary>
        private void DragSingleNode(FormularTreeNode draggedNode, FormularTreeNode targetNode) {
            try {
                // Ensure that a node doesn't get dragged onto itself
                if (draggedNode.Equals(targetNode) || targetNode == null || !DragOk(draggedNode, targetNode)) return;

                // Remove the drag node from its current location
                ((IParserPage) ((FormularTreeNode) draggedNode.Parent).LinkedField).DeleteItem(draggedNode.LinkedField);
                draggedNode.Remove();
                // Example: a Text node dropped on a Checkbox node counts as the same kind and is
                // placed just above the checkbox. Dropped on a Container node, it takes the else
                // branch and is appended to that group.
                if (draggedNode.Type == targetNode.Type ||
                    (draggedNode.Type == FieldType.Container && ISFieldType(targetNode.Type)) ||
                    (ISFieldType(draggedNode.Type) && ISFieldType(targetNode.Type))) {
                    // Both indexes are read after the dragged node was removed. Inserting at the
                    // target's index therefore puts the dragged item directly before the target,
                    // in the tree and in the page list alike.
                    int index = targetNode.Parent.Nodes.IndexOf(targetNode);
                    targetNode.Parent.Nodes.Insert(index, draggedNode);

                    var nindex = ((IParserPage) ((FormularTreeNode) targetNode.Parent).LinkedField).IndexOf(targetNode.LinkedField);

                    ((IParserPage) ((FormularTreeNode)targetNode.Parent).LinkedField).AddItem(draggedNode.LinkedField, nindex);

                } else if (targetNode.Type != FieldType.Config || draggedNode.Type == FieldType.Tab) {
                    ((IParserPage) targetNode.LinkedField).AddItem(draggedNode.LinkedField, -1);
                    // Appended with -1 to the end of the target's own page, and added as the
                    // target's last child node.
                    targetNode.Nodes.Add(draggedNode);
                }
            } catch (Exception ex) {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// True for the seven leaf field types. Container, Tab, Config, Properties and Template
        /// return false.
        /// </summary>
        private bool ISFieldType(FieldType ft2) {
            if (ft2 == FieldType.Checkbox
                || ft2 == FieldType.Combobox
                || ft2 == FieldType.Listbox
                || ft2 == FieldType.Radiobutton
                || ft2 == FieldType.Text
                || ft2 == FieldType.Image
                || ft2 == FieldType.Button) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A tab may only be dropped onto another tab, where it becomes a sibling, and nothing onto
        /// the root. All other type pairs are allowed here and sorted out by DragSingleNode.
        /// </summary>
        private bool DragOk(FormularTreeNode draggedNode, FormularTreeNode targetNode) {
            if (draggedNode.Type == targetNode.Type
                ) {
                return true;
            }

            // Example: Text onto Tab passes this check, Tab onto Container fails it, and Tab onto
            // Tab has already passed at the first check.
            if (draggedNode.Type == FieldType.Tab || targetNode.Type == FieldType.Config) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Scrolls the tree during a drag when the cursor is near its top or bottom edge. Within 20
        /// pixels of the bottom it sends message 277 with wParam 1. Near the top it sends the same
        /// message with wParam 0.
        /// </summary>
        private void tvFrmFields_DragOver(object sender, DragEventArgs e) {
            try {
                slowerscroller++;
                if (slowerscroller % 3 != 0) return;
                Point cp = tvFrmFields.PointToClient(Cursor.Position);
                if (cp.Y + 20 > tvFrmFields.Height) {
                    SendMessage(tvFrmFields.Handle, 277, 1, 0);
                } else if (cp.Y < tvFrmFields.Top + 20) {
                    SendMessage(tvFrmFields.Handle, 277, 0, 0);
                }
            } catch (Exception ex) {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// A direct user32 call that needs the tree's native window handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        #endregion Tree DragDrop
        #region Controls Image

        public NumericUpDown NudFieldWidth {
            get { return nudFieldWidth; }
        }

        /// <summary>
        /// The setter keeps the whole-form save button in step, enabling it for true and disabling
        /// it for false. BtnAddClick, GetsEdited and btnCancel_Click also set that button directly,
        /// so the button's state alone does not always match this flag.
        /// </summary>
        public bool UnsavedChanges {
            get => unsavedChanges;
            set {
                unsavedChanges = value;
                btnSaveFrm.Enabled = value;
            }
        }

        #endregion Controls Image
        #region Control Events

        /// <summary>
        /// Writes the editors back into the model. With the root selected, only the form is
        /// renamed. Otherwise the node is the selected one, or without a selection the first node
        /// found by the name in tbName. Finally edit mode ends, the layout is marked unsaved and
        /// the selection is cleared.
        /// </summary>
        private void BtnSaveClick(object sender, EventArgs e) {
            try {
                if (ChangeFrmName()) return; //no save necessary if only frm name changed
                FormularTreeNode ftn;
                if ((FormularTreeNode)tvFrmFields.SelectedNode == null) {
                    // Nodes.Find compares against node Name keys across all levels, and only the
                    // first hit is used.
                    TreeNode[] t = tvFrmFields.Nodes.Find(this.tbName.Text, true);
                    if (t.Length != 0) ftn = (FormularTreeNode) t[0];
                    else return;
                } else {
                    ftn = (FormularTreeNode)tvFrmFields.SelectedNode;
                }
                // Only field and template links are saved. Any other node returns before edit mode
                // is left.
                if (!(ftn.LinkedField is FormFieldTemplate) && !(ftn.LinkedField is FormField)) return;
                // In add mode AddField creates a field of the checked type. Otherwise the linked
                // field object is edited in place.
                FormField frmField = (FormField)(!inAdd ? ftn.LinkedField : AddField());

                SaveField(frmField);
                try {
                    // HandleTypChange may have linked a new object of another class while the
                    // original still sits in the parent page. It is replaced here at the same
                    // index. Example: a text field at index 3 turned into a checkbox deletes item
                    // 3 and adds the checkbox at 3.
                    if (asReserve != null && !ReferenceEquals(frmField, asReserve)) {
                        var cf = (IParserPage) ((FormularTreeNode) ftn.Parent)?.LinkedField;
                        var idx = cf?.IndexOf(asReserve);
                        if (idx.HasValue && idx >= 0) {
                            cf.DeleteItem(cf.GetNextLevelFields()[idx.Value]);
                            cf.AddItem(frmField, idx.Value);
                        }
                    }
                } catch (Exception err) {
                    SingletonProvider<MhErrorLogger>.Instance.Add(err, MhLogEntry.MessageStatus.Error, null);
                }

                // Groups send no mapping name to the controller.
                if (ftn.Type != FieldType.Container)
                    Ctrl.HandleAction(712, frmField.MappingName);
                // Leaves edit mode: the tree, preview and save buttons are unlocked, and the
                // reserve and the add flag are reset.
                tvFrmFields.Enabled = true;
                btnFrmPreview.Enabled = true;
                btnSaveFrm.Enabled = true;
                btnCancel.Visible = false;
                btnSave.Visible = false;
                btnAdd.Enabled = false;
                asReserve = null;
                inAdd = false;
                UnsavedChanges = true;

                DeselectRbs();
                SelectNode(null);
            } catch (Exception err) {
                // Unlike most handlers here, a failure also shows a message box besides the log
                // entry.
                MessageBox.Show("Fehler beim Speichern. " + err.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SingletonProvider<MhErrorLogger>.Instance.Add(err, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Drops pending edits. Text-box values were never written, because only SaveField writes
        /// them. In add mode the placeholder leaves both the parent page and the tree. Otherwise
        /// the node is linked back to asReserve, which discards any object that HandleTypChange
        /// created.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            try {
                tvFrmFields.Enabled = true;
                btnFrmPreview.Enabled = true;
                btnSaveFrm.Enabled = true;
                btnCancel.Visible = false;

                FormularTreeNode ftn = (FormularTreeNode) tvFrmFields.SelectedNode;

                if (inAdd) {
                    ((IParserPage) ((FormularTreeNode) ftn.Parent).LinkedField).DeleteItem(ftn.LinkedField);
                    SelectNode(null);
                    ftn.Remove();
                } else {
                    if (asReserve != null)
                        ftn.LinkedField = asReserve;
                    SelectNode(null);
                }

                asReserve = null;
                inAdd = false;

                DeselectRbs();
                HideAll();
            } catch (Exception err) {
                SingletonProvider<MhErrorLogger>.Instance.Add(err, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Builds the form file path from the template directory and the config name, then opens a
        /// new FormFormular through the model as a preview.
        /// </summary>
        private void BtnFrmPreviewClick(object sender, EventArgs e) {
            try {
                FileInfo f = new FileInfo(Path.Combine(frmModel.GetVorlagenDir(), frmModel.Formconfig.Name));
                var newview = new FormFormular(Ctrl);
                frmModel.SetFrmView(newview);

                frmModel.ShowPreview(f, newview);
            } catch (Exception err) {
                SingletonProvider<MhErrorLogger>.Instance.Add(err, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Writes the whole configuration, clears the unsaved flag and notifies the controller with
        /// 713 and true. The closing dialog also calls it, with null event args.
        /// </summary>
        private void BtnSaveFrmClick(object sender, EventArgs e) {
            try {
                frmModel.SaveFormConfig();
                UnsavedChanges = false;
                Ctrl.HandleAction(713, true);
            } catch (Exception err) {
                SingletonProvider<MhErrorLogger>.Instance.Add(err, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Appends a placeholder node with a FormFieldTemplate named NEU under the selected node,
        /// selects it and enters add mode. The tree stays locked until Save or Cancel. On Save,
        /// AddField adds the real field to the parent page and deletes the template from it.
        /// </summary>
        private void BtnAddClick(object sender, EventArgs e) {
            try {
                if (tvFrmFields.SelectedNode == null) return;
                TreeNode parentNode = tvFrmFields.SelectedNode;
                var ftmpl = new FormFieldTemplate("NEU");
                var fnode = new FormularTreeNode(ftmpl, FieldType.Template){
                    Text = ftmpl.Name
                };
                parentNode.Nodes.Add(fnode);
                // Selecting the placeholder runs TvFrmFieldsAfterSelect before inAdd is set.
                SelectNode(fnode);
                // Checking a preset type radio that was not checked before raises CheckedChanged,
                // which runs HandleTypChange for the new node.
                HandleRadiobuttonsOnAdd((FormularTreeNode) parentNode);
                inAdd = true;

                tvFrmFields.Enabled = false;
                btnSaveFrm.Enabled = false;
                btnFrmPreview.Enabled = false;
                btnCancel.Visible = true;
                btnSave.Visible = true;
            } catch (Exception err) {
                SingletonProvider<MhErrorLogger>.Instance.Add(err, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// All code-driven selections go through here; passing null clears the selection.
        /// </summary>
        private void SelectNode(TreeNode ftn) {
            sendSelection = true;
            tvFrmFields.SelectedNode = ftn;
        }

        #endregion Control Events
        #region Control Methods

        /// <summary>
        /// Walks a PDF node tree depth first. Each node whose parent text is PAGES starts a new
        /// tab, and each page-field template node below adds a form field of the matching type to
        /// the latest tab. Field types outside the switch are skipped. Fields go into currentTab,
        /// so a page node must come before any field.
        /// </summary>
        private void WalkTree(TreeNode pdfnode) {
            // The page node must be a PageTreeNode. Page numbers are shown 1-based: page 0 gives
            // tab Name "1" and Label "Tab  1", with two spaces.
            if (pdfnode.Parent != null && pdfnode.Parent.Text.Equals("PAGES")) {
                currentTab = new FormTab {
                    Name = (((PageTreeNode) pdfnode).Page.PageNr + 1).ToString(),
                    Label = "Tab  " + (((PageTreeNode) pdfnode).Page.PageNr + 1)
                };
                frmModel.Formconfig.Tabs.Add(currentTab);
            }

            if (pdfnode is TemplateFieldNode && ((TemplateFieldNode) pdfnode).Type == NodeType.Pagefield) {
                TemplateField templateField = ((TemplateFieldNode) pdfnode).Tf;
                FormField fField = null;
                switch (templateField.Fieldtype) {
                    case FieldType.Checkbox:
                        fField =new CheckBoxFormField {
                            FieldName = templateField.TemplateName,
                            Name = templateField.TemplateName,
                            Label = templateField.TemplateName
                        };
                        // The first choice's Value becomes the checked value.
                        var cf = ((TemplateFieldNode)pdfnode).GetChoices();
                        if (cf.Items != null && cf.Items.Count > 0) {
                            ((CheckBoxFormField)fField).ValueChecked = cf.Items[0].Value;
                        }

                        // The Ja/Nein and J/N pairs get the matching unchecked value. Any other
                        // checked value leaves ValueUnchecked at the field's default.
                        if (((CheckBoxFormField) fField).ValueChecked.Equals("Ja")) {
                            ((CheckBoxFormField)fField).ValueUnchecked = "Nein";
                        } else if (((CheckBoxFormField) fField).ValueChecked.Equals("J")) {
                            ((CheckBoxFormField) fField).ValueUnchecked = "N";
                        }
                        break;

                    case FieldType.Combobox:
                        fField = new ComboBoxFormField {
                            FieldName = templateField.TemplateName,
                            Name = templateField.TemplateName,
                            Label = templateField.TemplateName
                        };
                        break;

                    case FieldType.Listbox:
                        fField = new ListBoxFormField {
                            FieldName = templateField.TemplateName,
                            Name = templateField.TemplateName,
                            Label = templateField.TemplateName
                        };
                        break;

                    case FieldType.Radiobutton:
                        fField = new RadioFormField {
                            FieldName = templateField.TemplateName,
                            Name = templateField.TemplateName,
                            Label = templateField.TemplateName,
                            Values = ((TemplateFieldNode) pdfnode).GetChoices()
                        };
                        break;

                    case FieldType.Text:
                        // Text fields whose template name starts with RBT_ are skipped. SaveField
                        // uses that prefix to name a radio field's companion text field.
                        if (!(((TemplateFieldNode) pdfnode).Tf.TemplateName.StartsWith("RBT_"))) {
                          fField = new TextFormField {
                              FieldName = templateField.TemplateName,
                              RowCount = 1,
                              Name = templateField.TemplateName,
                              Label = templateField.TemplateName,
                              Visible = !templateField.TemplateName.ToUpper().Trim().EndsWith(".ID")
                            };}
                        break;
                }
                if(fField != null)
                    currentTab.Fields.Add(fField);
            }

            // Recurses into every child, so fields anywhere below a page end up in that page's
            // tab.
            foreach (TreeNode child in pdfnode.Nodes) WalkTree(child);
        }

        /// <summary>
        /// Hides every editor and clears the type panel. The tree, btnCancel and the form-level
        /// buttons are left as they are.
        /// </summary>
        private void HideAll() {
            gbTyp.Visible = false;
            tbLabel.Visible = false;
            tbFeldname.Visible = false;
            cbMandatory.Visible = false;
            btnSave.Visible = false;
            gpRowConfig.Visible = false;
            pnlExtra.Controls.Clear();
            cbInvisible.Visible = false;
            cbReadOnly.Visible = false;
            lblLabel.Visible = false;
            lblFeld.Visible = false;
            tbName.Visible = false;
            lblName.Visible = false;
            lblFieldWidth.Visible = false;
            this.nudFieldWidth.Visible = false;
            lbTag.Visible = false;
            tbTag.Visible = false;
        }

        /// <summary>
        /// Runs after each selection. With Shift or Ctrl held, it first extends the
        /// multi-selection, then loads the editors for the new node. Non-FormularTreeNodes hide
        /// everything, root and property nodes show only the name, and field nodes show all common
        /// editors plus the panel for their type. asReserve keeps the selected field so that a type
        /// change can be undone or swapped on Save.
        /// </summary>
        private void TvFrmFieldsAfterSelect(object sender, TreeViewEventArgs e) {
            try {
                if (Control.ModifierKeys == Keys.Shift) {
                    var endnode = (FormularTreeNode)this.lastSelected;
                    var startnode = (FormularTreeNode)tvFrmFields.SelectedNode;

                    toDragDrop.Add(endnode);
                    endnode.BackColor = Color.CornflowerBlue;
                    endnode.ForeColor = Color.White;

                    // With Shift, the siblings from the previous node up to and including the new
                    // one are collected. Example: previous at index 2 and new at 5 collects 2, 3,
                    // 4 and 5; previous at 5 and new at 2 walks backwards.
                    if (endnode.Index < startnode.Index) {
                        while (endnode.NextNode != null && !ReferenceEquals(endnode, startnode)) {
                            toDragDrop.Add((FormularTreeNode) endnode.NextNode);
                            endnode.NextNode.BackColor = Color.CornflowerBlue;
                            endnode.NextNode.ForeColor = Color.White;
                            endnode = (FormularTreeNode) endnode.NextNode;
                        }
                    } else if (endnode.Index > startnode.Index) {
                        while (endnode.PrevNode != null && !ReferenceEquals(endnode, startnode)) {
                            toDragDrop.Add((FormularTreeNode) endnode.PrevNode);
                            endnode.PrevNode.BackColor = Color.CornflowerBlue;
                            endnode.PrevNode.ForeColor = Color.White;
                            endnode = (FormularTreeNode) endnode.PrevNode;
                        }
                    }
                } else if (Control.ModifierKeys == Keys.Control) {
                    // With Ctrl, only the previously selected node is collected, not the newly
                    // clicked one.
                    var endnode = (FormularTreeNode)this.lastSelected;

                    toDragDrop.Add(endnode);
                    endnode.BackColor = Color.CornflowerBlue;
                    endnode.ForeColor = Color.White;
                }
                // Stays false while the editors are filled, so their change events do not call
                // GetsEdited.
                afterSelect = false;
                if (!(e.Node is FormularTreeNode)) {
                    HideAll();
                    AfterSelect();
                    asReserve = null;
                    return;
                }

                tbName.Visible = true;
                lblName.Visible = true;
                tbTag.Visible = true;
                lbTag.Visible = true;
                FormularTreeNode ftn = (FormularTreeNode) e.Node;
                // Root and property nodes stop here with the reserve set and the type radios
                // cleared.
                if (NonCommonNodeSelected(ftn)) {
                    AfterSelect();
                    asReserve = ftn.LinkedField;
                    DeselectRbs();
                    return;
                }

                gbTyp.Visible = true;
                tbLabel.Visible = true;
                tbFeldname.Visible = true;
                cbInvisible.Visible = true;
                cbReadOnly.Visible = true;
                gpRowConfig.Visible = true;
                cbMandatory.Visible = true;
                btnSave.Visible = false;
                lblLabel.Visible = true;
                lblFeld.Visible = true;

                SetTyp(ftn);
                // Add is offered on tabs and groups here; the root enables it in
                // NonCommonNodeSelected.
                btnAdd.Enabled = (ftn.Type == FieldType.Tab) || (ftn.Type == FieldType.Container);
                asReserve = ftn.LinkedField;
                AfterSelect();
                sendSelection = false;
            } catch (Exception ex) {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Marks loading as done and keeps the selected node as the anchor for the next Shift or
        /// Ctrl selection.
        /// </summary>
        private void AfterSelect() {
            afterSelect = true;
            lastSelected = (FormularTreeNode) tvFrmFields.SelectedNode;
        }

        /// <summary>
        /// For Config and Properties nodes, hides the field editors, shows only the name and
        /// returns true. Any other type returns false with the UI unchanged.
        /// </summary>
        private bool NonCommonNodeSelected(FormularTreeNode node) {
            if (node.Type == FieldType.Properties || node.Type == FieldType.Config) {
                gbTyp.Visible = false;
                tbLabel.Visible = false;
                tbFeldname.Visible = false;
                cbMandatory.Visible = false;
                pnlExtra.Controls.Clear();
                cbInvisible.Visible = false;
                cbReadOnly.Visible = false;
                lblLabel.Visible = false;
                lblFeld.Visible = false;
                lblFieldWidth.Visible = false;
                nudFieldWidth.Visible = false;

                if (node.Type == FieldType.Config) {
                    btnAdd.Enabled = true;
                    tbName.Text = ((FormConfig) node.LinkedField).Name;
                    pnlExtra.Controls.Add(ep.GetPanel("Properties"));
                    // Lists every model property as one line. Example: A=1 and B=2 give
                    // "PROPERTIES:" followed by a blank line, "A = 1" and "B = 2".
                    var s = "PROPERTIES:\r\n\r\n";
                    foreach (PropertyItem property in frmModel.GetProperties().Items) {
                        s += property.Key + " = " + property.Value + "\r\n";
                    }

                    ((Label) this.GetExtraChild("lblProperties")).Text = s;
                    return true;
                }

                // A Properties node must link a PropertyItem; its Key is shown as the name.
                PropertyItem pi = (PropertyItem) node.LinkedField;
                tbName.Text = pi.Key;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Copies the common FormField values into the editors, checks the type radio that matches
        /// the field's class and calls HandleTypChange for it. Returns without changes when the
        /// link is not a FormField.
        /// </summary>
        private void SetTyp(FormularTreeNode node) {
            if (!(node.LinkedField is FormField)) return;
            FormField field = (FormField) node.LinkedField;
            tbName.Text = field.Name;
            tbLabel.Text = field.Label;
            tbTag.Text = field.FieldTag?.ToString();
            tbFeldname.Text = field.FieldName;
            cbMandatory.Checked = field.Mandatory;
            // The checkbox shows invisibility, so the value is inverted here and inverted again in
            // SaveField.
            cbInvisible.Checked = !field.Visible;
            cbReadOnly.Checked = field.ReadOnly;
            RadioButton rRow = null;
            // RowConfig values 0, 1 and 2 map to the three row radios. Any other value leaves the
            // row radios as they were.
            if (field.RowConfig == 0) rRow = rbRowNew;
            else if (field.RowConfig == 1) rRow = rbRowSameTablet;
            else if (field.RowConfig == 2) rRow = rbRowSame;
            if (rRow != null) rRow.Checked = true;
            RadioButton rRb = null;

            // Leaf fields enable only the leaf radios, a tab only Tab and a group only Group. A
            // saved field can therefore change type only within its own kind.
            if (node.LinkedField is TextFormField) {
                EnableRadiobuttons(false, false, true);
                rRb = rbTypText;
            }
            else if (node.LinkedField is RadioFormField) {
                EnableRadiobuttons(false, false, true);
                rRb = rbTypRadiobutton;
            }
            else if (node.LinkedField is RadioFormField) {
                EnableRadiobuttons(false, false, true);
                rRb = rbTypRadiobutton;
            }
            else if (node.LinkedField is CheckBoxFormField) {
                EnableRadiobuttons(false, false, true);
                rRb = rbTypCheckbox;
            }
            else if (node.LinkedField is ButtonFormField) {
                EnableRadiobuttons(false, false, true);
                rRb = rbTypButton;
            }
            else if (node.LinkedField is ComboBoxFormField) {
                EnableRadiobuttons(false, false, true);
                rRb = rbTypCombobox;
            }
            else if (node.LinkedField is PictureFormField) {
                EnableRadiobuttons(false, false, true);
                rRb = rbTypPicture;
            }
            else if (node.LinkedField is ListBoxFormField) {
                EnableRadiobuttons(false, false, true);
                rRb = rbTypListbox;
            }
            else if (node.LinkedField is FormTab) {
                EnableRadiobuttons(false, true, false);
                rRb = rbTypTab;
            }
            else if (node.LinkedField is ContainerFormField) {
                EnableRadiobuttons(true, false, false);
                rRb = rbTypGroup;
            }

            // If the field matches no listed class, rRb stays null and HandleTypChange returns at
            // once. The direct call loads the panel even when the radio was already checked and
            // raised no event.
            if (rRb != null) rRb.Checked = true;
            HandleTypChange(rRb, new EventArgs());
        }

        /// <summary>
        /// Disables every type radio, then enables Group and Tab as requested and, with
        /// enableOthers, all the rest. For example, (true, false, true) enables Group plus every
        /// leaf type, but not Tab.
        /// </summary>
        private void EnableRadiobuttons(bool enableGroup, bool enableTab, bool enableOthers) {
            foreach (RadioButton rb in gbTyp.Controls.OfType<RadioButton>()) {
                rb.Enabled = false;
            }

            if (enableGroup)
                rbTypGroup.Enabled = true;
            if (enableTab)
                rbTypTab.Enabled = true;
            if (!enableOthers)
                return;

            foreach (RadioButton rb in gbTyp.Controls) {
                // Radios are told apart by their Text. Renaming "Gruppe" or "Tab" in the designer
                // changes which radios this enables, and the same texts drive the switches in
                // AddField and HandleTypChange.
                if (rb.Text != "Gruppe" && rb.Text != "Tab")
                    rb.Enabled = true;
            }
        }

        /// <summary>
        /// Limits the types a new child may take according to its parent. Under the root only Tab
        /// is allowed. Under a tab, Group or leaf types are allowed with Group preset. Under any
        /// other node, Group or leaf types are allowed with Text preset.
        /// </summary>
        private void HandleRadiobuttonsOnAdd(FormularTreeNode parentNode) {
            if (parentNode.Type == FieldType.Config) {
                EnableRadiobuttons(false, true, false);
                rbTypTab.Checked = true;
            }

            else if (parentNode.Type == FieldType.Tab) {
                EnableRadiobuttons(true, false, true);
                rbTypGroup.Checked = true;
            }

            else {
                EnableRadiobuttons(true, false, true);
                rbTypText.Checked = true;
            }
        }

        /// <summary>
        /// With the root selected, copies tbName into the config's Name and the node text and
        /// returns true, which ends BtnSaveClick before any field save. Otherwise returns false.
        /// </summary>
        private bool ChangeFrmName() {
            FormularTreeNode ftn = tvFrmFields.SelectedNode as FormularTreeNode;
            if (ftn?.Type == FieldType.Config) {
                ((FormConfig) ((FormularTreeNode) this.tvFrmFields.SelectedNode)?.LinkedField).Name = this.tbName.Text;
                this.tvFrmFields.SelectedNode.Text = this.tbName.Text;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes the editor values into ff and returns the same object, so AddField can pass a new
        /// field straight through. Type-specific values are read by control name from the panel in
        /// pnlExtra, which must be the panel that HandleTypChange loaded for ff's type. A selected
        /// node is required, because its text and icon are refreshed.
        /// </summary>
        private FormField SaveField(FormField ff) {
            ff.Name = this.tbName.Text;
            ff.Mandatory = this.cbMandatory.Checked;
            ff.Visible = !this.cbInvisible.Checked;
            ff.ReadOnly = this.cbReadOnly.Checked;
            ff.Label = this.tbLabel.Text;
            ff.FieldName = this.tbFeldname.Text;
            // The spin box allows 0 to 10000, as set in the designer.
            ff.FieldWidth = (int) this.nudFieldWidth.Value;
            // An empty tag is stored as null, not as an empty string.
            ff.FieldTag = (!string.IsNullOrEmpty(this.tbTag.Text))? this.tbTag.Text: null;
            // If no row radio is checked, RowConfig keeps its earlier value.
            if (this.rbRowNew.Checked) ff.RowConfig = 0;
            else if (this.rbRowSameTablet.Checked) ff.RowConfig = 1;
            else if (this.rbRowSame.Checked) ff.RowConfig = 2;
            this.tvFrmFields.SelectedNode.Text = ff.Name;

            if (ff is PictureFormField) {
                var pf = (PictureFormField) ff;
                var s = ((RadioButton) this.GetExtraChild("rbImageSignature")).Checked;
                if (s) {
                    pf.Signature = true;
                } else {
                    pf.Signature = false;
                }
            }

            if (ff is CheckBoxFormField) {
                var sf = (CheckBoxFormField) ff;
                sf.ValueChecked = ((TextBox) this.GetExtraChild("tbExtraCheckboxTrueValue")).Text;
                sf.ValueUnchecked = ((TextBox) this.GetExtraChild("tbExtraCheckboxFalseValue")).Text;
                sf.ValueNullAllowed = ((CheckBox) this.GetExtraChild("cbExtraCheckboxUnknown")).Checked;
            }

            if (ff is ButtonFormField) {
                var bf = (ButtonFormField) ff;
                var l = ((Label) this.GetExtraChild("lblChosenIconBtn"));
                // The label's Tag holds the source path and its Text the file name. A source
                // outside the template directory is copied there under that name, overwriting any
                // existing file. The copy is skipped when both paths already match after
                // upper-casing and trimming. Only the file name is stored on the field.
                if (!string.IsNullOrEmpty(l.Text) && l.Tag != null) {
                    string dest = Path.Combine(frmModel.GetVorlagenDir(), l.Text);
                    if (!((string) l.Tag).ToUpper().Trim().Equals(dest.ToUpper().Trim())) {
                        File.Copy((string) l.Tag, dest, true);
                    }

                    bf.IconFile = l.Text;
                }
            }

            if (ff is TextFormField) {
                SaveTextfieldValidation((TextFormField) ff);
            }

            if (ff is ComboBoxFormField) {
                var cbf = (ComboBoxFormField) ff;
                cbf.Editable = ((CheckBox) this.GetExtraChild("cbComboEditable")).Checked;
                cbf.Searchable = ((CheckBox) this.GetExtraChild("cbSearchable")).Checked;
                // Combobox values are rebuilt from the list box, like the radio and list fields below.
                cbf.Values?.Items.Clear();
                foreach (var property in ((ListBox) this.GetExtraChild("lbCbValues")).Items) {
                    PropertyItem pi = property as PropertyItem;
                    if (pi != null) {
                        cbf.Values?.Add(pi.Key, pi.Value);
                    }
                }
            }

            if (ff is RadioFormField) {
                RadioFormField rf = (RadioFormField) ff;
                rf.Orientation = ((CheckBox) this.GetExtraChild("cbHorizontal")).Checked
                    ? Orientation.Horizontal
                    : Orientation.Vertical;
                // Values are cleared and rebuilt from the list box. When Values is null, both
                // steps are skipped.
                rf.Values?.Items.Clear();
                foreach (var property in ((ListBox) this.GetExtraChild("lbRbValues")).Items) {
                    PropertyItem pi = property as PropertyItem;
                    if (pi != null) {
                        rf.Values?.Add(pi.Key, pi.Value);
                    }
                }

                rf.MultiSelection = ((CheckBox) this.GetExtraChild("cbRbMultiSelection")).Checked;
                // With the extra text option on, the radio field gets a companion text template
                // named RBT_ plus its FieldName. The title and tag come from the two Sonstige
                // boxes.
                if (((CheckBox) this.GetExtraChild("cbRBText")).Checked) {
                    rf.Sonstige = new RadioTemplateField(((TextBox) this.GetExtraChild("tbSonstige")).Text,
                        "RBT_" + rf.FieldName, ((TextBox) this.GetExtraChild("tbSonstigeTag")).Text, FieldType.Text);
                } else {
                    rf.Sonstige = null;
                }
            }

            if (ff is FormTab) {
                FormTab ft = (FormTab) ff;
                var l = ((Label) this.GetExtraChild("lblChosenIcon"));
                if (!String.IsNullOrEmpty(l.Text) && l.Tag != null) {
                    string dest = Path.Combine(frmModel.GetVorlagenDir(), l.Text);
                    if (!((string) l.Tag).ToUpper().Trim().Equals(dest.ToUpper().Trim())) {
                        File.Copy((string) l.Tag, dest, true);
                    }

                    ft.IconFile = l.Text;
                }
            }

            //listbox
            if (ff is ListBoxFormField) {
                ListBoxFormField lf = (ListBoxFormField) ff;
                // ListFields is cleared and refilled only with the ListItemProperty entries of the
                // list box.
                lf.ListFields.Clear();
                foreach (var property in ((ListBox) this.GetExtraChild("lbListboxItems")).Items) {
                    ListItemProperty pi = property as ListItemProperty;
                    if (pi != null) {
                        lf.ListFields?.Add(pi);
                    }
                }
            }

            // A group always has an empty FieldName and vertical orientation. The checkbox means
            // "not collapsed", so its value is inverted.
            if (ff is ContainerFormField) {
                ContainerFormField cf = (ContainerFormField) ff;
                cf.FieldName = "";
                cf.Orientation = Orientation.Vertical;
                cf.Collapsed = !((CheckBox) this.GetExtraChild("cbNotCollapsed")).Checked;
                cf.Mini = ((CheckBox) GetExtraChild("cbMiniGroup")).Checked;
            }

            // The icon is refreshed because AddField or a type change may have changed the field's
            // class.
            this.SetIconForTreeNode((FormularTreeNode)this.tvFrmFields.SelectedNode);

            return ff;
        }

        /// <summary>
        /// Always stores max length and unit, then handles the checked validation radio. None keeps
        /// the entered row count and clears the bounds. Number forces one row and stores min, max
        /// and digits. Date/time forces one row, stores the picker values as bounds and clears
        /// digits. If neither the time nor the date radio is checked, Validation.Type keeps its old
        /// value.
        /// </summary>
        private void SaveTextfieldValidation(TextFormField tff) {
            tff.Validation.MaxLength = (int) ((NumericUpDown) GetExtraChild("nudMaxLength")).Value;
            tff.Unit = ((TextBox) GetExtraChild("tbUnit")).Text;
            if (((RadioButton) GetExtraChild("rbValidateNone")).Checked) {
                tff.Validation.Type = Validationtype.No_validation;
                tff.Validation.MinValue = null;
                tff.Validation.MaxValue = null;
                tff.Validation.Digits = null;
                tff.RowCount = (int) ((NumericUpDown) GetExtraChild("nudRowCount")).Value;
            } else if (((RadioButton) GetExtraChild("rbValidateNumber")).Checked) {
                tff.Unit = ((TextBox) GetExtraChild("tbUnit")).Text;
                tff.RowCount = 1;
                tff.Validation.Type = Validationtype.Number;
                tff.Validation.MinValue = ((NumericUpDown) GetExtraChild("nudMinValue")).Value;
                tff.Validation.MaxValue = ((NumericUpDown) GetExtraChild("nudMaxValue")).Value;
                tff.Validation.Digits = (int) ((NumericUpDown) GetExtraChild("nudDigits")).Value;
            } else if (((RadioButton) GetExtraChild("rbValidateDateTime")).Checked) {
                tff.RowCount = 1;
                tff.Validation.MinValue = ((DateTimePicker) GetExtraChild("dtpMinDate")).Value;
                tff.Validation.MaxValue = ((DateTimePicker) GetExtraChild("dtpMaxDate")).Value;
                tff.Validation.Digits = null;
                if (((RadioButton) GetExtraChild("rbValidateTime")).Checked) {
                    tff.Validation.Type = Validationtype.Time;
                } else if (((RadioButton) GetExtraChild("rbValidateDate")).Checked) {
                    tff.Validation.Type = Validationtype.Date;
                }
            }
        }

        /// <summary>
        /// Turns the placeholder from add mode into a real field of the checked type. It creates
        /// the field, fills it through SaveField, retypes the node, appends the field to the parent
        /// page, deletes the placeholder's field from that page and links the node to the new
        /// field. Returns null with no changes when no type radio is checked.
        /// </summary>
        private FormField AddField() {
            FormField fieldtoDelete = (FormField) ((FormularTreeNode) tvFrmFields.SelectedNode).LinkedField;
            IParserPage parentnode = (IParserPage) ((FormularTreeNode) tvFrmFields.SelectedNode.Parent).LinkedField;
            FormularTreeNode ftn = (FormularTreeNode) tvFrmFields.SelectedNode;

            // The type comes from the checked radio's Text, which must match the case labels below
            // exactly.
            RadioButton rb = gbTyp.Controls.OfType<RadioButton>().FirstOrDefault(n => n.Checked);
            if (rb != null) {
                FormField frmField = null;
                switch (rb.Text) {
                    case "Text":
                        frmField =
                            SaveField(new TextFormField {
                                RowCount = 1
                            });
                        ftn.Type = FieldType.Text;
                        break;

                    case "Checkbox":
                        frmField = SaveField(new CheckBoxFormField());
                        ftn.Type = FieldType.Checkbox;
                        break;

                    case "Button":
                        frmField = SaveField(new ButtonFormField());
                        ftn.Type = FieldType.Button;
                        break;

                    case "Radiobutton":
                        frmField = SaveField(new RadioFormField());
                        ftn.Type = FieldType.Radiobutton;
                        break;

                    case "Combobox":
                        frmField = SaveField(new ComboBoxFormField());
                        ftn.Type = FieldType.Combobox;
                        break;

                    case "Listbox":
                        frmField = SaveField(new ListBoxFormField());
                        ftn.Type = FieldType.Listbox;
                        break;

                    case "Gruppe":
                        frmField = SaveField(new ContainerFormField());
                        ftn.Type = FieldType.Container;
                        break;

                    case "Tab":
                        frmField = SaveField(new FormTab());
                        ftn.Type = FieldType.Tab;
                        break;

                    case "Bild":
                        frmField = SaveField(new PictureFormField());
                        ftn.Type = FieldType.Image;
                        break;
                }
                // The new field is added with -1, at the end of the parent list, before the old
                // one is deleted.
                parentnode.AddItem(frmField, -1);
                parentnode.DeleteItem(fieldtoDelete);
                ftn.LinkedField = frmField;
                return frmField;
            }

            return null;
        }

        /// <summary>
        /// Only key value 0x2E reaches the removal, and the root itself is never removed this way.
        /// Collected nodes are removed first, then the selected node. The next sibling becomes the
        /// new selection, and its mapping name goes to the controller. The layout is marked unsaved
        /// only when something was actually deleted.
        /// </summary>
        private void TvFrmFieldsKeyDown(object sender, KeyEventArgs e) {
            try {
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up) {
                    sendSelection = true;
                }
                bool deleted = false;
                if (e.KeyValue != 0x2E || this.tvFrmFields.SelectedNode.Equals(this.tvFrmFields.Nodes[0])) return;
                FormularTreeNode ftn = (FormularTreeNode) this.tvFrmFields.SelectedNode;
                if(ftn == null) return;
                if (toDragDrop != null && toDragDrop.Count > 0) {
                    foreach (FormularTreeNode node in toDragDrop) {
                        if (DeleteNode(node)) {
                            deleted = true;
                        }
                    }
                    toDragDrop.Clear();
                }

                FormularTreeNode ntn = null;
                try {
                    // If the next sibling is not a FormularTreeNode, the cast throws and the
                    // parent is chosen instead. A missing sibling yields null.
                    ntn = (FormularTreeNode)ftn.NextNode;
                }
                catch (Exception ) {
                    ntn =(FormularTreeNode) ftn.Parent;
                }
                if (DeleteNode(ftn))
                    deleted = true;
                // With no next sibling, the selection falls back to the root's first child.
                if (ntn == null) ntn = (FormularTreeNode) this.tvFrmFields.Nodes[0].FirstNode;
                if (ntn != null) {
                    SelectNode(ntn);

                    Ctrl.HandleAction(712, ((FormField)ntn.LinkedField).MappingName);
                }
                // A delete that removed something from the config marks the layout unsaved; one that
                // removed nothing keeps the earlier state.
                if (deleted) UnsavedChanges = true;
            } catch (Exception ex) {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Removes the node from the tree and deletes its field from the whole config. The result
        /// is what Formconfig.DeleteItem reported for the node's own field; a link that is not a
        /// FormField is passed on as null.
        /// </summary>
        private bool DeleteNode(FormularTreeNode ftn) {
            if (ftn == null) return false;
            FormField field = ftn.LinkedField as FormField;
            bool deleted = frmModel.Formconfig.DeleteItem(field);
            ftn.Remove();
            // Deleting a group also removes every field nested in it from the config. A field that
            // left with its group is no failure; the first other failure aborts with false, even
            // though the node is already gone from the tree.
            if (ftn.Type == FieldType.Container) {
                foreach (var item in ((IParserPage)ftn.LinkedField).GetAllFields()) {
                    if (!frmModel.Formconfig.DeleteItem(item) && frmModel.Formconfig.GetAllFields().Contains(item)) return false;
                }
            }

            return deleted;
        }

        /// <summary>
        /// Runs when a type radio becomes checked, and directly from SetTyp. It shows the common
        /// editors, loads the panel for the radio's type and fills it from the field. If the linked
        /// field has another class, the switch counts as an edit, and the field is converted. The
        /// chosen field object is finally linked to the selected node, so the node changes type
        /// before Save.
        /// </summary>
        private void HandleTypChange(object sender, EventArgs e) {
            try {
                RadioButton rb = (RadioButton) sender;
                if (rb == null) return;
                // Switching radios raises CheckedChanged twice, once for the radio losing the
                // check. Only the radio gaining it gets past this line.
                if (!rb.Checked) return;
                pnlExtra.Controls.Clear();
                IParserField field = ((FormularTreeNode) tvFrmFields.SelectedNode).LinkedField;
                cbInvisible.Visible = true;
                cbReadOnly.Visible = true;
                tbFeldname.Visible = true;
                lblFeld.Visible = true;
                cbMandatory.Visible = true;
                lblFeld.Visible = true;
                this.lblFieldWidth.Visible = true;
                this.nudFieldWidth.Visible = true;
                // A link that is not a FormField shows width 0.
                this.nudFieldWidth.Value = (field as FormField)?.FieldWidth ?? 0;


                switch (rb.Text) {
                    case "Tab":
                        pnlExtra.Controls.Add(ep.GetPanel("Tab"));
                        cbMandatory.Visible = false;
                        cbInvisible.Visible = false;
                        cbReadOnly.Visible = false;
                        this.lblFieldWidth.Visible = false;
                        this.nudFieldWidth.Visible = false;
                        if (!(field is FormTab)) {
                            GetsEdited(sender, e);
                            // asReserve is reused when it already has the chosen class. Example: a
                            // text field switched to Checkbox and back to Text gets the original
                            // text field with its settings, not a new copy. The same rule holds in
                            // every case below.
                            field = !(asReserve is FormTab) ? (IParserField) new FormTab((FormField) field) : asReserve;
                        }

                        ((Label) GetExtraChild("lblChosenIcon")).Text = ((FormTab) field).IconFile;
                        break;

                    case "Text":
                        pnlExtra.Controls.Add(ep.GetPanel("Textbox"));
                        if (!(field is TextFormField)) {
                            GetsEdited(sender, e);
                            field = !(asReserve is TextFormField) ? (IParserField) new TextFormField((FormField) field) : asReserve;
                        }

                        TextFormField tf = (TextFormField) field;
                        ((RadioButton) GetExtraChild("rbValidateDateTime")).Checked = tf.Validation.Type ==
                                                                                      Validationtype.Date ||
                                                                                      tf.Validation.Type ==
                                                                                      Validationtype.Time;
                        TextValidation v = tf.Validation;

                        switch (v.Type) {
                            case Validationtype.No_validation:
                                ((RadioButton) GetExtraChild("rbValidateNone")).Checked = true;
                                // A row count below 1 shows as 1, and a missing MaxLength shows as
                                // 256. The date pickers get fixed default bounds.
                                SetTextValidation(tf.RowCount > 0 ? tf.RowCount : 1, tf.Unit, v.MaxLength ?? 256, 0, 0, 0,
                                    DateTimePickerFormat.Short,
                                    DateTimePickerFormat.Short, new DateTime(1900, 1, 1),
                                    new DateTime(2200, 1, 1), Validationtype.No_validation);
                                break;

                            case Validationtype.Number:
                                ((RadioButton) GetExtraChild("rbValidateNumber")).Checked = true;
                                // These casts rely on SaveTextfieldValidation having stored
                                // decimals for Number and DateTime values for Date and Time.
                                SetTextValidation(1, tf.Unit, v.MaxLength ?? 256, v.Digits.Value, (decimal) v.MinValue,
                                    (decimal) v.MaxValue, DateTimePickerFormat.Short,
                                    DateTimePickerFormat.Short, new DateTime(1900, 1, 1),
                                    new DateTime(2200, 1, 1), Validationtype.Number);
                                break;

                            case Validationtype.Time:
                                ((RadioButton) GetExtraChild("rbValidateTime")).Checked = true;
                                // Time uses the Custom format, so the HH:mm format set in
                                // SetTextValidation takes effect.
                                SetTextValidation(1, tf.Unit, v.MaxLength ?? 256, 0, 0, 0,
                                    DateTimePickerFormat.Custom,
                                    DateTimePickerFormat.Custom, (DateTime) v.MinValue, (DateTime) v.MaxValue,
                                    Validationtype.Time);
                                break;
                            case Validationtype.Date:
                                ((RadioButton) GetExtraChild("rbValidateDate")).Checked = true;
                                SetTextValidation(1, tf.Unit, v.MaxLength ?? 256, 0, 0, 0,
                                    DateTimePickerFormat.Short,
                                    DateTimePickerFormat.Short, (DateTime) v.MinValue, (DateTime) v.MaxValue,
                                    Validationtype.Date);
                                break;
                        }

                        break;

                    case "Bild":
                        this.lblFieldWidth.Visible = false;
                        this.nudFieldWidth.Visible = false;
                        pnlExtra.Controls.Add(ep.GetPanel("Image"));
                        if (!(field is PictureFormField)) {
                            GetsEdited(sender, e);
                            field = !(asReserve is PictureFormField)
                                ? (IParserField) new PictureFormField((FormField) field)
                                : asReserve;
                        }

                        if (((PictureFormField) field).Signature) {
                            ((RadioButton) GetExtraChild("rbImageSignature")).Checked = true;
                        } else {
                            ((RadioButton) GetExtraChild("rbImagePicture")).Checked = true;
                        }

                        break;

                    case "Combobox":
                        pnlExtra.Controls.Add(ep.GetPanel("Combobox"));
                        if (!(field is ComboBoxFormField)) {
                            GetsEdited(sender, e);
                            field = !(asReserve is ComboBoxFormField)
                                ? (IParserField) new ComboBoxFormField((FormField) field)
                                : asReserve;
                        }

                        ComboBoxFormField cf = (ComboBoxFormField) field;
                        ((CheckBox) GetExtraChild("cbComboEditable")).Checked = cf.Editable;
                        ((CheckBox) GetExtraChild("cbSearchable")).Checked = cf.Searchable;
                        // The values are copied into the list box as new PropertyItem objects.
                        // Editing the list box does not touch the field until SaveField rebuilds
                        // Values.
                        if (cf?.Values?.Items != null) {
                            ListBox lbCbValues = (ListBox) GetExtraChild("lbCbValues");
                            lbCbValues.Items.Clear();
                            foreach (PropertyItem pi in cf.Values.Items) {
                                PropertyItem pi2 = new PropertyItem(pi);
                                lbCbValues.Items.Add(pi2);
                            }
                        }

                        break;

                    case "Gruppe":
                        pnlExtra.Controls.Add(ep.GetPanel("Group"));
                        // Groups hide Mandatory but keep Invisible and ReadOnly.
                        cbMandatory.Visible = false;
                        cbInvisible.Visible = true;
                        cbReadOnly.Visible = true;
                        if (!(field is ContainerFormField)) {
                            GetsEdited(sender, e);
                            field = !(asReserve is ContainerFormField)
                                ? (IParserField) new ContainerFormField((FormField) field)
                                : asReserve;
                        }

                        ContainerFormField cff = (ContainerFormField) field;
                        ((CheckBox) GetExtraChild("cbNotCollapsed")).Checked = !cff.Collapsed;
                        ((CheckBox) GetExtraChild("cbMiniGroup")).Checked = cff.Mini;
                        break;

                    case "Checkbox":
                        this.lblFieldWidth.Visible = false;
                        this.nudFieldWidth.Visible = false;
                        pnlExtra.Controls.Add(ep.GetPanel("Checkbox"));
                        if (!(field is CheckBoxFormField)) {
                            GetsEdited(sender, e);
                            field = !(asReserve is CheckBoxFormField)
                                ? (IParserField) new CheckBoxFormField((FormField) field)
                                : asReserve;
                        }

                        ((CheckBox) GetExtraChild("cbExtraCheckboxUnknown")).Checked =
                            ((CheckBoxFormField) field).ValueNullAllowed;
                        ((TextBox) GetExtraChild("tbExtraCheckboxTrueValue")).Text =
                            ((CheckBoxFormField) field).ValueChecked;
                        ((TextBox) GetExtraChild("tbExtraCheckboxFalseValue")).Text =
                            ((CheckBoxFormField) field).ValueUnchecked;
                        break;

                    case "Button":
                        this.lblFieldWidth.Visible = false;
                        this.nudFieldWidth.Visible = false;
                        pnlExtra.Controls.Add(ep.GetPanel("Button"));
                        if (!(field is ButtonFormField)) {
                            GetsEdited(sender, e);
                            field = !(asReserve is ButtonFormField)
                                ? (IParserField) new ButtonFormField((FormField) field)
                                : asReserve;
                        }

                        ((Label) GetExtraChild("lblChosenIconBtn")).Text = ((ButtonFormField) field).IconFile;
                        break;

                    case "Radiobutton":
                        this.lblFieldWidth.Visible = false;
                        this.nudFieldWidth.Visible = false;
                        // The panel is reset before it is filled, so values from an earlier field
                        // do not remain.
                        pnlExtra.Controls.Add(ep.GetPanel("Radiobuttons"));
                        ((TextBox) GetExtraChild("tbRbLabel")).Text = "";
                        ((TextBox) GetExtraChild("tbRbKey")).Text = "";
                        ((ListBox) GetExtraChild("lbRbValues")).Items.Clear();
                        if (!(field is RadioFormField)) {
                            GetsEdited(sender, e);
                            field = !(asReserve is RadioFormField)
                                ? (IParserField) new RadioFormField((FormField) field)
                                : asReserve;
                        }

                        RadioFormField rf = (RadioFormField) field;
                        ((CheckBox) GetExtraChild("cbHorizontal")).Checked =
                            rf.Orientation == Orientation.Horizontal;
                        if (rf?.Values?.Items != null) {
                            foreach (PropertyItem pi in rf.Values.Items) {
                                PropertyItem pi2 = new PropertyItem(pi);
                                ((ListBox) GetExtraChild("lbRbValues")).Items.Add(pi2);
                            }
                        }

                        ((CheckBox) GetExtraChild("cbRbMultiSelection")).Checked = rf.MultiSelection;
                        // With a companion text field, its title and tag fill the Sonstige boxes.
                        // Without one, the boxes are hidden and the title box gets its default
                        // text.
                        if (rf.Sonstige != null) {
                            ((CheckBox) GetExtraChild("cbRBText")).Checked = true;
                            ((TextBox) GetExtraChild("tbSonstige")).Visible = true;
                            ((TextBox) GetExtraChild("tbSonstige")).Text = rf.Sonstige.Title;
                            ((TextBox) GetExtraChild("tbSonstigeTag")).Visible = true;
                            ((TextBox) GetExtraChild("tbSonstigeTag")).Text = rf.Sonstige.TagValue;
                        } else {
                            ((CheckBox) GetExtraChild("cbRBText")).Checked = false;
                            ((TextBox) GetExtraChild("tbSonstige")).Visible = false;
                            ((TextBox) GetExtraChild("tbSonstige")).Text = "Sonstige:";
                            ((TextBox) GetExtraChild("tbSonstigeTag")).Visible = false;
                        }

                        break;

                    case "Listbox":
                        pnlExtra.Controls.Add(ep.GetPanel("Listbox"));
                        ((TextBox) GetExtraChild("tbListTitle")).Text = "";
                        ((ComboBox) GetExtraChild("cbListType")).SelectedIndex = 0;
                        ((TextBox) GetExtraChild("tbListFieldName")).Text = "";
                        ((ListBox) GetExtraChild("lbListboxItems")).Items.Clear();
                        if (!(field is ListBoxFormField)) {
                            GetsEdited(sender, e);
                            field = !(asReserve is ListBoxFormField)
                                ? (IParserField) new ListBoxFormField((FormField) field)
                                : asReserve;
                        }

                        ListBoxFormField lf = (ListBoxFormField) field;
                        if (((ListBoxFormField) field)?.ListFields != null) {
                            foreach (ListItemProperty pi in lf.ListFields) {
                                ListItemProperty pi2 = new ListItemProperty(pi);
                                ((ListBox) GetExtraChild("lbListboxItems")).Items.Add(pi2);
                            }
                        }

                        break;
                }

                // Links the field object, possibly a new one, to the selected node.
                if (field != null) ((FormularTreeNode) this.tvFrmFields.SelectedNode).LinkedField = field;
            } catch (Exception ex) {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Unchecks all nine type radios. Each change raises CheckedChanged, which HandleTypChange
        /// ignores because the radio is no longer checked.
        /// </summary>
        private void DeselectRbs() {
            rbTypButton.Checked = false;
            rbTypCheckbox.Checked = false;
            rbTypCombobox.Checked = false;
            rbTypGroup.Checked = false;
            rbTypListbox.Checked = false;
            rbTypPicture.Checked = false;
            rbTypRadiobutton.Checked = false;
            rbTypTab.Checked = false;
            rbTypText.Checked = false;
        }

        /// <summary>
        /// Pushes the validation values into the text panel. A NumericUpDown throws when Value lies
        /// outside its Minimum and Maximum, and a DateTimePicker throws outside its MinDate and
        /// MaxDate, so stored bounds must fit the control ranges.
        /// </summary>
        private void SetTextValidation(int rowcount, string unit, decimal maxLength,
            decimal digits, decimal minVal, decimal maxVal,
            DateTimePickerFormat minDateFormat, DateTimePickerFormat maxDateFormat, DateTime minDate, DateTime maxDate,
            Validationtype type) {
            NumericUpDown nudDigits = (NumericUpDown) GetExtraChild("nudDigits");
            NumericUpDown nudMaxValue = (NumericUpDown) GetExtraChild("nudMaxValue");
            NumericUpDown nudMinValue = (NumericUpDown) GetExtraChild("nudMinValue");
            NumericUpDown nudRowCount = (NumericUpDown) GetExtraChild("nudRowCount");
            NumericUpDown nudMaxLength = (NumericUpDown) GetExtraChild("nudMaxLength");
            DateTimePicker dtpMaxDate = (DateTimePicker) GetExtraChild("dtpMaxDate");
            DateTimePicker dtpMinDate = (DateTimePicker) GetExtraChild("dtpMinDate");
            TextBox tbUnit = (TextBox) GetExtraChild("tbUnit");

            nudMaxLength.Value = maxLength;
            nudRowCount.Value = rowcount;
            nudDigits.Value = digits;
            nudMaxValue.Value = maxVal;
            nudMinValue.Value = minVal;
            dtpMaxDate.Format = maxDateFormat;
            tbUnit.Text = unit;
            // CustomFormat is used only when Format is Custom. Time gets HH:mm, while the other
            // types pass Short, so their yyyy string is not shown.
            dtpMaxDate.CustomFormat = type == Validationtype.Time ? "HH:mm" : "yyyy";
            dtpMinDate.CustomFormat = type == Validationtype.Time ? "HH:mm" : "yyyy";
            dtpMinDate.Format = minDateFormat;
            dtpMaxDate.Value = maxDate;
            dtpMinDate.Value = minDate;
        }

        /// <summary>
        /// Marks an edit, then lets Label and field name follow Name while they are empty or differ
        /// from it in at most one position. Example: Name "Street" with Label "Stret" differs only
        /// at index 4, so Label becomes "Street". SetTyp sets tbName before the other two boxes, so
        /// loaded values overwrite this sync. tbTag's TextChanged runs this handler too.
        /// </summary>
        private void TbNameTextChanged(object sender, EventArgs e) {
            GetsEdited(sender, e);

            try {
                if (string.IsNullOrEmpty(this.tbLabel.Text) || EqualsWithMistake(this.tbName.Text, this.tbLabel.Text, 1))
                    this.tbLabel.Text = this.tbName.Text;
                if (string.IsNullOrEmpty(this.tbFeldname.Text) ||
                    EqualsWithMistake(this.tbName.Text, this.tbFeldname.Text, 1))
                    this.tbFeldname.Text = this.tbName.Text;
            } catch (Exception ) {
            }
        }

        /// <summary>
        /// Counts differing characters only over the shorter length and returns false once the
        /// mistakes exceed the allowance. Extra trailing characters are ignored, so "Name" and
        /// "Name2" match with no mistake. "abc" and "axd" with one allowed mistake do not match.
        /// </summary>
        private static bool EqualsWithMistake(string word1, string word2, int mistakesAllowed) {
            if (word1.Equals(word2)) return true;

            int minLength = Math.Min(word1.Length, word2.Length);

            for (int i = 0; i < minLength; i++) {
                if (word1.ToCharArray()[i] != word2.ToCharArray()[i]) {
                    --mistakesAllowed;
                    if (mistakesAllowed < 0)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Enters edit mode on an editor change once a selection has finished loading. It shows
        /// Save and Cancel and locks the tree, Add, Preview and the form save button until one of
        /// them is pressed. Many controls' change events are wired to it.
        /// </summary>
        public void GetsEdited(object sender, EventArgs e) {
            try {
                if (!afterSelect) return;
                btnSave.Visible = true;
                btnCancel.Visible = true;
                btnSaveFrm.Enabled = false;
                btnAdd.Enabled = false;
                btnFrmPreview.Enabled = false;
                tvFrmFields.Enabled = false;
            } catch (Exception ex) {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Asks only when there are unsaved changes. Show returns at once and e.Cancel is left
        /// unset, so the close proceeds while the dialog's buttons run their own handlers.
        /// </summary>
        private void FormFormularStructure_FormClosing(object sender, FormClosingEventArgs e) {
            if (!this.UnsavedChanges) return;
            var customMessage =
                new WinProgressDialog("Speichern?",
                    "Es gibt nicht gespeicherte Änderungen. Wollen Sie diese vor dem Beenden speichern?", "Ja", "Nein") {
                        StartPosition = FormStartPosition.CenterScreen
                    };
            customMessage.FinishBtn.Visible = true;
            customMessage.FinishBtn.Click += (sender2, e2) => {
                customMessage.Close();
                // Passes null event args, which BtnSaveFrmClick does not read.
                this.BtnSaveFrmClick(sender2, null);
                this.Close();
                return;
            };
            customMessage.CancelBtn.Click += (sender2, e2) => {
                customMessage.Close();
                this.Close();
                return;
            };
            customMessage.Show();
        }

        /// <summary>
        /// Shows the two companion text boxes together with the checkbox, but only after loading is
        /// done. During loading, HandleTypChange sets their visibility itself.
        /// </summary>
        public void cbRBText_CheckedChanged(object sender, EventArgs e) {
            try {
                GetsEdited(sender, e);
                if (afterSelect) {
                    ((TextBox) GetExtraChild("tbSonstige")).Visible = ((CheckBox) sender).Checked;
                    ((TextBox) GetExtraChild("tbSonstigeTag")).Visible = ((CheckBox) sender).Checked;
                }
            } catch (Exception ex) {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Searches the loaded type panel, the first control in pnlExtra, recursively by control
        /// Name and returns the first hit. With no panel or no match, the exception is logged and
        /// null is returned, so a member access on the result then throws in the caller.
        /// </summary>
        private Control GetExtraChild(string name) {
            try {
                return this.pnlExtra.Controls[0].Controls.Find(name, true)[0];
            } catch (Exception ex) {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
                return null;
            }
        }

        /// <summary>
        /// A right click ends the multi-selection and gives every collected node the tree's colors
        /// back. The list is walked backwards so that RemoveAt does not shift indices still to be
        /// visited.
        /// </summary>
        private void tvFrmFields_MouseDown(object sender, MouseEventArgs e) {
            try {
                if (e.Button != MouseButtons.Right) return;
                for (int k = toDragDrop.Count - 1; k >= 0; k--) {
                    FormularTreeNode node = toDragDrop[k];
                    node.ForeColor = node.TreeView.ForeColor;
                    node.BackColor = node.TreeView.BackColor;
                    toDragDrop.RemoveAt(k);
                }
            } catch (Exception ex) {
                SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Error, null);
            }
        }

        /// <summary>
        /// Swaps the selected node with its previous sibling and moves its field to that index in
        /// the parent page. The index comes from the previous node's Name key; when the lookup
        /// finds nothing, nothing moves. Example: current at 3 and previous at 2 reinserts current
        /// at 2 and previous at 3.
        /// </summary>
        private void btnRbUp_Click(object sender, EventArgs e) {
            if (tvFrmFields.SelectedNode?.PrevNode != null) {
                int previndex = -1;
                if (tvFrmFields.SelectedNode?.Parent?.Nodes.IndexOfKey(tvFrmFields.SelectedNode?.PrevNode?.Name) >= 0) {
                    previndex = tvFrmFields.SelectedNode.Parent.Nodes.IndexOfKey(tvFrmFields.SelectedNode.PrevNode.Name);
                } else {
                    return;
                }
                FormularTreeNode prev = (FormularTreeNode) tvFrmFields.SelectedNode.PrevNode;
                FormularTreeNode current = (FormularTreeNode) tvFrmFields.SelectedNode;
                FormularTreeNode parent = (FormularTreeNode) tvFrmFields.SelectedNode.Parent;
                // Both nodes are removed before reinsertion, so the index read before the removal
                // is still a valid slot.
                current.Remove();
                prev.Remove();
                parent.Nodes.Insert(previndex, current);
                parent.Nodes.Insert(previndex + 1, prev);

                ((IParserPage) ((FormularTreeNode) current.Parent).LinkedField).DeleteItem(current.LinkedField);
                ((IParserPage) ((FormularTreeNode) current.Parent).LinkedField).AddItem(current.LinkedField, previndex);
                UnsavedChanges = true;
                SelectNode(current);
            }
        }

        /// <summary>
        /// Swaps the selected node with its next sibling. After both are removed, next is
        /// reinserted at its old index minus one and current right after it. The data model entry
        /// of current moves to next's old index, behind next.
        /// </summary>
        private void btnRbDown_Click(object sender, EventArgs e) {
            if (tvFrmFields.SelectedNode?.NextNode != null) {
                int previndex = -1;
                if (tvFrmFields.SelectedNode?.Parent?.Nodes.IndexOfKey(tvFrmFields.SelectedNode?.NextNode?.Name) >= 0) {
                    previndex = tvFrmFields.SelectedNode.Parent.Nodes.IndexOfKey(tvFrmFields.SelectedNode.NextNode.Name);
                } else {
                    return;
                }
                FormularTreeNode next = (FormularTreeNode) tvFrmFields.SelectedNode.NextNode;
                FormularTreeNode current = (FormularTreeNode) tvFrmFields.SelectedNode;
                FormularTreeNode parent = (FormularTreeNode) tvFrmFields.SelectedNode.Parent;
                current.Remove();
                next.Remove();
                // Example: current at 2 and next at 3 give previndex 3. After both removals, next
                // goes to 2 and current to 3.
                parent.Nodes.Insert(previndex - 1, next);
                parent.Nodes.Insert(previndex, current);

                ((IParserPage) ((FormularTreeNode) current.Parent).LinkedField).DeleteItem(current.LinkedField);
                ((IParserPage) ((FormularTreeNode) current.Parent).LinkedField).AddItem(current.LinkedField, previndex);
                UnsavedChanges = true;
                SelectNode(current);
            }
        }

        private void tvFrmFields_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            sendSelection = true;
        }

        /// <summary>
        /// A double click asks the controller to show the selected field by mapping name. The root
        /// is not a FormField and asks for nothing.
        /// </summary>
        private void tvFrmFields_MouseDoubleClick(object sender, MouseEventArgs e) {
            FormularTreeNode ftn = (FormularTreeNode) tvFrmFields.SelectedNode;
            if (ftn.LinkedField is FormField field) Ctrl.HandleAction(711, field.MappingName);
        }

        protected override Point GetFormLocation() => Settings.Default.StructureLocation;

        protected override Size GetFormSize() => Settings.Default.StructureSize;

        /// <summary>
        /// When the window is maximized or minimized, RestoreBounds supplies the normal size, so
        /// the saved size is never the maximized one.
        /// </summary>
        protected override void SaveFormLocation() {
            Settings.Default.StructureLocation = Location;
            Settings.Default.StructureSize = WindowState == FormWindowState.Normal ? Size : RestoreBounds.Size;

            Settings.Default.Save();
        }
        #endregion Control Methods
        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the tooltip component, so Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnSaveFrm;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView tvFrmFields;
        private System.Windows.Forms.Button btnFrmPreview;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.TextBox tbLabel;
        private System.Windows.Forms.CheckBox cbMandatory;
        private System.Windows.Forms.GroupBox gbTyp;
        private System.Windows.Forms.RadioButton rbTypRadiobutton;
        private System.Windows.Forms.RadioButton rbTypCombobox;
        private System.Windows.Forms.RadioButton rbTypText;
        private System.Windows.Forms.RadioButton rbTypCheckbox;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.RadioButton rbTypGroup;
        private System.Windows.Forms.RadioButton rbTypTab;
        private System.Windows.Forms.Panel pnlExtra;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFeld;
        private System.Windows.Forms.TextBox tbFeldname;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox cbInvisible;
        private System.Windows.Forms.RadioButton rbTypPicture;
        private System.Windows.Forms.RadioButton rbTypListbox;
        private System.Windows.Forms.Button btnTreeDown;
        private System.Windows.Forms.Button btnTreeUp;
        private System.Windows.Forms.RadioButton rbTypButton;
        private System.Windows.Forms.RadioButton rbRowSame;
        private System.Windows.Forms.RadioButton rbRowSameTablet;
        private System.Windows.Forms.RadioButton rbRowNew;
        private System.Windows.Forms.GroupBox gpRowConfig;
        private System.Windows.Forms.CheckBox cbReadOnly;
        private System.Windows.Forms.NumericUpDown nudFieldWidth;
        private System.Windows.Forms.Label lblFieldWidth;
        private System.Windows.Forms.ToolTip ttControlInfo;
        private System.Windows.Forms.Label lbTag;
        private System.Windows.Forms.TextBox tbTag;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires the handlers: every type radio's CheckedChanged goes to
        /// HandleTypChange, and most editor change events go to GetsEdited.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnTreeDown = new System.Windows.Forms.Button();
            this.btnTreeUp = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnFrmPreview = new System.Windows.Forms.Button();
            this.tvFrmFields = new System.Windows.Forms.TreeView();
            this.btnSaveFrm = new System.Windows.Forms.Button();
            this.tbTag = new System.Windows.Forms.TextBox();
            this.lbTag = new System.Windows.Forms.Label();
            this.nudFieldWidth = new System.Windows.Forms.NumericUpDown();
            this.lblFieldWidth = new System.Windows.Forms.Label();
            this.cbReadOnly = new System.Windows.Forms.CheckBox();
            this.cbInvisible = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblFeld = new System.Windows.Forms.Label();
            this.tbFeldname = new System.Windows.Forms.TextBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.pnlExtra = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblLabel = new System.Windows.Forms.Label();
            this.tbLabel = new System.Windows.Forms.TextBox();
            this.cbMandatory = new System.Windows.Forms.CheckBox();
            this.gbTyp = new System.Windows.Forms.GroupBox();
            this.rbTypButton = new System.Windows.Forms.RadioButton();
            this.rbTypListbox = new System.Windows.Forms.RadioButton();
            this.rbTypPicture = new System.Windows.Forms.RadioButton();
            this.rbTypGroup = new System.Windows.Forms.RadioButton();
            this.rbTypTab = new System.Windows.Forms.RadioButton();
            this.rbTypRadiobutton = new System.Windows.Forms.RadioButton();
            this.rbTypCombobox = new System.Windows.Forms.RadioButton();
            this.rbTypText = new System.Windows.Forms.RadioButton();
            this.rbTypCheckbox = new System.Windows.Forms.RadioButton();
            this.gpRowConfig = new System.Windows.Forms.GroupBox();
            this.rbRowNew = new System.Windows.Forms.RadioButton();
            this.rbRowSameTablet = new System.Windows.Forms.RadioButton();
            this.rbRowSame = new System.Windows.Forms.RadioButton();
            this.lblName = new System.Windows.Forms.Label();
            this.ttControlInfo = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFieldWidth)).BeginInit();
            this.gbTyp.SuspendLayout();
            this.gpRowConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.btnTreeDown);
            this.splitContainer1.Panel1.Controls.Add(this.btnTreeUp);
            this.splitContainer1.Panel1.Controls.Add(this.btnAdd);
            this.splitContainer1.Panel1.Controls.Add(this.btnFrmPreview);
            this.splitContainer1.Panel1.Controls.Add(this.tvFrmFields);
            this.splitContainer1.Panel1.Controls.Add(this.btnSaveFrm);
            this.splitContainer1.Panel1MinSize = 350;
            this.splitContainer1.Panel2.Controls.Add(this.tbTag);
            this.splitContainer1.Panel2.Controls.Add(this.lbTag);
            this.splitContainer1.Panel2.Controls.Add(this.nudFieldWidth);
            this.splitContainer1.Panel2.Controls.Add(this.lblFieldWidth);
            this.splitContainer1.Panel2.Controls.Add(this.cbReadOnly);
            this.splitContainer1.Panel2.Controls.Add(this.cbInvisible);
            this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
            this.splitContainer1.Panel2.Controls.Add(this.lblFeld);
            this.splitContainer1.Panel2.Controls.Add(this.tbFeldname);
            this.splitContainer1.Panel2.Controls.Add(this.tbName);
            this.splitContainer1.Panel2.Controls.Add(this.pnlExtra);
            this.splitContainer1.Panel2.Controls.Add(this.btnSave);
            this.splitContainer1.Panel2.Controls.Add(this.lblLabel);
            this.splitContainer1.Panel2.Controls.Add(this.tbLabel);
            this.splitContainer1.Panel2.Controls.Add(this.cbMandatory);
            this.splitContainer1.Panel2.Controls.Add(this.gbTyp);
            this.splitContainer1.Panel2.Controls.Add(this.gpRowConfig);
            this.splitContainer1.Panel2.Controls.Add(this.lblName);
            this.splitContainer1.Panel2MinSize = 350;
            this.splitContainer1.Size = new System.Drawing.Size(722, 498);
            this.splitContainer1.SplitterDistance = 350;
            this.splitContainer1.TabIndex = 1;
            // 
            // btnTreeDown
            // 
            this.btnTreeDown.Location = new System.Drawing.Point(316, 404);
            this.btnTreeDown.Name = "btnTreeDown";
            this.btnTreeDown.Size = new System.Drawing.Size(20, 22);
            this.btnTreeDown.TabIndex = 19;
            this.btnTreeDown.Text = "↓";
            this.ttControlInfo.SetToolTip(this.btnTreeDown, "Verschiebt das ausgwählte Feld um eine Position nach unten");
            this.btnTreeDown.UseVisualStyleBackColor = true;
            this.btnTreeDown.Click += new System.EventHandler(this.btnRbDown_Click);
            // 
            // btnTreeUp
            // 
            this.btnTreeUp.Location = new System.Drawing.Point(316, 376);
            this.btnTreeUp.Name = "btnTreeUp";
            this.btnTreeUp.Size = new System.Drawing.Size(20, 22);
            this.btnTreeUp.TabIndex = 18;
            this.btnTreeUp.Text = "↑";
            this.ttControlInfo.SetToolTip(this.btnTreeUp, "Verschiebt das ausgwählte Feld um eine Position nach oben");
            this.btnTreeUp.UseVisualStyleBackColor = true;
            this.btnTreeUp.Click += new System.EventHandler(this.btnRbUp_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAdd.AutoSize = true;
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(18, 457);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(77, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Hinzufügen";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
            // 
            // btnFrmPreview
            // 
            this.btnFrmPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFrmPreview.AutoSize = true;
            this.btnFrmPreview.Location = new System.Drawing.Point(213, 457);
            this.btnFrmPreview.Name = "btnFrmPreview";
            this.btnFrmPreview.Size = new System.Drawing.Size(75, 23);
            this.btnFrmPreview.TabIndex = 3;
            this.btnFrmPreview.Text = "Vorschau";
            this.btnFrmPreview.UseVisualStyleBackColor = true;
            this.btnFrmPreview.Click += new System.EventHandler(this.BtnFrmPreviewClick);
            // 
            // tvFrmFields
            // 
            this.tvFrmFields.AllowDrop = true;
            this.tvFrmFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tvFrmFields.Location = new System.Drawing.Point(12, 19);
            this.tvFrmFields.Name = "tvFrmFields";
            this.tvFrmFields.Size = new System.Drawing.Size(298, 407);
            this.tvFrmFields.TabIndex = 0;
            this.tvFrmFields.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeViewItemDrag);
            this.tvFrmFields.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvFrmFieldsAfterSelect);
            this.tvFrmFields.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvFrmFields_NodeMouseClick);
            this.tvFrmFields.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeViewDragDrop);
            this.tvFrmFields.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeViewDragEnter);
            this.tvFrmFields.DragOver += new System.Windows.Forms.DragEventHandler(this.tvFrmFields_DragOver);
            this.tvFrmFields.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TvFrmFieldsKeyDown);
            this.tvFrmFields.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvFrmFields_MouseDoubleClick);
            this.tvFrmFields.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvFrmFields_MouseDown);
            // 
            // btnSaveFrm
            // 
            this.btnSaveFrm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveFrm.AutoSize = true;
            this.btnSaveFrm.Enabled = false;
            this.btnSaveFrm.Location = new System.Drawing.Point(101, 457);
            this.btnSaveFrm.Name = "btnSaveFrm";
            this.btnSaveFrm.Size = new System.Drawing.Size(106, 23);
            this.btnSaveFrm.TabIndex = 2;
            this.btnSaveFrm.Text = "Formular speichern";
            this.btnSaveFrm.UseVisualStyleBackColor = true;
            this.btnSaveFrm.Click += new System.EventHandler(this.BtnSaveFrmClick);
            // 
            // tbTag
            // 
            this.tbTag.Location = new System.Drawing.Point(287, 173);
            this.tbTag.Name = "tbTag";
            this.tbTag.Size = new System.Drawing.Size(69, 20);
            this.tbTag.TabIndex = 20;
            this.ttControlInfo.SetToolTip(this.tbTag, "Formfeldname");
            this.tbTag.Visible = false;
            this.tbTag.TextChanged += new System.EventHandler(this.TbNameTextChanged);
            // 
            // lbTag
            // 
            this.lbTag.AutoSize = true;
            this.lbTag.Location = new System.Drawing.Point(286, 157);
            this.lbTag.Name = "lbTag";
            this.lbTag.Size = new System.Drawing.Size(29, 13);
            this.lbTag.TabIndex = 19;
            this.lbTag.Text = "Tag:";
            // 
            // nudFieldWidth
            // 
            this.nudFieldWidth.Location = new System.Drawing.Point(287, 126);
            this.nudFieldWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudFieldWidth.Name = "nudFieldWidth";
            this.nudFieldWidth.Size = new System.Drawing.Size(69, 20);
            this.nudFieldWidth.TabIndex = 18;
            this.ttControlInfo.SetToolTip(this.nudFieldWidth, "Legt die Feldbreite fest (wenn 0 -> Standardbreite für diese Feldart wird verwendet)");
            this.nudFieldWidth.Visible = false;
            this.nudFieldWidth.TextChanged += new System.EventHandler(this.GetsEdited);
            // 
            // lblFieldWidth
            // 
            this.lblFieldWidth.AutoSize = true;
            this.lblFieldWidth.Location = new System.Drawing.Point(284, 110);
            this.lblFieldWidth.Name = "lblFieldWidth";
            this.lblFieldWidth.Size = new System.Drawing.Size(53, 13);
            this.lblFieldWidth.TabIndex = 17;
            this.lblFieldWidth.Text = "Feldbreite";
            this.lblFieldWidth.Visible = false;
            // 
            // cbReadOnly
            // 
            this.cbReadOnly.AutoSize = true;
            this.cbReadOnly.Location = new System.Drawing.Point(199, 193);
            this.cbReadOnly.Name = "cbReadOnly";
            this.cbReadOnly.Size = new System.Drawing.Size(104, 17);
            this.cbReadOnly.TabIndex = 16;
            this.cbReadOnly.Text = "Nicht Anwählbar";
            this.ttControlInfo.SetToolTip(this.cbReadOnly, "Macht Felder nicht editierbar (ausgegraut)");
            this.cbReadOnly.UseVisualStyleBackColor = true;
            this.cbReadOnly.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // cbInvisible
            // 
            this.cbInvisible.AutoSize = true;
            this.cbInvisible.Location = new System.Drawing.Point(22, 193);
            this.cbInvisible.Name = "cbInvisible";
            this.cbInvisible.Size = new System.Drawing.Size(77, 17);
            this.cbInvisible.TabIndex = 8;
            this.cbInvisible.Text = "Unsichtbar";
            this.ttControlInfo.SetToolTip(this.cbInvisible, "für Felder die vorhanden sein müssen, aber für den User nicht relevant sind (z.B. für ID-Felder)");
            this.cbInvisible.UseVisualStyleBackColor = true;
            this.cbInvisible.Visible = false;
            this.cbInvisible.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(61, 457);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblFeld
            // 
            this.lblFeld.AutoSize = true;
            this.lblFeld.Location = new System.Drawing.Point(5, 170);
            this.lblFeld.Name = "lblFeld";
            this.lblFeld.Size = new System.Drawing.Size(27, 13);
            this.lblFeld.TabIndex = 5;
            this.lblFeld.Text = "Feld";
            this.lblFeld.Visible = false;
            // 
            // tbFeldname
            // 
            this.tbFeldname.Location = new System.Drawing.Point(44, 167);
            this.tbFeldname.Name = "tbFeldname";
            this.tbFeldname.Size = new System.Drawing.Size(159, 20);
            this.tbFeldname.TabIndex = 6;
            this.ttControlInfo.SetToolTip(this.tbFeldname, "Feldname im ConfigManager");
            this.tbFeldname.Visible = false;
            this.tbFeldname.TextChanged += new System.EventHandler(this.GetsEdited);
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(44, 123);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(159, 20);
            this.tbName.TabIndex = 2;
            this.ttControlInfo.SetToolTip(this.tbName, "Formfeldname");
            this.tbName.Visible = false;
            this.tbName.TextChanged += new System.EventHandler(this.TbNameTextChanged);
            // 
            // pnlExtra
            // 
            this.pnlExtra.Location = new System.Drawing.Point(22, 216);
            this.pnlExtra.Name = "pnlExtra";
            this.pnlExtra.Size = new System.Drawing.Size(334, 235);
            this.pnlExtra.TabIndex = 10;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(142, 457);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.BtnSaveClick);
            // 
            // lblLabel
            // 
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(5, 148);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(33, 13);
            this.lblLabel.TabIndex = 3;
            this.lblLabel.Text = "Label";
            this.lblLabel.Visible = false;
            // 
            // tbLabel
            // 
            this.tbLabel.Location = new System.Drawing.Point(44, 145);
            this.tbLabel.Name = "tbLabel";
            this.tbLabel.Size = new System.Drawing.Size(159, 20);
            this.tbLabel.TabIndex = 4;
            this.ttControlInfo.SetToolTip(this.tbLabel, "Name, so wie er angezeigt werden soll");
            this.tbLabel.Visible = false;
            this.tbLabel.TextChanged += new System.EventHandler(this.GetsEdited);
            // 
            // cbMandatory
            // 
            this.cbMandatory.AutoSize = true;
            this.cbMandatory.Location = new System.Drawing.Point(105, 193);
            this.cbMandatory.Name = "cbMandatory";
            this.cbMandatory.Size = new System.Drawing.Size(88, 17);
            this.cbMandatory.TabIndex = 9;
            this.cbMandatory.Text = "Verpflichtend";
            this.ttControlInfo.SetToolTip(this.cbMandatory, "Macht Felder rot, wenn nichts eingegeben wurde");
            this.cbMandatory.UseVisualStyleBackColor = true;
            this.cbMandatory.Visible = false;
            this.cbMandatory.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // gbTyp
            // 
            this.gbTyp.Controls.Add(this.rbTypButton);
            this.gbTyp.Controls.Add(this.rbTypListbox);
            this.gbTyp.Controls.Add(this.rbTypPicture);
            this.gbTyp.Controls.Add(this.rbTypGroup);
            this.gbTyp.Controls.Add(this.rbTypTab);
            this.gbTyp.Controls.Add(this.rbTypRadiobutton);
            this.gbTyp.Controls.Add(this.rbTypCombobox);
            this.gbTyp.Controls.Add(this.rbTypText);
            this.gbTyp.Controls.Add(this.rbTypCheckbox);
            this.gbTyp.Location = new System.Drawing.Point(22, 12);
            this.gbTyp.Name = "gbTyp";
            this.gbTyp.Size = new System.Drawing.Size(250, 100);
            this.gbTyp.TabIndex = 0;
            this.gbTyp.TabStop = false;
            this.gbTyp.Text = "Typ";
            this.gbTyp.Visible = false;
            // 
            // rbTypButton
            // 
            this.rbTypButton.AutoSize = true;
            this.rbTypButton.Location = new System.Drawing.Point(186, 42);
            this.rbTypButton.Name = "rbTypButton";
            this.rbTypButton.Size = new System.Drawing.Size(56, 17);
            this.rbTypButton.TabIndex = 7;
            this.rbTypButton.TabStop = true;
            this.rbTypButton.Text = "Button";
            this.ttControlInfo.SetToolTip(this.rbTypButton, "Feld für einen Button mit eigenem Icon");
            this.rbTypButton.UseVisualStyleBackColor = true;
            this.rbTypButton.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypListbox
            // 
            this.rbTypListbox.AutoSize = true;
            this.rbTypListbox.Location = new System.Drawing.Point(186, 19);
            this.rbTypListbox.Name = "rbTypListbox";
            this.rbTypListbox.Size = new System.Drawing.Size(58, 17);
            this.rbTypListbox.TabIndex = 6;
            this.rbTypListbox.TabStop = true;
            this.rbTypListbox.Text = "Listbox";
            this.ttControlInfo.SetToolTip(this.rbTypListbox, "Feld für eine Liste (mit Hinzufügen, Entfernen..)");
            this.rbTypListbox.UseVisualStyleBackColor = true;
            this.rbTypListbox.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypPicture
            // 
            this.rbTypPicture.Location = new System.Drawing.Point(186, 65);
            this.rbTypPicture.Name = "rbTypPicture";
            this.rbTypPicture.Size = new System.Drawing.Size(57, 17);
            this.rbTypPicture.TabIndex = 0;
            this.rbTypPicture.TabStop = true;
            this.rbTypPicture.Text = "Bild";
            this.ttControlInfo.SetToolTip(this.rbTypPicture, "Feld für ein Bild, das eigefügt wird oder ein Unteschriftenfeld");
            this.rbTypPicture.UseVisualStyleBackColor = true;
            this.rbTypPicture.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypGroup
            // 
            this.rbTypGroup.AutoSize = true;
            this.rbTypGroup.Location = new System.Drawing.Point(99, 65);
            this.rbTypGroup.Name = "rbTypGroup";
            this.rbTypGroup.Size = new System.Drawing.Size(60, 17);
            this.rbTypGroup.TabIndex = 5;
            this.rbTypGroup.TabStop = true;
            this.rbTypGroup.Text = "Gruppe";
            this.ttControlInfo.SetToolTip(this.rbTypGroup, "Feld für eine aufklappbare Gruppe, oder nur um mehrere Felder zusammenzufassen (Mini)");
            this.rbTypGroup.UseVisualStyleBackColor = true;
            this.rbTypGroup.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypTab
            // 
            this.rbTypTab.AutoSize = true;
            this.rbTypTab.Location = new System.Drawing.Point(6, 65);
            this.rbTypTab.Name = "rbTypTab";
            this.rbTypTab.Size = new System.Drawing.Size(44, 17);
            this.rbTypTab.TabIndex = 4;
            this.rbTypTab.TabStop = true;
            this.rbTypTab.Text = "Tab";
            this.ttControlInfo.SetToolTip(this.rbTypTab, "Feld für einen Tab mit eigenem Icon");
            this.rbTypTab.UseVisualStyleBackColor = true;
            this.rbTypTab.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypRadiobutton
            // 
            this.rbTypRadiobutton.AutoSize = true;
            this.rbTypRadiobutton.Location = new System.Drawing.Point(6, 42);
            this.rbTypRadiobutton.Name = "rbTypRadiobutton";
            this.rbTypRadiobutton.Size = new System.Drawing.Size(83, 17);
            this.rbTypRadiobutton.TabIndex = 2;
            this.rbTypRadiobutton.TabStop = true;
            this.rbTypRadiobutton.Text = "Radiobutton";
            this.ttControlInfo.SetToolTip(this.rbTypRadiobutton, "Feld für Radiobuttons (auch mit extra Textfeld, oder Multipler Selektion möglich)");
            this.rbTypRadiobutton.UseVisualStyleBackColor = true;
            this.rbTypRadiobutton.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypCombobox
            // 
            this.rbTypCombobox.AutoSize = true;
            this.rbTypCombobox.Location = new System.Drawing.Point(99, 19);
            this.rbTypCombobox.Name = "rbTypCombobox";
            this.rbTypCombobox.Size = new System.Drawing.Size(75, 17);
            this.rbTypCombobox.TabIndex = 1;
            this.rbTypCombobox.TabStop = true;
            this.rbTypCombobox.Text = "Combobox";
            this.ttControlInfo.SetToolTip(this.rbTypCombobox, "Feld für eine Dropdownliste (auch mit Eingabe möglich)");
            this.rbTypCombobox.UseVisualStyleBackColor = true;
            this.rbTypCombobox.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypText
            // 
            this.rbTypText.AutoSize = true;
            this.rbTypText.Checked = true;
            this.rbTypText.Location = new System.Drawing.Point(6, 19);
            this.rbTypText.Name = "rbTypText";
            this.rbTypText.Size = new System.Drawing.Size(46, 17);
            this.rbTypText.TabIndex = 0;
            this.rbTypText.TabStop = true;
            this.rbTypText.Text = "Text";
            this.ttControlInfo.SetToolTip(this.rbTypText, "Feld für Text, Zahl, Kommazahlen oder Datumseingaben");
            this.rbTypText.UseVisualStyleBackColor = true;
            this.rbTypText.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // rbTypCheckbox
            // 
            this.rbTypCheckbox.AutoSize = true;
            this.rbTypCheckbox.Location = new System.Drawing.Point(99, 42);
            this.rbTypCheckbox.Name = "rbTypCheckbox";
            this.rbTypCheckbox.Size = new System.Drawing.Size(73, 17);
            this.rbTypCheckbox.TabIndex = 3;
            this.rbTypCheckbox.Text = "Checkbox";
            this.ttControlInfo.SetToolTip(this.rbTypCheckbox, "Feld für eine Checkbox");
            this.rbTypCheckbox.UseVisualStyleBackColor = true;
            this.rbTypCheckbox.CheckedChanged += new System.EventHandler(this.HandleTypChange);
            // 
            // gpRowConfig
            // 
            this.gpRowConfig.Controls.Add(this.rbRowNew);
            this.gpRowConfig.Controls.Add(this.rbRowSameTablet);
            this.gpRowConfig.Controls.Add(this.rbRowSame);
            this.gpRowConfig.Location = new System.Drawing.Point(208, 118);
            this.gpRowConfig.Name = "gpRowConfig";
            this.gpRowConfig.Size = new System.Drawing.Size(70, 75);
            this.gpRowConfig.TabIndex = 8;
            this.gpRowConfig.TabStop = false;
            this.gpRowConfig.Visible = false;
            // 
            // rbRowNew
            // 
            this.rbRowNew.AutoSize = true;
            this.rbRowNew.Checked = true;
            this.rbRowNew.Location = new System.Drawing.Point(2, 7);
            this.rbRowNew.Name = "rbRowNew";
            this.rbRowNew.Size = new System.Drawing.Size(32, 17);
            this.rbRowNew.TabIndex = 13;
            this.rbRowNew.TabStop = true;
            this.rbRowNew.Text = "V";
            this.ttControlInfo.SetToolTip(this.rbRowNew, "Springt nach diesem Control in die nächste Zeile");
            this.rbRowNew.UseVisualStyleBackColor = true;
            this.rbRowNew.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // rbRowSameTablet
            // 
            this.rbRowSameTablet.AutoSize = true;
            this.rbRowSameTablet.Location = new System.Drawing.Point(2, 29);
            this.rbRowSameTablet.Name = "rbRowSameTablet";
            this.rbRowSameTablet.Size = new System.Drawing.Size(70, 17);
            this.rbRowSameTablet.TabIndex = 14;
            this.rbRowSameTablet.Text = "> (Tablet)";
            this.ttControlInfo.SetToolTip(this.rbRowSameTablet, "Bleibt bei einem Tablet oder Windows in der selben Zeile, bei Handys springt es nach diesem Control in die nächste Zeile");
            this.rbRowSameTablet.UseVisualStyleBackColor = true;
            this.rbRowSameTablet.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // rbRowSame
            // 
            this.rbRowSame.AutoSize = true;
            this.rbRowSame.Location = new System.Drawing.Point(2, 51);
            this.rbRowSame.Name = "rbRowSame";
            this.rbRowSame.Size = new System.Drawing.Size(31, 17);
            this.rbRowSame.TabIndex = 15;
            this.rbRowSame.Text = ">";
            this.ttControlInfo.SetToolTip(this.rbRowSame, "Bleibt nach diesem Control in der gleichen Zeile (auch beim Handy wenn möglich)");
            this.rbRowSame.UseVisualStyleBackColor = true;
            this.rbRowSame.CheckedChanged += new System.EventHandler(this.GetsEdited);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(5, 126);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            this.lblName.Visible = false;
            // 
            // FormFormularStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 498);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormFormularStructure";
            this.Text = "FormFormularManager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFormularStructure_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudFieldWidth)).EndInit();
            this.gbTyp.ResumeLayout(false);
            this.gbTyp.PerformLayout();
            this.gpRowConfig.ResumeLayout(false);
            this.gpRowConfig.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }
}
