/*
 * Wraps a WinForms ComboBox as a parser form field. The constructor builds the box from the form
 * field's width, editability and value list, fills it with DataItem entries and registers it as
 * the field's special control. Value reads and writes the selection through each DataItem's Data
 * or Text, and falls back to free text when the field is editable. Text and selection changes feed
 * the mandatory check, and DoOnChange attaches a form script to whichever of those events carries
 * the edit.
 */
using System;
using System.Windows.Forms;
using MeldaVex.DBConnection;
using PDF.Parser.Interfaces;
using WNClassLibrary;
using ScriptEngine;
using PDF.Parser.Frm.Actionitems;
using System.Collections;
using System.Linq;
using ExtendedControls;

namespace PDF.View.ParserControls
{
    public class UniBaseComboBox : UniBaseControl, IParserComboBoxControl, IParserItemContainer
    {   
        public override FieldType FieldType => FieldType.Combobox;

        private readonly ComboBox comboBox;

        protected ComboBox ComboBox => comboBox;

        public UniBaseComboBox(PDF.Parser.Frm.Formfields.ComboBoxFormField field, IFlowContainer container) : base(field, container, true)
        {
            // Editable is set before the box is created because it decides the drop-down style:
            // DropDown allows typed text, while DropDownList only allows picking an item.
            Editable = field.Editable;

            // A FieldWidth of 0 means no width was given, so the box falls back to 256 pixels.
            // Sorted stays off so the items keep the order of the field's value list.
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
            // Both text and index changes rerun the mandatory check, so typed values and picked
            // values are both counted.
            comboBox.MouseWheel += ComboboxMouseWheel;
            comboBox.TextChanged += SetMandatory;
            comboBox.SelectedIndexChanged += SetMandatory;
            comboBox.KeyDown += ComboBox_KeyDown;
            
            SetSpecialControl(comboBox);
            // The box goes on the row below the label, so the panel grows by its height.
            AdjustSubControl(comboBox, true);

            // Each value becomes a DataItem built from its key and its display value; the key is
            // reused when the display value is empty.
            if (field.Values.Items.Any())
                foreach (PropertyItem values in field.Values.Items)
                    AddItem(new DataItem(values.Key, !string.IsNullOrEmpty(values.Value) ? values.Value : values.Key));
            
            // ReadOnly is applied once the box exists and holds its items.
            ReadOnly = field.ReadOnly;
        }

        private void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete clears the selection. Value then yields null for a non-editable box, or the
            // remaining text for an editable one.
            if (e.KeyCode == Keys.Delete)
            {
                comboBox.SelectedItem = null;
            }
        }

        private void ComboboxMouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the event handled keeps the wheel from changing the selection of a closed
            // box. Once the list is dropped down, the wheel scrolls normally.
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
                // An editable box returns the selected item's Data as a string, or the typed text
                // when nothing is selected. If reading the selection throws, the text is returned
                // instead. A non-editable box returns null when nothing is selected.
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
                // A null value leaves the current selection untouched rather than clearing it.
                if (value == null)
                    return;

                bool found = false;
                // Picks the first item whose Text or Data string equals the value exactly,
                // case-sensitive. For example, value "X" selects the first item showing or holding
                // "X".
                for(int i = 0; i < comboBox.Items.Count; i++)
                {
                    if (value.ToString().Equals(((DataItem)comboBox.Items[i]).Text) ||
                        value.ToString().Equals(((DataItem)comboBox.Items[i]).Data?.ToString()))
                    {
                        comboBox.SelectedIndex = i;
                        found = true;
                        break;
                    }
                }
                // With no match, an editable box shows the value as free text with no selected
                // item. A non-editable box keeps its previous selection.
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
            get => comboBox.Items;
            set
            {
                // Replacing the list is wrapped in BeginUpdate/EndUpdate so the box repaints once.
                // Every element must be a DataItem or the cast throws; the finally block still
                // ends the update.
                comboBox.BeginUpdate();
                try
                {
                    comboBox.Items.Clear();
                    foreach (var t in value)
                    {
                        AddItem((DataItem)t);
                    }
                }
                finally
                {
                    comboBox.EndUpdate();
                    comboBox.SelectAll();
                }
            }
        }

        public object SelectedItem => comboBox.SelectedItem;

        /// <summary>
        /// Null when nothing is selected or when the selection is not a DataItem.
        /// </summary>
        public IRec SelectedRecord => (SelectedItem as DataItem)?.Rec;

        public void AddItem(DataItem item)
        {
            comboBox.Items.Add(item);
        }

        protected override void DoOnChange(ScriptExecuter se, string function)
        {
            // A non-editable box only changes through its selected index, while typing in an
            // editable box changes Text without an index change, so the script hooks the matching
            // event. Each call adds another handler, so the script runs once for every call made.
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
        /// <summary>
        /// Maps the interface's Name onto the control's Name.
        /// </summary>
        string IParserField.Name { get => Name; set => Name = value; }
    }
}
