/*
 * Shows a record list in a grid below a row of add, edit, delete and action buttons, and runs form
 * scripts when those buttons, check-box cells or extern calls fire. DoOn maps each injection type
 * to a handler that stores the script name and wires the matching button or grid event; an empty
 * name hides the button instead. SetDataSource wraps the records in an EditList whose change
 * events are forwarded to OnDataChange and rebind the grid through DoOnRefresh. The buttons are
 * built in the constructor, so they exist before any DoOn call wires them. isInInit is shared by
 * the per-record init script and the mandatory check, so neither runs while the other does.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using PDF.View.Properties;
using ScriptEngine;
using WNClassLibrary;
using MeldaVex.DBConnection;
using MeldaVex.PlattformExtensions;
 
namespace PDF.View.ParserControls
{
    public class UniListBox : UniBaseControl, IParserListBoxControl
    {
        #region Attributes

        /// <summary>
        /// Grid bound to Items; every script handler reads the selected record from its CurrentRow,
        /// and subclasses can reach it directly.
        /// </summary>
        protected readonly DataGridView Dg;

        public override FieldType FieldType => FieldType.Listbox;
        /// <summary>
        /// Created in GetListButtons; each stays visible unless its DoOn call gets an empty script
        /// name.
        /// </summary>
        private Button btnAdd;
        private Button btnEdit;
        private Button btnDelete;
        private Button btnAction;

        /// <summary>
        /// Script names stored by the DoOn handlers and read by the Execute methods when a click,
        /// cell change or extern call fires, so a later DoOn call for the same type replaces the
        /// name every registered handler uses.
        /// </summary>
        private string addFunction;
        private string editFunction;
        private string deleteFunction;
        private string actionFunction;
        private string checkFunction;
        private string uncheckFunction;
        private string check2Function;
        private string uncheck2Function;
        private string initFunction;
        private string checkMandatoryFunction;

        /// <summary>
        /// Set once the grid's check-box events are wired, so further DoOnCheck calls only store
        /// their script name.
        /// </summary>
        private bool checkAssigned;
        /// <summary>
        /// Re-entry guard shared by ExecuteInit and ExecuteCheckMandatory.
        /// </summary>
        private bool isInInit;

        #endregion

        #region Constructors

        public UniListBox(ListBoxFormField field, IFlowContainer container) : base(field, container)
        {
            // Buttons come first, followed by a break, so the grid sits on its own line below
            // them.
            AdjustSubControl(GetListButtons(), false);
            MakeBreak();

            // The width falls back to FormFormular.MaxControlWidth when FieldWidth is 0.
            Dg = new DataGridView
            {
                AutoSize = false,
                Padding = new Padding(0),
                Margin = new Padding(0),
                Dock = DockStyle.None,
                Height = 230,
                Width = FieldWidth == 0 ? FormFormular.MaxControlWidth : FieldWidth,
            };
            SetSpecialControl(Dg);
            Editable = false;

            // Columns are built from the field definition before any data is bound, and column
            // generation is switched off there, so only these columns appear.
            DefineGridColumns(field.ListFields);
            // Committing on every dirty change makes CellValueChanged fire at once, which
            // ExecuteCheck relies on for check boxes. A commit ends text editing, so for text
            // cells editing is restarted with the caret at the end, letting typing continue.
            Dg.CurrentCellDirtyStateChanged += (sender, args) =>
            {            Dg.CommitEdit(DataGridViewDataErrorContexts.Commit);
           if (Dg.CurrentCell == null) return;
           if (Dg.CurrentCell.EditType != typeof(DataGridViewTextBoxEditingControl)) return;
           Dg.BeginEdit(false);
           var tb = (TextBox)Dg.EditingControl;
           tb.SelectionStart = tb.Text.Length;
            };

            Dg.CellFormatting += (sender, args) => sender.ExtractDataPropertyName(args);
            ReadOnly = field.ReadOnly;
            AdjustSubControl(Dg, true);
        }

        #endregion

        #region Implementation of IParserListBoxControl
        public override object Value
        {
            // Null until SetDataSource has run; the setter passes anything that is not an
            // IRecordList on as null.
            get => items?.Source;
            set => SetDataSource(value as IRecordList);
        }

        public bool Editable { get; set; }
        public event DataChangeEventHandler OnDataChange;

        /// <summary>
        /// Clearing DataSource first forces the grid to rebind even when the same list is set
        /// again, and an empty list leaves the grid unbound. The mandatory state is recomputed
        /// afterwards so it reflects the new rows.
        /// </summary>
        protected void DoOnRefresh()
        {
            Dg.DataSource =null; 
            if (Items?.Count > 0) Dg.DataSource = Items;

            ExecuteLoad();
            MandatoryListener?.RefreshMandatory(RequiresValue);
            ChangeMandatoryColor();
        }

        public override void DoOn(INJECTIONTYPE itype, ScriptExecuter se, IScriptData data, string function)
        {
            // The base handles the shared injection types first; the switch adds the list-specific
            // ones, and CHECK2 and UNCHECK2 reuse DoOnCheck with a flag that selects the second
            // check-box script pair.
            base.DoOn(itype, se, data, function);

            switch (itype)
            {
                case INJECTIONTYPE.DO_INIT:
                    DoOnInit(se, data, function);
                    break;
                case INJECTIONTYPE.DO_ADD:
                    DoOnAdd(se, data, function);
                    break;
                case INJECTIONTYPE.DO_EDIT:
                    DoOnEdit(se, data, function);
                    break;
                case INJECTIONTYPE.DO_DELETE:
                    DoOnDelete(se, data, function);
                    break;
                case INJECTIONTYPE.DO_ACTION:
                    DoOnAction(se, data, function);
                    break;
                case INJECTIONTYPE.DO_CHECK:
                case INJECTIONTYPE.DO_CHECK2:
                    DoOnCheck(se, data, function, true, itype == INJECTIONTYPE.DO_CHECK2);
                    break;
                case INJECTIONTYPE.DO_UNCHECK:
                case INJECTIONTYPE.DO_UNCHECK2:
                    DoOnCheck(se, data, function, false, itype == INJECTIONTYPE.DO_UNCHECK2);
                    break;
                case INJECTIONTYPE.DO_MANDATORYCHECK:
                    DoOnCheckMandatory(se, data, function);
                    break;
            }
        }

        /// <summary>
        /// Each call builds a new EditList and subscribes to it, binds it, runs the init script
        /// once per record, and only then applies grid settings such as fill sizing and no
        /// user-added rows.
        /// </summary>
        public virtual void SetDataSource(IRecordList dataSource)
        {
            items = new EditList(dataSource);
            items.OnDataChange += ItemsOnDataChange;
            DoOnRefresh();

            if (!string.IsNullOrEmpty(initFunction)) ExecuteInit();
            InitDg();
        }

        /// <summary>
        /// Rebinds and reruns the init script on the current list without replacing it or
        /// reapplying grid settings.
        /// </summary>
        public void RecalcDataSource()
        {
            DoOnRefresh();
            if (!string.IsNullOrEmpty(initFunction)) ExecuteInit();
        }

        protected override void DoOnChange(ScriptExecuter se, string function)
        {
            // Each call adds another handler; the script receives the Parameter carried by the
            // change event.
            OnDataChange += (sender, e) => ControlFunctionHandler.ExecuteScriptFunction(se, function, e.Parameter, INJECTIONTYPE.DO_CHANGE);
        }

        protected void DoOnAdd(ScriptExecuter se, IScriptData data, string function)
        {
            if (string.IsNullOrEmpty(function))
            {
                btnAdd.Visible = false;
                return;
            }

            // Button clicks pass no parameters; only an extern ADD call supplies a list.
            addFunction = function;
            btnAdd.Click += (e, g) => ExecuteAdd(se, data, null);
        }

        private bool isInAdd;
        private void ExecuteAdd(ScriptExecuter se, IScriptData data, IList<string> param)
        {
            // The flag blocks re-entry while the add script runs, for example when the script
            // fires ADD again through an extern call. The finally block clears it even if the
            // script throws. A list that never got data has nothing to add to.
            if (isInAdd || items == null) return;
            try
            {
                isInAdd = true;
                // The record is inserted before the script runs, and the script finds the whole
                // list in ExchangeObject.
                items.Insert(param);
                data.ExchangeObject = items;
                ControlFunctionHandler.ExecuteScriptFunction(se, addFunction, param, INJECTIONTYPE.DO_ADD);
            }
            finally
            {
                isInAdd = false;
            }
        }

        /// <summary>
        /// Stores the script and runs it at once for every record already present; SetDataSource
        /// and RecalcDataSource rerun it later for new data.
        /// </summary>
        private void DoOnInit(ScriptExecuter se, IScriptData data, string function)
        {
            if (string.IsNullOrEmpty(function)) return;
            initFunction = function;
            ExecuteInit();
        }

        protected void DoOnEdit(ScriptExecuter se, IScriptData data, string function)
        {
            if (string.IsNullOrEmpty(function))
            {
                btnEdit.Visible = false;
                return;
            }

            editFunction = function;
            btnEdit.Click += (e, g) => ExecuteEdit(se, data);
        }

        private bool isInEdit;
        private void ExecuteEdit(ScriptExecuter se, IScriptData data, IList<string> param = null)
        {
            if (isInEdit || items == null) return;
            try
            {
                isInEdit = true;
                // With no current row, sel is null and is still handed to Edit and to the script.
                var sel = Dg.CurrentRow?.DataBoundItem as IRecBase;
                items.Edit(sel);
                data.ExchangeObject = items;
                ControlFunctionHandler.ExecuteScriptFunction(se, editFunction, sel, INJECTIONTYPE.DO_EDIT);
            }
            finally
            {
                isInEdit = false;
            }
        }

        protected void DoOnDelete(ScriptExecuter se, IScriptData data, string function)
        {
            if (string.IsNullOrEmpty(function))
            {
                btnDelete.Visible = false;
                return;
            }

            deleteFunction = function;
            btnDelete.Click += (e, g) => ExecuteDelete(se, data);
        }

        private bool isInDelete;
        private void ExecuteDelete(ScriptExecuter se, IScriptData data, IList<string> param = null)
        {
            if (isInDelete || items == null) return;
            try
            {
                isInDelete = true;
                IRecBase rec = null;
                // Without a parameter the current grid row is deleted. An extern call can name the
                // record as field=value: "ID=5" splits into ID and 5, and LocateStr looks up the
                // record whose ID field is 5. A parameter without '=' deletes nothing.
                if (param == null || param.Count == 0)
                {
                    rec = Dg.CurrentRow?.DataBoundItem as IRecBase;
                    items.Delete(rec);
                }
                else
                {
                    var sel = param[0].Split('=');
                    if (sel.Length > 1)
                    {
                        rec = items.Source.LocateStr(sel[0], sel[1]);
                        items.Delete(rec);
                    }
                }

                // The delete script runs even when no record was found, and then receives null.
                data.ExchangeObject = items;
                ControlFunctionHandler.ExecuteScriptFunction(se, deleteFunction, rec, INJECTIONTYPE.DO_DELETE);
            }
            finally
            {
                isInDelete = false;
            }
        }

        protected void DoOnAction(ScriptExecuter se, IScriptData data, string function)
        {
            if (string.IsNullOrEmpty(function))
            {
                btnAction.Visible = false;
                return;
            }

            actionFunction = function;
            btnAction.Click += (e, g) => ExecuteAction(se, data);
        }

        /// <summary>
        /// Unlike add, edit and delete, this has no re-entry guard and runs even before any data is
        /// set.
        /// </summary>
        private void ExecuteAction(ScriptExecuter se, IScriptData data)
        {
            data.ExchangeObject = items;
            ControlFunctionHandler.ExecuteScriptFunction(se, actionFunction, Dg.CurrentRow?.DataBoundItem as IRecBase, INJECTIONTYPE.DO_ACTION);
        }

        /// <summary>
        /// Uses the executer and script data held by the base control rather than those passed to
        /// DoOn, and sets ExchangeObject to each record before running the init script on it.
        /// </summary>
        private void ExecuteInit()
        {
            if (isInInit) return;
            try
            {
                if (Items == null) return;
                if (CurrentScriptData == null) return;
                // Set only after the null checks, so an early return leaves the guard unchanged.
                isInInit = true;
                foreach (var item in Items)
                {
                    CurrentScriptData.ExchangeObject = item;
                    CurrentScriptExecuter.Execute(initFunction, item as IRecBase);
                }
            }
            finally
            {
                isInInit = false;
            }
        }

        protected void DoOnCheck(ScriptExecuter se, IScriptData data, string function, bool check, bool isCb2)
        {
            if (string.IsNullOrEmpty(function))
            {
                return;
            }

            // Four slots: check and uncheck for CHECK columns, and a second pair for CHECK2
            // columns.
            if (isCb2) {if (check) check2Function = function; else uncheck2Function = function; }
            else {if (check) checkFunction = function; else uncheckFunction = function; }

            // Grid events are wired only on the first call, so the executer and data captured here
            // serve all four scripts.
            if (!checkAssigned)
            {
                checkAssigned = true;
                Dg.CellContentClick+= (o, args) =>
                              {
                                  // Clicking a check box only changes the edited value; committing
                                  // makes CellValueChanged fire straight away.
                                  Dg.CommitEdit(DataGridViewDataErrorContexts.Commit);
                              };
                Dg.CellValueChanged += (o, args) => ExecuteCheck(args,se,data);
            }
        }

        private bool isInCheck;
        /// <summary>
        /// Guarded so a script that changes cell values does not re-enter; the finally block
        /// repaints the row and refreshes the mandatory state even when the cell is not a check
        /// box.
        /// </summary>
        private void ExecuteCheck(DataGridViewCellEventArgs e, ScriptExecuter se, IScriptData data)
        {
            if(isInCheck) return;
            try
            {
                    isInCheck = true;
                if (!(Dg.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewCheckBoxCell)) return;
                // The column Tag holds the ListItemProperty set in DefineGridColumns; a CHECK2
                // column selects the second script pair.
                var col = Dg.Columns[e.ColumnIndex].Tag as ListItemProperty;
                var isCb2 = col?.PropType == ListItemPropertyType.CHECK2;
                // The record comes from the current row, not from e.RowIndex.
                var sel = Dg.CurrentRow?.DataBoundItem as IRecBase;
                data.ExchangeObject = sel;
                // Both the stored value and the edited formatted value are compared as text,
                // ignoring case: either reading "True" runs the check script, otherwise either
                // reading "False" runs the uncheck script, and when neither matches no script
                // runs.
                if (("True".Equals(((DataGridViewCheckBoxCell) Dg.Rows[e.RowIndex].Cells[e.ColumnIndex]).Value + ""  , StringComparison.OrdinalIgnoreCase))
                ||  (((DataGridViewCheckBoxCell) Dg.Rows[e.RowIndex].Cells[e.ColumnIndex]).GetEditedFormattedValue(e.RowIndex , DataGridViewDataErrorContexts.Commit) + ""). Equals("True" , StringComparison.OrdinalIgnoreCase))
                    ControlFunctionHandler.ExecuteScriptFunction(se, isCb2 ? check2Function : checkFunction, sel, 
                    isCb2 ? INJECTIONTYPE.DO_CHECK2 : INJECTIONTYPE.DO_CHECK);
                else if ("False".Equals(((DataGridViewCheckBoxCell)Dg.Rows[e.RowIndex].Cells[e.ColumnIndex]).Value + "", StringComparison.OrdinalIgnoreCase)
                     || (((DataGridViewCheckBoxCell)Dg.Rows[e.RowIndex].Cells[e.ColumnIndex]).GetEditedFormattedValue(e.RowIndex, DataGridViewDataErrorContexts.Commit) + "").Equals("False", StringComparison.OrdinalIgnoreCase) )
                    ControlFunctionHandler.ExecuteScriptFunction(se, isCb2 ? uncheck2Function : uncheckFunction, sel,
                        isCb2 ? INJECTIONTYPE.DO_UNCHECK2 : INJECTIONTYPE.DO_UNCHECK);

            }
            finally
            {
                isInCheck = false;
                Dg.InvalidateRow(e.RowIndex);
                MandatoryListener?.RefreshMandatory(RequiresValue);
                ChangeMandatoryColor();
            }
        }

        private void DoOnCheckMandatory(ScriptExecuter se, IScriptData data, string function)
        {
            if (string.IsNullOrEmpty(function))                return;
            checkMandatoryFunction = function;
            // Refreshing right away recomputes the mandatory state with the new script.
            DoOnRefresh();
        }

        protected override void DoOnExtern(ScriptExecuter se, IScriptData data, string function)
        {
            // Each extern call is a parameter list whose first entry is a keyword, matched
            // ignoring case; list holds the remaining entries as strings. For example ["DELETE",
            // "ID=5"] calls ExecuteDelete with ["ID=5"].
            OnExternCall += parameter =>
            {
                var list = new List<string>();
                foreach (var p in parameter.Skip(1)) list.Add(p + "");
                // EXECUTE needs a second entry, which names the script to run.
                if (parameter.Count >= 2)
                    if ("EXECUTE".Equals("" + parameter[0], StringComparison.InvariantCultureIgnoreCase))
                    {
                        se.Execute("" + parameter[1], this);
                        return;
                    }

                if (parameter.Count >= 1)
                    if ("ADD".Equals("" + parameter[0], StringComparison.InvariantCultureIgnoreCase))
                    {
                        ExecuteAdd(se, data, list);
                        return;
                    }

                if (parameter.Count >= 1)
                    if ("DELETE".Equals("" + parameter[0], StringComparison.InvariantCultureIgnoreCase))
                    {
                        ExecuteDelete(se, data, list);
                        return;
                    }

                if (parameter.Count >= 1)
                    if ("EDIT".Equals("" + parameter[0], StringComparison.InvariantCultureIgnoreCase))
                    {
                        ExecuteEdit(se, data, list);
                        return;
                    }

                if (parameter.Count >= 1)
                    if ("ACTION".Equals("" + parameter[0], StringComparison.InvariantCultureIgnoreCase))
                    {
                        ExecuteAction(se, data);
                        return;
                    }

                if (parameter.Count >= 1)
                    if ("CHECK".Equals("" + parameter[0], StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Extern CHECK, UNCHECK, CHECK2 and UNCHECK2 calls run their script with
                        // no record.
                        ControlFunctionHandler.ExecuteScriptFunction(se, checkFunction, null,
                            INJECTIONTYPE.DO_CHECK);
                        return;
                    }

                if (parameter.Count >= 1)
                    if ("UNCHECK".Equals("" + parameter[0], StringComparison.InvariantCultureIgnoreCase))
                    {
                        ControlFunctionHandler.ExecuteScriptFunction(se, uncheckFunction, null,
                            INJECTIONTYPE.DO_UNCHECK);
                        return;
                    }

                if (parameter.Count >= 1)
                    if ("CHECK2".Equals("" + parameter[0], StringComparison.InvariantCultureIgnoreCase))
                    {
                        ControlFunctionHandler.ExecuteScriptFunction(se, check2Function, null,
                            INJECTIONTYPE.DO_CHECK2);
                        return;
                    }

                if (parameter.Count >= 1)
                    if ("UNCHECK2".Equals("" + parameter[0], StringComparison.InvariantCultureIgnoreCase))
                    {
                        ControlFunctionHandler.ExecuteScriptFunction(se, uncheck2Function, null,
                            INJECTIONTYPE.DO_UNCHECK2);
                        return;
                    }

                if (parameter.Count >= 1)
                    if ("LOAD".Equals("" + parameter[0], StringComparison.InvariantCultureIgnoreCase))
                    {
                        ExecuteLoad();
                        return;
                    }

                // An empty list or an unknown keyword falls back to the extern script given to
                // DoOnExtern.
                se.Execute(function, this);
            };
        }

        /// <summary>
        /// Four auto-sized columns in one row hold add, edit, delete and action, in that order.
        /// </summary>
        protected Control GetListButtons()
        {
            var panel = new TableLayoutPanel
            {
                AutoSize = true,
                ColumnCount = 4,
                RowCount = 1
            };
            panel.RowStyles.Add(new RowStyle() {SizeType = SizeType.AutoSize});
            panel.ColumnStyles.Add(new ColumnStyle() {SizeType = SizeType.AutoSize});
            panel.ColumnStyles.Add(new ColumnStyle() {SizeType = SizeType.AutoSize});
            panel.ColumnStyles.Add(new ColumnStyle() {SizeType = SizeType.AutoSize});
            panel.ColumnStyles.Add(new ColumnStyle() {SizeType = SizeType.AutoSize});

            btnAdd = CreateStandardButton(Resources.Plus);
            panel.Controls.Add(btnAdd,0,0);

            btnEdit = CreateStandardButton(Resources.Edit);
            panel.Controls.Add(btnEdit, 1, 0);

            btnDelete = CreateStandardButton(Resources.Minus);
            panel.Controls.Add(btnDelete, 2, 0);

            btnAction = CreateStandardButton(Resources.ListAction);
            panel.Controls.Add(btnAction, 3, 0);
            return panel;
        }

        /// <summary>
        /// Scales the icon to 16 by 16 pixels inside a 24 by 24 button.
        /// </summary>
        private Button CreateStandardButton(Bitmap icon)
        {
            var button = new Button
            {
                Image = new Bitmap(icon, 16, 16),
                AutoSize = false,
                Width = 24,
                Height = 24
            };
            return button;
        }
        #endregion

        /// <summary>
        /// A mandatory script, when set, replaces the entry-count check.
        /// </summary>
        public override bool HasValue  
        {
            get
                    {
                        if (!string.IsNullOrEmpty(checkMandatoryFunction)) return ExecuteCheckMandatory();
                        // Without a script, the list has a value when it holds an entry.
                        return items?.Src != null && items.Src.Count > 0;
                    }
        }

        /// <summary>
        /// Runs the mandatory script once per record and returns false at the first whose result
        /// dictionary holds RESULT as boolean false; a missing or non-bool RESULT counts as
        /// passing, and an unset list, missing script data or a call during init returns true, as
        /// does an empty list.
        /// </summary>
        private bool ExecuteCheckMandatory()
        {
            if (isInInit) return true;
            try
            {
                if (Items == null) return true;
                if (CurrentScriptData == null) return true;
                // Sharing isInInit with ExecuteInit means a mandatory check during init returns
                // true and neither script runs inside the other.
                isInInit = true;
                foreach (var item in Items)
                {
                    CurrentScriptData.ExchangeObject = item;
                    var xecResult = (Dictionary<string, object>)CurrentScriptExecuter.Execute(checkMandatoryFunction, item as IRecBase);
                    if (xecResult.TryGetValue("RESULT", out var o) && o is bool && ! (bool) o)
                        return false;
                }
            }
            finally
            {
                isInInit = false;
            }

            return true;
        }

        #region Privates
        /// <summary>
        /// CHECK and CHECK2 properties get check-box columns and all others text columns; each
        /// column keeps its property in Tag for ExecuteCheck.
        /// </summary>
        private void DefineGridColumns(List<ListItemProperty> listFields)
        {
            foreach (var field in listFields)
            {
                if (field.PropType == ListItemPropertyType.CHECK2 || field.PropType == ListItemPropertyType.CHECK)
                {
                    var column = new DataGridViewCheckBoxColumn();
                    column.DataPropertyName = field.PropName;
                    column.HeaderText = field.Title;
                    column.Visible = true;
                    column.Tag = field;
                    Dg.Columns.Add(column);
                }
                else
                {
                    var column = new DataGridViewTextBoxColumn();
                    column.DataPropertyName = field.PropName;
                    column.HeaderText = field.Title;
                    column.Visible = true;
                    column.Tag = field;
                    Dg.Columns.Add(column);
                }
            }

            // Turning generation off keeps binding from adding columns for other properties of the
            // records.
            Dg.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Called by SetDataSource after binding; fills the width with columns, lets users resize
        /// and reorder them, hides the new-row line and unfreezes every row and column.
        /// </summary>
        private void InitDg()
        {
            Dg.ScrollBars = ScrollBars.Vertical;
            Dg.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Dg.AutoResizeColumns();
            Dg.AllowUserToResizeColumns = true;
            Dg.AllowUserToOrderColumns = true;
            Dg.AllowUserToAddRows = false;
            Dg.AutoScrollOffset = new Point(0, 0);

            foreach (DataGridViewRow row in Dg.Rows)
                row.Frozen = false;
            foreach (DataGridViewColumn col in Dg.Columns)
                col.Frozen = false;
        }

        private EditList items;
        /// <summary>
        /// Forwards the list's change to OnDataChange subscribers, then rebinds the grid and reruns
        /// the load and mandatory refresh.
        /// </summary>
        private void ItemsOnDataChange(object sender, DataChangeEventArgs e)
        {
            InvokeDataChange(e);
            DoOnRefresh();
        }

        private void InvokeDataChange(DataChangeEventArgs e)
        {
            OnDataChange?.Invoke(this, e);
        }

        public IList Items
        {
            get => items?.Source;
            set => SetDataSource(value as IRecordList);
        }

        /// <summary>
        /// Null when no row is current.
        /// </summary>
        public object SelectedItem => Dg.CurrentRow?.DataBoundItem;

        public int SelectedIndex
        {
            // -1 when there is no current row or no grid.
            get => Dg?.CurrentRow?.Index ?? -1;
            set
            {
                // Out-of-range values are ignored. The row is only marked selected, which does not
                // move CurrentRow, so the getter can still return another index.
                if (value < Dg.RowCount && value >= 0) Dg.Rows[value].Selected = true;
            }
        }

        /// <summary>
        /// Null unless the bound item is a DataItem.
        /// </summary>
        public IRec SelectedRecord => (SelectedItem as DataItem)?.Rec;

        #endregion

        /// <summary>
        /// Maps the interface name onto the control's Name.
        /// </summary>
        string IParserField.Name
        {
            get => Name;
            set => Name = value;
        }
    }
}
