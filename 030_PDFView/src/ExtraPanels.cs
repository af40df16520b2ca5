/*
 * Hosts the extra settings panels for each form-field type and supplies them to the main structure
 * form. The constructor files each panel in a dictionary under its type name, moves it to the
 * origin and takes it out of this form's own Controls, so GetPanel can hand it to the caller to
 * place in its own container. Nearly every input is wired to mainForm.GetsEdited, so any change
 * marks the main form as edited. The radiobutton and combobox panels keep key/label lists, and the
 * listbox panel keeps a list of columns. Text handlers enable either Add or Change, Delete removes
 * the selected entry, and MoveItem reorders entries for the arrow buttons. The textbox panel's
 * validation radio buttons show the matching sub-panel and reset the maximum length.
 */
using MHSingleton;
using PDF.Parser.Frm.Formfields;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WNClassLibrary;
namespace PDF.View
{
	public partial class ExtraPanels : Form {
		/// <summary>
		/// Maps a type name such as "Textbox" to its panel; GetPanel returns null for any name not
		/// added here.
		/// </summary>
		private readonly Dictionary<string, Panel> panels;
		private readonly FormFormularStructure mainForm;

		/// <summary>
		/// Reads through mainForm on every access, so it always returns the main form's current
		/// control rather than a copy.
		/// </summary>
		private NumericUpDown nudFieldWidth {
			get { return mainForm.NudFieldWidth; }
		}

		/// <summary>
		/// builds a copy of all hidden Extra-Panels
		/// </summary>
		public ExtraPanels(FormFormularStructure mainForm) {
			// Must run first: every panel and control used below is created here.
			InitializeComponent();
			// Any exception is logged and construction continues, so the steps after the failing
			// one stay undone.
			try {
				this.mainForm = mainForm;
				//add all extra panels to the dictionary
				panels = new Dictionary<string, Panel>();
				panels.Add("Combobox", pnlExtraCombobox);
				panels.Add("Group", pnlExtraGroup);
				panels.Add("Textbox", pnlExtraTextbox);
				panels.Add("Checkbox", pnlExtraCheckbox);
				panels.Add("Listbox", pnlExtraListbox);
				panels.Add("Tab", pnlExtraTab);
				panels.Add("Property", pnlExtraProperty);
				panels.Add("Radiobuttons", pnlExtraRadiobuttons);
				panels.Add("Properties", pnlExtraProperties);
				panels.Add("Image", pnlExtraImage);
				panels.Add("Button", pnlExtraButton);
				//placement of the controls
				pnlExtraGroup.Location = new System.Drawing.Point(0, 0);
				pnlExtraCheckbox.Location = new System.Drawing.Point(0, 0);
				pnlExtraListbox.Location = new System.Drawing.Point(0, 0);
				pnlExtraRadiobuttons.Location = new System.Drawing.Point(0, 0);
				pnlExtraProperty.Location = new System.Drawing.Point(0, 0);
				pnlExtraCombobox.Location = new System.Drawing.Point(0, 0);
                pnlExtraProperties.Location = new System.Drawing.Point(0, 0);
				pnlExtraTextbox.Location = new System.Drawing.Point(0, 0);
				pnlExtraTab.Location = new System.Drawing.Point(0, 0);
				pnlExtraImage.Location = new System.Drawing.Point(0, 0);
				pnlExtraButton.Location = new System.Drawing.Point(0, 0);
				//removing in design environment
				Controls.Remove(pnlExtraCombobox);
				Controls.Remove(pnlExtraCheckbox);
				Controls.Remove(pnlExtraListbox);
				Controls.Remove(pnlExtraRadiobuttons);
				Controls.Remove(pnlExtraProperty);
				Controls.Remove(pnlExtraProperties);
				Controls.Remove(pnlExtraTextbox);
				Controls.Remove(pnlExtraTab);
				Controls.Remove(pnlExtraImage);
				Controls.Remove(pnlExtraGroup);
				Controls.Remove(pnlExtraButton);
				//add Eventhadler for all extra controls
				cbNotCollapsed.CheckedChanged += mainForm.GetsEdited;
				cbComboEditable.CheckedChanged += mainForm.GetsEdited;
				cbSearchable.CheckedChanged += mainForm.GetsEdited;
				tbPropertyValues.TextChanged += mainForm.GetsEdited;
				cbRbMultiSelection.CheckedChanged += mainForm.GetsEdited;
				cbHorizontal.CheckedChanged += mainForm.GetsEdited;
				cbExtraCheckboxUnknown.CheckedChanged += mainForm.GetsEdited;
				// This checkbox is handled by the main form's own handler instead of GetsEdited.
				cbRBText.CheckedChanged += mainForm.cbRBText_CheckedChanged;
				tbSonstige.TextChanged += mainForm.GetsEdited;
				cbMiniGroup.CheckedChanged += mainForm.GetsEdited;
				// A mini group is always expanded: checking forces cbNotCollapsed on and locks it.
				// Unchecking only unlocks it and leaves it checked. Setting Checked here also
				// fires cbNotCollapsed's GetsEdited handler.
				cbMiniGroup.CheckedChanged += (sender, args) => {
					if (cbMiniGroup.Checked) {
						cbNotCollapsed.Checked = true;
						cbNotCollapsed.Enabled = false;
					} else {
						cbNotCollapsed.Enabled = true;
					}	
				};
				btnChangeValue.Click += BtnRbListChangeClick;
				btnAddValue.Click += BtnAddValueClick;
				lbRbValues.KeyDown += RbValuesKeyDown;
				tbExtraCheckboxFalseValue.TextChanged += mainForm.GetsEdited;
				tbExtraCheckboxTrueValue.TextChanged += mainForm.GetsEdited;
				lblChosenIcon.TextChanged += mainForm.GetsEdited;
				btnIconSearch.Click += BtnIconSearchClick;
				btnIconSearchBtn.Click += BtnIconSearchBtnClick;
				btnChangeValue1.Click += BtnCbListChangeClick;
				btnAddValue1.Click += BtnAddCbValueClick;
				btnListAdd.Click += BtnListAddClick;
				btnListChange.Click += BtnListChangeClick;
				lbListboxItems.KeyDown += LbValuesKeyDown;
				btnRbUp.Click += btnRbUp_Click;
				btnRbDown.Click += btnRbDown_Click;


				// Replaces the designer's data source with the enum values, so SelectedItem is a
				// ListItemPropertyType, which the casts in the list Add and Change handlers rely
				// on.
				cbListtype.DataSource = Enum.GetValues(typeof(ListItemPropertyType)).Cast<ListItemPropertyType>().ToList();
                InitTextValidationFieldEvents();
				
			}catch(Exception e) {
				SingletonProvider<MhErrorLogger>.Instance.Add(e, MhLogEntry.MessageStatus.Failed);
			}
		}

		/// <summary>
		/// adds item in Listbox with Tag=Key and label=Value
		/// </summary>
		private void BtnAddCbValueClick(object sender, EventArgs e) {
			try {
				mainForm.GetsEdited(sender, e);
				// Reached only with a non-blank key and no selection, because tbCbKey_TextChanged
				// enables this button only then.
				lbCbValues.Items.Add(new PropertyItem() { Key = tbCbKey.Text, Value = tbCbLabel.Text });
				// Clearing the selection first makes SelectedIndexChanged return early. Emptying
				// the key then runs tbCbKey_TextChanged, which disables both buttons until new
				// text is entered.
				lbCbValues.SelectedItem = null;
				tbCbKey.Text = "";
				tbCbLabel.Text = "";
			} catch (Exception ex) {
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
			}
		}

		private void BtnCbListChangeClick(object sender, EventArgs e) {
			try {
				mainForm.GetsEdited(sender, e);
				// With nothing selected the method returns here, but the edit flag was already
				// raised above.
				if (!(lbCbValues.SelectedItem is PropertyItem prop)) return;
				prop.Key = tbCbKey.Text;
				prop.Value = tbCbLabel.Text;
				lbCbValues.SelectedItem = null;
				tbCbKey.Text = "";
				tbCbLabel.Text = "";
				// The item object is changed in place, so the list would keep drawing its old
				// text. The non-public ListBox.RefreshItems is called through reflection to redraw
				// it.
				typeof(ListBox).InvokeMember("RefreshItems", System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.NonPublic, null, lbCbValues, new object[] { });
			} catch (Exception ex) {
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
			}
		}

		//some editing functions inside the listbox(-editing so on)
		public bool MoveItem(ListBox listbox, int direction)
        {
            // Checking selected item
            if (listbox.SelectedItem == null || listbox.SelectedIndex < 0)
                return false; // No selected item - nothing to do

            // Calculate new index using move direction
            int newIndex = listbox.SelectedIndex + direction;

            // Checking bounds of the range
            if (newIndex < 0 || newIndex >= listbox.Items.Count)
                return false; // Index out of range - nothing to do

            // Example: in a list of 3 with index 1 selected and direction -1, newIndex is 0; the
            // item is removed, inserted at 0 and reselected. With index 2 and direction +1,
            // newIndex 3 is out of range and false is returned, so callers skip GetsEdited.
            object selected = listbox.SelectedItem;

            // Removing removable element
            listbox.Items.Remove(selected);
            // Insert it in new position
            listbox.Items.Insert(newIndex, selected);
            // Restore selection
            listbox.SetSelected(newIndex, true);
            return true;
        }
		
		/// <summary>
		/// inits all events that are related to checkboxes and date/time pickers for the conditional dynamic display
		/// </summary>
        private void InitTextValidationFieldEvents()
        {
			// Shows the number settings only while checked. The max length is set to 10 on every
			// change of this button, whether it becomes checked or unchecked.
			rbValidateNumber.CheckedChanged += (sender, args) =>{
				try {
					pnlValidateNumber.Visible = rbValidateNumber.Checked;
					nudMaxLength.Value = 10;
					mainForm.GetsEdited(sender, args);
				} catch (Exception ex) {
					SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
				}
			};

			// Checking date/time clears the unit and forces the Date sub-option; if Date is
			// already checked, its handler does not fire and the picker formats stay as they are.
			rbValidateDateTime.CheckedChanged += (sender, args) => {
				try {
					pnlValidateDateTime.Visible = rbValidateDateTime.Checked;
					if (rbValidateDateTime.Checked) {
						tbUnit.Text = "";
						rbValidateDate.Checked = true;
						nudMaxLength.Value = 10;
					}
					mainForm.GetsEdited(sender, args);
				} catch (Exception ex) {
					SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
				}
			};

			rbValidateNone.CheckedChanged += (sender, args) => {
				try {
					// The row-count panel is visible only under no validation; 256 matches the
					// designer's default max length.
					pnlValidateText.Visible = rbValidateNone.Checked;
					if (rbValidateNone.Checked) {
						tbUnit.Text = "";
						nudMaxLength.Value = 256;
					}
					mainForm.GetsEdited(sender, args);
				} catch (Exception ex) {
					SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
				}
			};

			// Both pickers switch to an HH:mm spinner, and max length 5 fits that text, e.g.
			// "23:59". The max value keeps its 2200-01-01 date and gets 23:59:59, the end of that
			// day.
			rbValidateTime.CheckedChanged += (sender, args) => {
				try {
					if (rbValidateTime.Checked) {
						tbUnit.Text = "";
						dtpMinDate.Format = DateTimePickerFormat.Custom;
						dtpMinDate.CustomFormat = "HH:mm";
						dtpMinDate.ShowUpDown = true;
						dtpMaxDate.Format = DateTimePickerFormat.Custom;
						dtpMaxDate.CustomFormat = "HH:mm";
						dtpMaxDate.ShowUpDown = true;
						dtpMaxDate.Value = new DateTime(2200, 1, 1, 23, 59, 59);
						nudMaxLength.Value = 5;
					}
					mainForm.GetsEdited(sender, args);
				} catch (Exception ex) {
					SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
				}
			};

			// Restores the short-date calendar pickers. CustomFormat keeps "HH:mm" but is ignored
			// while Format is Short. A max length of 10 fits a date like 01.01.2200.
			rbValidateDate.CheckedChanged += (sender, args) => {
				try {
					if (rbValidateDate.Checked) {
						tbUnit.Text = "";
						dtpMinDate.Format = DateTimePickerFormat.Short;
						dtpMinDate.ShowUpDown = false;
						dtpMaxDate.Value = new DateTime(2200, 1, 1, 23, 59, 59);
						dtpMaxDate.Format = DateTimePickerFormat.Short;
						dtpMaxDate.ShowUpDown = false;
						nudMaxLength.Value = 10;
					}
					mainForm.GetsEdited(sender, args);
				} catch (Exception ex) {
					SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
				}
			};


			// Digits run from 0 to 5 per the designer; e.g. 2 makes the minimum and maximum boxes
			// show two decimals, as in 150.00.
			nudDigits.TextChanged += (sender, args) => {
				try {
					nudMinValue.DecimalPlaces = (int)nudDigits.Value;
					nudMaxValue.DecimalPlaces = (int)nudDigits.Value;
					mainForm.GetsEdited(sender, args);
				} catch (Exception ex) {
					SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
				}
			};

			// These inputs only need to mark the main form as edited.
			rbImagePicture.CheckedChanged += mainForm.GetsEdited;
			rbImageSignature.CheckedChanged += mainForm.GetsEdited;
			tbUnit.TextChanged += mainForm.GetsEdited;
			nudMinValue.TextChanged += mainForm.GetsEdited;
			nudMaxValue.TextChanged += mainForm.GetsEdited;
			nudMaxLength.TextChanged += mainForm.GetsEdited;
			nudRowCount.TextChanged += mainForm.GetsEdited;
			dtpMinDate.TextChanged += mainForm.GetsEdited;
			dtpMaxDate.TextChanged += mainForm.GetsEdited;
		}

		/// <summary>
		/// Both icon buttons share ImageSearch and differ only in which label receives the choice.
		/// </summary>
		public void BtnIconSearchBtnClick(object sender, EventArgs e) { ImageSearch(lblChosenIconBtn, sender, e); }

		public void BtnIconSearchClick(object sender, EventArgs e) { ImageSearch(lblChosenIcon, sender, e); }
		/// <summary>
		/// returns a specified panel
		/// </summary>
		public Panel GetPanel(string name) { return panels.TryGetValue(name, out var panel) ? panel : null; }
		/// <summary>
		/// lets the user choose an image file and shows its name in the label
		/// </summary>
		private void ImageSearch(Label lbl, object sender, EventArgs e) {
			try {
				using (OpenFileDialog openFileDialog1 = new OpenFileDialog()) {
					openFileDialog1.Filter = @"Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
					if (openFileDialog1.ShowDialog() == DialogResult.OK) {
						string filePath = openFileDialog1.FileName;
						string fileName = System.IO.Path.GetFileName(filePath);
						// The label shows just the file name, while Tag keeps the full path. For
						// lblChosenIcon this text change also fires its own GetsEdited handler.
						lbl.Text = fileName;
						lbl.Tag = filePath;
						mainForm.GetsEdited(sender, e);
					}
				}
			} catch (Exception ex) {
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
			}
		}

		/// <summary>
		/// add the value of key and label to the listbox
		/// </summary>
		private void BtnAddValueClick(object sender, EventArgs e) {
			try {
				mainForm.GetsEdited(sender, e);
				lbRbValues.Items.Add(new PropertyItem() { Key = tbRbKey.Text, Value = tbRbLabel.Text });
				lbRbValues.SelectedItem = null;
				tbRbKey.Text = "";
				tbRbLabel.Text = "";
			} catch (Exception ex) {
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
			}
		}
		
		/// <summary>
		/// delete item in listbox, that's selected
		/// </summary>
		private void RbValuesKeyDown(object sender, KeyEventArgs e) {
			try {
				// KeyValue 46 is the Delete key; the index check makes the key a no-op when
				// nothing is selected.
				if (e.KeyValue == 46 && lbRbValues.SelectedIndex >= 0) {
					lbRbValues.Items.RemoveAt(lbRbValues.SelectedIndex);
					mainForm.GetsEdited(sender, e);
				}
			} catch (Exception ex) {
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
			}
		}

		public void BtnRbListChangeClick(object sender, EventArgs e) {
			try {
				mainForm.GetsEdited(sender, e);
				// Edits the selected entry in place. The selection exists whenever this button is
				// enabled, since tbRbKey_TextChanged enables Change only with a selected item.
				if (!(lbRbValues.SelectedItem is PropertyItem prop))
					return;
				prop.Key = tbRbKey.Text;
				prop.Value = tbRbLabel.Text;
				lbRbValues.SelectedItem = null;
				tbRbKey.Text = "";
				tbRbLabel.Text = "";
				// Forces the list to redraw the changed item's text; see the matching call in
				// BtnCbListChangeClick.
				typeof(ListBox).InvokeMember("RefreshItems", System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.NonPublic, null, lbRbValues, new object[] { });
			} catch (Exception ex) {
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
			}
		}
		/// <summary>
		/// depending the state of tbkeys
		/// </summary>
		private void tbRbKey_TextChanged(object sender, EventArgs e)
		{
			// A blank or whitespace key disables both buttons. Otherwise Add is offered with no
			// selection and Change with a selection. Only the key box is wired here, so label
			// edits alone do not toggle the buttons.
			if (string.IsNullOrWhiteSpace(tbRbKey.Text)) {
				btnAddValue.Enabled = false;
				btnChangeValue.Enabled = false;
				return;
			}
			
			if(lbRbValues.SelectedItem == null) {
				btnAddValue.Enabled = true;
				btnChangeValue.Enabled = false;	
			}else {
				btnAddValue.Enabled = false;
				btnChangeValue.Enabled = true;
			}
		}

		/// <summary>
		/// fill up boxes, after item is selected in listbox
		/// </summary>
		private void lbRbValues_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lbRbValues.SelectedItem == null) {
				return;
			} else {
				// Setting the key text runs tbRbKey_TextChanged while the item is still selected,
				// which enables Change.
				tbRbKey.Text = ((PropertyItem)lbRbValues.SelectedItem).Key;
				tbRbLabel.Text = ((PropertyItem)lbRbValues.SelectedItem).Value;
			}
		}

		private void btnRbUp_Click(object sender, EventArgs e)
		{
			// The edit flag is raised only when MoveItem actually moved an entry.
			if (MoveItem(lbRbValues, -1))
				mainForm.GetsEdited(sender, e);
		}
		private void btnRbDown_Click(object sender, EventArgs e)
		{
			if (MoveItem(lbRbValues, 1))
				mainForm.GetsEdited(sender, e);
		}
		/// <summary>
		/// adds a column with title, field name and type to the listbox
		/// </summary>
		public void BtnListAddClick(object sender, EventArgs e) {
			try {
				mainForm.GetsEdited(sender, e);
				// The unboxing cast throws if no type is selected; the exception is logged and no
				// column is added.
				lbListboxItems.Items.Add(new ListItemProperty() {
					Title = tbListTitle.Text,
					PropName = tbListFieldName.Text,
					PropType = (ListItemPropertyType)cbListtype.SelectedItem
				});
				lbListboxItems.SelectedItem = null;
				tbListFieldName.Text = "";
				tbListTitle.Text = "";
				// Resets the type to the first enum value for the next entry.
				cbListtype.SelectedIndex = 0;
			} catch (Exception ex) {
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
			}
		}
		
		public void BtnListChangeClick(object sender, EventArgs e) {
			try {
				mainForm.GetsEdited(sender, e);
				// The column is found by its trimmed field name, not by the list selection; e.g. "
				// Name " matches "Name". A renamed field therefore finds no match and nothing
				// changes.
				var prop = lbListboxItems.Items.Cast<ListItemProperty>().FirstOrDefault(x => x.PropName.Trim().Equals(tbListFieldName.Text.Trim()));
				if (prop == null)
					return;
				prop.PropName = tbListFieldName.Text;
				prop.Title = tbListTitle.Text;
				prop.PropType = (ListItemPropertyType)cbListtype.SelectedItem;
				lbListboxItems.SelectedItem = null;
				tbListFieldName.Text = "";
				tbListTitle.Text = "";
				cbListtype.SelectedIndex = 0;
				// Redraws the list after the column object was changed in place.
				typeof(ListBox).InvokeMember("RefreshItems", System.Reflection.BindingFlags.Instance |
				System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.NonPublic, null, lbListboxItems, new object[] { });
			} catch (Exception ex) {
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
			}
		}

		private void LbValuesKeyDown(object sender, KeyEventArgs e)
		{
			try {
				// Delete (key code 46) removes the selected column.
				if (e.KeyValue == 46 && lbListboxItems.SelectedIndex >= 0) {
					lbListboxItems.Items.RemoveAt(lbListboxItems.SelectedIndex);
					mainForm.GetsEdited(sender, e);
				}
			} catch (Exception ex) {
				SingletonProvider<MhErrorLogger>.Instance.Add(ex, MhLogEntry.MessageStatus.Failed);
			}
		}

		private void tbListFieldName_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(tbListFieldName.Text)) {
				btnListAdd.Enabled = false;
				btnListChange.Enabled = false;
				return;
			}

			// Add is offered only for a trimmed field name not yet in the list, so Add never
			// creates two columns with the same name; an existing name offers Change instead.
			if (lbListboxItems.Items.Cast<ListItemProperty>().FirstOrDefault(x=>x.PropName.Trim().Equals(tbListFieldName.Text.Trim()))==null) {
				btnListAdd.Enabled = true;
				btnListChange.Enabled = false;
			} else {
				btnListAdd.Enabled = false;
				btnListChange.Enabled = true;
			}
		}

		private void lbListboxItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lbListboxItems.SelectedItem == null) {
				return;
			} else {
				// Setting the field name runs tbListFieldName_TextChanged, which finds this column
				// and enables Change.
				tbListFieldName.Text = ((ListItemProperty)lbListboxItems.SelectedItem).PropName;
				tbListTitle.Text = ((ListItemProperty)lbListboxItems.SelectedItem).Title;
				cbListtype.SelectedItem = ((ListItemProperty)lbListboxItems.SelectedItem).PropType;
			}
		}
		private void btnListUp_Click(object sender, EventArgs e){
			// Moves the selected column one position earlier and marks an edit only when it moved.
			if (MoveItem(lbListboxItems, -1))
				mainForm.GetsEdited(sender, e);
		}
		private void btnListDown_Click(object sender, EventArgs e){
			if (MoveItem(lbListboxItems, 1))
				mainForm.GetsEdited(sender, e);
		}

		private void button1_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// The designer wires both the key and label boxes to this handler; the choice depends only
		/// on the key text and the selection.
		/// </summary>
		private void tbCbKey_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(tbCbKey.Text)) {
				btnAddValue1.Enabled = false;
				btnChangeValue1.Enabled = false;
				return;
			}

			if (lbCbValues.SelectedItem == null) {
				btnAddValue1.Enabled = true;
				btnChangeValue1.Enabled = false;
			} else {
				btnAddValue1.Enabled = false;
				btnChangeValue1.Enabled = true;
			}
		}

		private void lbCbValues_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lbCbValues.SelectedItem == null) {
				return;
			}
			else {
				// Setting the key text re-runs tbCbKey_TextChanged with the item selected, so
				// Change becomes enabled.
				tbCbKey.Text = ((PropertyItem)lbCbValues.SelectedItem).Key;
				tbCbLabel.Text = ((PropertyItem)lbCbValues.SelectedItem).Value;
			}
		}
	}
}
