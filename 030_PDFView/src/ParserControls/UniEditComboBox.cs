/*
 * A combo box field whose items can come from a record list. SetDataSource wraps the list in an
 * EditList and binds it as the box's DataSource. Whenever the EditList reports a data change, the
 * box rebinds and re-raises that change through OnDataChange. Building the box, the value lookup,
 * the mandatory hooks and the script hook work as in the plain combo box, but here the box sits on
 * the same row as the label. Items is null until a data source has been set.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ExtendedControls;
using PDF.Parser.Interfaces;
using WNClassLibrary;
using MeldaVex.DBConnection;
using PDF.Parser.Actions;
using PDF.Parser.Rtf;
using System.Linq;
using System.Collections.Generic;
using ScriptEngine;

namespace PDF.View.ParserControls
{
    public class UniEditComboBox : UniBaseControl, IParserComboBoxControl
    {
        /// <summary>
        /// Wraps the current data source and is replaced on every SetDataSource call.
        /// </summary>
        private EditList items;
        private readonly ComboBox comboBox;

        public override FieldType FieldType => FieldType.Combobox;

        public UniEditComboBox(PDF.Parser.Frm.Formfields.ComboBoxFormField field, IFlowContainer container) : base(field, container, true)
        {
            // Editability chooses DropDown (free text) or DropDownList before the box is built.
            Editable = field.Editable;

            comboBox = new ComboBox
            {
                AutoSize = false,
                Padding = new Padding(0),
                Margin = new Padding(0),
                Height = 0,
                Width = FieldWidth == 0 ? 256 : FieldWidth,
                Sorted = false,
                DropDownStyle = Editable ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList,
            };
            comboBox.MouseWheel += ComboboxMouseWheel;
            comboBox.TextChanged += SetMandatory;
            comboBox.SelectedIndexChanged += SetMandatory;
            comboBox.KeyDown += ComboBox_KeyDown;
            
            SetSpecialControl(comboBox);
            // false keeps the box on the label's row instead of below it.
            AdjustSubControl(comboBox, false);

            // Values from the form field go straight into the box's own item list, with the key
            // shown when a value has no display text.
            if (field.Values.Items.Any())
                foreach (PropertyItem values in field.Values.Items)
                    AddItem(new DataItem(values.Key, !string.IsNullOrEmpty(values.Value) ? values.Value : values.Key));
            
            ReadOnly = field.ReadOnly;
        }

        /// <summary>
        /// Raised after the bound list reports a change, before the box is rebound.
        /// </summary>
        public event DataChangeEventHandler OnDataChange;

        private void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                comboBox.SelectedItem = null;
            }
        }

        private void ComboboxMouseWheel(object sender, MouseEventArgs e)
        {
            // Stops the wheel from stepping through items while the list is closed.
            if (!comboBox.DroppedDown)
                ((HandledMouseEventArgs) e).Handled = true;
        }

        public override string VisibleText => comboBox?.Text;

        public void ClearItems()
        {
            Items.Clear();
        }

        public override object Value
        {
            get
            {
                // An editable box returns the selected item's Data string, or else the typed text,
                // which is also returned when reading the selection throws. A non-editable box
                // returns null when nothing is selected.
                if (Editable)
                {
                    try
                    {
                        return ((DataItem)comboBox.SelectedItem)?.Data?.ToString() ?? comboBox?.Text;
                    }
                    catch (Exception)
                    {
                        return comboBox?.Text;
                    }
                }
                return ((DataItem)comboBox.SelectedItem)?.Data?.ToString();
            }
            set
            {
                if (value == null)
                    return;
                // Selects the first item whose Text or Data string matches exactly. With no match,
                // only an editable box takes the value as text; a non-editable one keeps its
                // selection.
                bool found = false;
                for (int i = 0; i < comboBox.Items.Count; i++)
                {
                    if (value.ToString().Equals(((DataItem)comboBox.Items[i]).Text) ||
                        value.ToString().Equals(((DataItem)comboBox.Items[i]).Data?.ToString()))
                    {
                        comboBox.SelectedIndex = i;
                        found = true;
                        break;
                    }
                }
                if (!found && Editable)
                {
                    comboBox.SelectedItem = null;
                    comboBox.Text = value.ToString();
                }
            }
        }

        public bool Editable { get; set; }

        public int SelectedIndex
        {
            get => comboBox.SelectedIndex;
            set => comboBox.SelectedIndex = value;
        }

        public IList Items
        {
            // Reads the EditList's Source. The setter accepts only an IRecordList, since any other
            // list becomes null through the as cast.
            get => items?.Source;
            set => SetDataSource(value as IRecordList);
        }

        public object SelectedItem => comboBox.SelectedItem;

        public IRec SelectedRecord => (SelectedItem as DataItem)?.Rec;

        public void AddItem(DataItem item)
        {
            comboBox.Items.Add(item);
        }

        protected override void DoOnChange(ScriptExecuter se, string function)
        {
            // Non-editable boxes change only through the index and editable ones through their
            // text, so the script follows that event. Each call adds one more handler.
            if (!Editable)
            {
                comboBox.SelectedIndexChanged += (e, c) =>
                {
                    ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_CHANGE);
                };
            }
            else
            {
                comboBox.TextChanged += (e, c) =>
                {
                    ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.DO_CHANGE);
                };
            }
        }

        public virtual void SetDataSource(IRecordList dataSource)
        {
            // A new EditList is created each time, and its change event is subscribed before the
            // box is bound.
            items = new EditList(dataSource);
            items.OnDataChange += ItemsOnDataChange;
            DoOnRefresh();
        }

        private void ItemsOnDataChange(object sender, DataChangeEventArgs e)
        {
            InvokeDataChange(e);
            DoOnRefresh();
        }

        private void DoOnRefresh()
        {
            // Clearing DataSource first forces the box to rebind even when the same list instance
            // is set again. An empty list leaves the box unbound.
            comboBox.DataSource = null;
            if (Items.Count > 0)
                comboBox.DataSource = Items;
        }

        private void InvokeDataChange(DataChangeEventArgs e)
        {
            // Copies the delegate so that a handler removed in between cannot make it null before
            // Invoke.
            var handler = OnDataChange;
            handler?.Invoke(this, e);
        }
        string IParserField.Name { get => Name; set => Name = value; }
    }
}
