namespace PDF.View
{
	partial class ExtraPanels
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlExtraCheckbox = new System.Windows.Forms.Panel();
			this.cbExtraCheckboxUnknown = new System.Windows.Forms.CheckBox();
			this.tbExtraCheckboxFalseValue = new System.Windows.Forms.TextBox();
			this.lblExtraCheckboxFalseValue = new System.Windows.Forms.Label();
			this.tbExtraCheckboxTrueValue = new System.Windows.Forms.TextBox();
			this.lblExtraCheckboxTrueValue = new System.Windows.Forms.Label();
			this.pnlExtraRadiobuttons = new System.Windows.Forms.Panel();
			this.cbHorizontal = new System.Windows.Forms.CheckBox();
			this.cbRbMultiSelection = new System.Windows.Forms.CheckBox();
			this.btnRbDown = new System.Windows.Forms.Button();
			this.btnRbUp = new System.Windows.Forms.Button();
			this.tbSonstige = new System.Windows.Forms.TextBox();
			this.cbRBText = new System.Windows.Forms.CheckBox();
			this.btnChangeValue = new System.Windows.Forms.Button();
			this.btnAddValue = new System.Windows.Forms.Button();
			this.tbRbLabel = new System.Windows.Forms.TextBox();
			this.lblRbLabel = new System.Windows.Forms.Label();
			this.tbRbKey = new System.Windows.Forms.TextBox();
			this.lblRbKey = new System.Windows.Forms.Label();
			this.lbRbValues = new System.Windows.Forms.ListBox();
			this.pnlExtraProperties = new System.Windows.Forms.Panel();
			this.lblProperties = new System.Windows.Forms.Label();
			this.pnlExtraProperty = new System.Windows.Forms.Panel();
			this.tbPropertyValues = new System.Windows.Forms.TextBox();
			this.lblValues = new System.Windows.Forms.Label();
			this.pnlExtraCombobox = new System.Windows.Forms.Panel();
			this.cbSearchable = new System.Windows.Forms.CheckBox();
			this.btnChangeValue1 = new System.Windows.Forms.Button();
			this.btnAddValue1 = new System.Windows.Forms.Button();
			this.tbCbLabel = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbCbKey = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lbCbValues = new System.Windows.Forms.ListBox();
			this.cbComboEditable = new System.Windows.Forms.CheckBox();
			this.pnlExtraTextbox = new System.Windows.Forms.Panel();
			this.pnlValidateText = new System.Windows.Forms.Panel();
			this.nudRowCount = new System.Windows.Forms.NumericUpDown();
			this.lblRowCount = new System.Windows.Forms.Label();
			this.nudMaxLength = new System.Windows.Forms.NumericUpDown();
			this.lblMaxLength = new System.Windows.Forms.Label();
			this.pnlValidateNumber = new System.Windows.Forms.Panel();
			this.lblUnit = new System.Windows.Forms.Label();
			this.tbUnit = new System.Windows.Forms.TextBox();
			this.lblMaximum = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblDigits = new System.Windows.Forms.Label();
			this.nudMaxValue = new System.Windows.Forms.NumericUpDown();
			this.nudMinValue = new System.Windows.Forms.NumericUpDown();
			this.nudDigits = new System.Windows.Forms.NumericUpDown();
			this.pnlValidateDateTime = new System.Windows.Forms.Panel();
			this.rbValidateDate = new System.Windows.Forms.RadioButton();
			this.rbValidateTime = new System.Windows.Forms.RadioButton();
			this.lblMaxDate = new System.Windows.Forms.Label();
			this.lblMinDate = new System.Windows.Forms.Label();
			this.dtpMaxDate = new System.Windows.Forms.DateTimePicker();
			this.dtpMinDate = new System.Windows.Forms.DateTimePicker();
			this.rbValidateDateTime = new System.Windows.Forms.RadioButton();
			this.rbValidateNumber = new System.Windows.Forms.RadioButton();
			this.rbValidateNone = new System.Windows.Forms.RadioButton();
			this.lblValidate = new System.Windows.Forms.Label();
			this.pnlExtraListbox = new System.Windows.Forms.Panel();
			this.btnListDown = new System.Windows.Forms.Button();
			this.btnListUp = new System.Windows.Forms.Button();
			this.cbListtype = new System.Windows.Forms.ComboBox();
			this.lbListboxItems = new System.Windows.Forms.ListBox();
			this.lblListType = new System.Windows.Forms.Label();
			this.btnListChange = new System.Windows.Forms.Button();
			this.btnListAdd = new System.Windows.Forms.Button();
			this.tbListTitle = new System.Windows.Forms.TextBox();
			this.lblListTitle = new System.Windows.Forms.Label();
			this.tbListFieldName = new System.Windows.Forms.TextBox();
			this.lblListFieldName = new System.Windows.Forms.Label();
			this.pnlExtraTab = new System.Windows.Forms.Panel();
			this.lblChosenIcon = new System.Windows.Forms.Label();
			this.btnIconSearch = new System.Windows.Forms.Button();
			this.lblIcon = new System.Windows.Forms.Label();
			this.pnlExtraImage = new System.Windows.Forms.Panel();
			this.rbImagePicture = new System.Windows.Forms.RadioButton();
			this.rbImageSignature = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlExtraGroup = new System.Windows.Forms.Panel();
			this.cbMiniGroup = new System.Windows.Forms.CheckBox();
			this.cbNotCollapsed = new System.Windows.Forms.CheckBox();
			this.pnlExtraButton = new System.Windows.Forms.Panel();
			this.lblChosenIconBtn = new System.Windows.Forms.Label();
			this.btnIconSearchBtn = new System.Windows.Forms.Button();
			this.lblIconBtn = new System.Windows.Forms.Label();
			this.ttControlInfo = new System.Windows.Forms.ToolTip(this.components);
			this.tbSonstigeTag = new System.Windows.Forms.TextBox();
			this.pnlExtraCheckbox.SuspendLayout();
			this.pnlExtraRadiobuttons.SuspendLayout();
			this.pnlExtraProperties.SuspendLayout();
			this.pnlExtraProperty.SuspendLayout();
			this.pnlExtraCombobox.SuspendLayout();
			this.pnlExtraTextbox.SuspendLayout();
			this.pnlValidateText.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRowCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxLength)).BeginInit();
			this.pnlValidateNumber.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDigits)).BeginInit();
			this.pnlValidateDateTime.SuspendLayout();
			this.pnlExtraListbox.SuspendLayout();
			this.pnlExtraTab.SuspendLayout();
			this.pnlExtraImage.SuspendLayout();
			this.pnlExtraGroup.SuspendLayout();
			this.pnlExtraButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlExtraCheckbox
			// 
			this.pnlExtraCheckbox.Controls.Add(this.cbExtraCheckboxUnknown);
			this.pnlExtraCheckbox.Controls.Add(this.tbExtraCheckboxFalseValue);
			this.pnlExtraCheckbox.Controls.Add(this.lblExtraCheckboxFalseValue);
			this.pnlExtraCheckbox.Controls.Add(this.tbExtraCheckboxTrueValue);
			this.pnlExtraCheckbox.Controls.Add(this.lblExtraCheckboxTrueValue);
			this.pnlExtraCheckbox.Location = new System.Drawing.Point(414, 312);
			this.pnlExtraCheckbox.Name = "pnlExtraCheckbox";
			this.pnlExtraCheckbox.Size = new System.Drawing.Size(195, 94);
			this.pnlExtraCheckbox.TabIndex = 12;
			// 
			// cbExtraCheckboxUnknown
			// 
			this.cbExtraCheckboxUnknown.AutoSize = true;
			this.cbExtraCheckboxUnknown.Location = new System.Drawing.Point(6, 59);
			this.cbExtraCheckboxUnknown.Name = "cbExtraCheckboxUnknown";
			this.cbExtraCheckboxUnknown.Size = new System.Drawing.Size(148, 17);
			this.cbExtraCheckboxUnknown.TabIndex = 4;
			this.cbExtraCheckboxUnknown.Text = "'Unknown' Status möglich";
			this.ttControlInfo.SetToolTip(this.cbExtraCheckboxUnknown, "Ermöglicht einen dritten Status für eine Checkbox (zb. falls der User nicht weiß ob es \"ja\" oder \"nein\" ist)");
			this.cbExtraCheckboxUnknown.UseVisualStyleBackColor = true;
			// 
			// tbExtraCheckboxFalseValue
			// 
			this.tbExtraCheckboxFalseValue.Location = new System.Drawing.Point(113, 32);
			this.tbExtraCheckboxFalseValue.Name = "tbExtraCheckboxFalseValue";
			this.tbExtraCheckboxFalseValue.Size = new System.Drawing.Size(79, 20);
			this.tbExtraCheckboxFalseValue.TabIndex = 3;
			this.ttControlInfo.SetToolTip(this.tbExtraCheckboxFalseValue, "Wert, so wie er im Hintergrund abgespeichert wird, falls das Feld nicht angehakt wird");
			// 
			// lblExtraCheckboxFalseValue
			// 
			this.lblExtraCheckboxFalseValue.AutoSize = true;
			this.lblExtraCheckboxFalseValue.Location = new System.Drawing.Point(3, 34);
			this.lblExtraCheckboxFalseValue.Name = "lblExtraCheckboxFalseValue";
			this.lblExtraCheckboxFalseValue.Size = new System.Drawing.Size(71, 13);
			this.lblExtraCheckboxFalseValue.TabIndex = 2;
			this.lblExtraCheckboxFalseValue.Text = "Wert bei Leer";
			// 
			// tbExtraCheckboxTrueValue
			// 
			this.tbExtraCheckboxTrueValue.Location = new System.Drawing.Point(113, 6);
			this.tbExtraCheckboxTrueValue.Name = "tbExtraCheckboxTrueValue";
			this.tbExtraCheckboxTrueValue.Size = new System.Drawing.Size(79, 20);
			this.tbExtraCheckboxTrueValue.TabIndex = 1;
			this.ttControlInfo.SetToolTip(this.tbExtraCheckboxTrueValue, "Wert, so wie er im Hintergrund abgespeichert wird, falls das Feld angehakt wird");
			// 
			// lblExtraCheckboxTrueValue
			// 
			this.lblExtraCheckboxTrueValue.AutoSize = true;
			this.lblExtraCheckboxTrueValue.Location = new System.Drawing.Point(3, 9);
			this.lblExtraCheckboxTrueValue.Name = "lblExtraCheckboxTrueValue";
			this.lblExtraCheckboxTrueValue.Size = new System.Drawing.Size(104, 13);
			this.lblExtraCheckboxTrueValue.TabIndex = 0;
			this.lblExtraCheckboxTrueValue.Text = "Wert bei Angekreuzt";
			// 
			// pnlExtraRadiobuttons
			// 
			this.pnlExtraRadiobuttons.Controls.Add(this.tbSonstigeTag);
			this.pnlExtraRadiobuttons.Controls.Add(this.cbHorizontal);
			this.pnlExtraRadiobuttons.Controls.Add(this.cbRbMultiSelection);
			this.pnlExtraRadiobuttons.Controls.Add(this.btnRbDown);
			this.pnlExtraRadiobuttons.Controls.Add(this.btnRbUp);
			this.pnlExtraRadiobuttons.Controls.Add(this.tbSonstige);
			this.pnlExtraRadiobuttons.Controls.Add(this.cbRBText);
			this.pnlExtraRadiobuttons.Controls.Add(this.btnChangeValue);
			this.pnlExtraRadiobuttons.Controls.Add(this.btnAddValue);
			this.pnlExtraRadiobuttons.Controls.Add(this.tbRbLabel);
			this.pnlExtraRadiobuttons.Controls.Add(this.lblRbLabel);
			this.pnlExtraRadiobuttons.Controls.Add(this.tbRbKey);
			this.pnlExtraRadiobuttons.Controls.Add(this.lblRbKey);
			this.pnlExtraRadiobuttons.Controls.Add(this.lbRbValues);
			this.pnlExtraRadiobuttons.Location = new System.Drawing.Point(816, 247);
			this.pnlExtraRadiobuttons.Name = "pnlExtraRadiobuttons";
			this.pnlExtraRadiobuttons.Size = new System.Drawing.Size(334, 202);
			this.pnlExtraRadiobuttons.TabIndex = 14;
			// 
			// cbHorizontal
			// 
			this.cbHorizontal.AutoSize = true;
			this.cbHorizontal.Location = new System.Drawing.Point(128, 59);
			this.cbHorizontal.Name = "cbHorizontal";
			this.cbHorizontal.Size = new System.Drawing.Size(73, 17);
			this.cbHorizontal.TabIndex = 19;
			this.cbHorizontal.Text = "Horizontal";
			this.ttControlInfo.SetToolTip(this.cbHorizontal, "Bestimmt für Radiobuttons die Ausrichtung");
			this.cbHorizontal.UseVisualStyleBackColor = true;
			// 
			// cbRbMultiSelection
			// 
			this.cbRbMultiSelection.AutoSize = true;
			this.cbRbMultiSelection.Location = new System.Drawing.Point(9, 59);
			this.cbRbMultiSelection.Name = "cbRbMultiSelection";
			this.cbRbMultiSelection.Size = new System.Drawing.Size(113, 17);
			this.cbRbMultiSelection.TabIndex = 18;
			this.cbRbMultiSelection.Text = "Mehrfachselektion";
			this.ttControlInfo.SetToolTip(this.cbRbMultiSelection, "Ändert die Radiobuttons zu Checkboxes (der Wert der abgespeichert wird, besteht aus allen angehakten Werten, getrennt durch \";\")");
			this.cbRbMultiSelection.UseVisualStyleBackColor = true;
			// 
			// btnRbDown
			// 
			this.btnRbDown.Location = new System.Drawing.Point(239, 153);
			this.btnRbDown.Name = "btnRbDown";
			this.btnRbDown.Size = new System.Drawing.Size(34, 49);
			this.btnRbDown.TabIndex = 17;
			this.btnRbDown.Text = "↓";
			this.ttControlInfo.SetToolTip(this.btnRbDown, "Verschiebt das gewählte Feld um eine Position nach unten (oder rechts bei Horizontal) ");
			this.btnRbDown.UseVisualStyleBackColor = true;
			// 
			// btnRbUp
			// 
			this.btnRbUp.Location = new System.Drawing.Point(239, 107);
			this.btnRbUp.Name = "btnRbUp";
			this.btnRbUp.Size = new System.Drawing.Size(34, 49);
			this.btnRbUp.TabIndex = 16;
			this.btnRbUp.Text = "↑";
			this.ttControlInfo.SetToolTip(this.btnRbUp, "Verschiebt das gewählte Feld um eine Position nach oben (oder links bei Horizontal) ");
			this.btnRbUp.UseVisualStyleBackColor = true;
			// 
			// tbSonstige
			// 
			this.tbSonstige.Location = new System.Drawing.Point(106, 80);
			this.tbSonstige.Name = "tbSonstige";
			this.tbSonstige.Size = new System.Drawing.Size(107, 20);
			this.tbSonstige.TabIndex = 11;
			this.tbSonstige.Text = "Sonstige:";
			this.ttControlInfo.SetToolTip(this.tbSonstige, "Titel für das Extra-Eingabefeld");
			this.tbSonstige.Visible = false;
			// 
			// cbRBText
			// 
			this.cbRBText.AutoSize = true;
			this.cbRBText.Location = new System.Drawing.Point(9, 82);
			this.cbRBText.Name = "cbRBText";
			this.cbRBText.Size = new System.Drawing.Size(91, 17);
			this.cbRBText.TabIndex = 10;
			this.cbRBText.Text = "+ Eingabefeld";
			this.ttControlInfo.SetToolTip(this.cbRBText, "Falls eine Möglichkeit für eine manuelle Eingabe gegeben sein soll");
			this.cbRBText.UseVisualStyleBackColor = true;
			// 
			// btnChangeValue
			// 
			this.btnChangeValue.Enabled = false;
			this.btnChangeValue.Location = new System.Drawing.Point(198, 1);
			this.btnChangeValue.Name = "btnChangeValue";
			this.btnChangeValue.Size = new System.Drawing.Size(75, 23);
			this.btnChangeValue.TabIndex = 9;
			this.btnChangeValue.Text = "Ändern";
			this.btnChangeValue.UseVisualStyleBackColor = true;
			// 
			// btnAddValue
			// 
			this.btnAddValue.Enabled = false;
			this.btnAddValue.Location = new System.Drawing.Point(198, 26);
			this.btnAddValue.Name = "btnAddValue";
			this.btnAddValue.Size = new System.Drawing.Size(75, 23);
			this.btnAddValue.TabIndex = 8;
			this.btnAddValue.Text = "Hinzufügen";
			this.btnAddValue.UseVisualStyleBackColor = true;
			// 
			// tbRbLabel
			// 
			this.tbRbLabel.Location = new System.Drawing.Point(42, 28);
			this.tbRbLabel.Name = "tbRbLabel";
			this.tbRbLabel.Size = new System.Drawing.Size(150, 20);
			this.tbRbLabel.TabIndex = 7;
			this.ttControlInfo.SetToolTip(this.tbRbLabel, "Text der angezeigt wird");
			// 
			// lblRbLabel
			// 
			this.lblRbLabel.AutoSize = true;
			this.lblRbLabel.Location = new System.Drawing.Point(6, 31);
			this.lblRbLabel.Name = "lblRbLabel";
			this.lblRbLabel.Size = new System.Drawing.Size(33, 13);
			this.lblRbLabel.TabIndex = 6;
			this.lblRbLabel.Text = "Label";
			// 
			// tbRbKey
			// 
			this.tbRbKey.Location = new System.Drawing.Point(42, 3);
			this.tbRbKey.Name = "tbRbKey";
			this.tbRbKey.Size = new System.Drawing.Size(150, 20);
			this.tbRbKey.TabIndex = 5;
			this.ttControlInfo.SetToolTip(this.tbRbKey, "Wert, wie er im Hintergrund abgespeichert wird");
			this.tbRbKey.TextChanged += new System.EventHandler(this.tbRbKey_TextChanged);
			// 
			// lblRbKey
			// 
			this.lblRbKey.AutoSize = true;
			this.lblRbKey.Location = new System.Drawing.Point(6, 6);
			this.lblRbKey.Name = "lblRbKey";
			this.lblRbKey.Size = new System.Drawing.Size(30, 13);
			this.lblRbKey.TabIndex = 4;
			this.lblRbKey.Text = "Wert";
			// 
			// lbRbValues
			// 
			this.lbRbValues.FormattingEnabled = true;
			this.lbRbValues.Location = new System.Drawing.Point(0, 107);
			this.lbRbValues.Name = "lbRbValues";
			this.lbRbValues.Size = new System.Drawing.Size(245, 95);
			this.lbRbValues.TabIndex = 0;
			this.ttControlInfo.SetToolTip(this.lbRbValues, "Zeigt alle Werte/Labels in der derzeitigen Reihenfolge an");
			this.lbRbValues.SelectedIndexChanged += new System.EventHandler(this.lbRbValues_SelectedIndexChanged);
			// 
			// pnlExtraProperties
			// 
			this.pnlExtraProperties.Controls.Add(this.lblProperties);
			this.pnlExtraProperties.Location = new System.Drawing.Point(612, 250);
			this.pnlExtraProperties.Name = "pnlExtraProperties";
			this.pnlExtraProperties.Size = new System.Drawing.Size(195, 202);
			this.pnlExtraProperties.TabIndex = 18;
			// 
			// lblProperties
			// 
			this.lblProperties.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblProperties.Location = new System.Drawing.Point(0, 0);
			this.lblProperties.Name = "lblProperties";
			this.lblProperties.Size = new System.Drawing.Size(195, 202);
			this.lblProperties.TabIndex = 16;
			this.lblProperties.Text = "PROPERTIES";
			// 
			// pnlExtraProperty
			// 
			this.pnlExtraProperty.Controls.Add(this.tbPropertyValues);
			this.pnlExtraProperty.Controls.Add(this.lblValues);
			this.pnlExtraProperty.Location = new System.Drawing.Point(615, 12);
			this.pnlExtraProperty.Name = "pnlExtraProperty";
			this.pnlExtraProperty.Size = new System.Drawing.Size(195, 202);
			this.pnlExtraProperty.TabIndex = 17;
			// 
			// tbPropertyValues
			// 
			this.tbPropertyValues.Location = new System.Drawing.Point(3, 27);
			this.tbPropertyValues.Multiline = true;
			this.tbPropertyValues.Name = "tbPropertyValues";
			this.tbPropertyValues.Size = new System.Drawing.Size(189, 172);
			this.tbPropertyValues.TabIndex = 1;
			// 
			// lblValues
			// 
			this.lblValues.AutoSize = true;
			this.lblValues.Location = new System.Drawing.Point(3, 11);
			this.lblValues.Name = "lblValues";
			this.lblValues.Size = new System.Drawing.Size(36, 13);
			this.lblValues.TabIndex = 0;
			this.lblValues.Text = "Werte";
			// 
			// pnlExtraCombobox
			// 
			this.pnlExtraCombobox.Controls.Add(this.cbSearchable);
			this.pnlExtraCombobox.Controls.Add(this.btnChangeValue1);
			this.pnlExtraCombobox.Controls.Add(this.btnAddValue1);
			this.pnlExtraCombobox.Controls.Add(this.tbCbLabel);
			this.pnlExtraCombobox.Controls.Add(this.label1);
			this.pnlExtraCombobox.Controls.Add(this.tbCbKey);
			this.pnlExtraCombobox.Controls.Add(this.label4);
			this.pnlExtraCombobox.Controls.Add(this.lbCbValues);
			this.pnlExtraCombobox.Controls.Add(this.cbComboEditable);
			this.pnlExtraCombobox.Location = new System.Drawing.Point(267, 33);
			this.pnlExtraCombobox.Name = "pnlExtraCombobox";
			this.pnlExtraCombobox.Size = new System.Drawing.Size(327, 200);
			this.pnlExtraCombobox.TabIndex = 19;
			// 
			// cbSearchable
			// 
			this.cbSearchable.AutoSize = true;
			this.cbSearchable.Location = new System.Drawing.Point(192, 1);
			this.cbSearchable.Name = "cbSearchable";
			this.cbSearchable.Size = new System.Drawing.Size(85, 17);
			this.cbSearchable.TabIndex = 17;
			this.cbSearchable.Text = "Such-Button";
			this.ttControlInfo.SetToolTip(this.cbSearchable, "Lässt den User auch manuelle Eingaben machen");
			this.cbSearchable.UseVisualStyleBackColor = true;
			// 
			// btnChangeValue1
			// 
			this.btnChangeValue1.Enabled = false;
			this.btnChangeValue1.Location = new System.Drawing.Point(192, 21);
			this.btnChangeValue1.Name = "btnChangeValue1";
			this.btnChangeValue1.Size = new System.Drawing.Size(75, 23);
			this.btnChangeValue1.TabIndex = 16;
			this.btnChangeValue1.Text = "Ändern";
			this.btnChangeValue1.UseVisualStyleBackColor = true;
			// 
			// btnAddValue1
			// 
			this.btnAddValue1.Enabled = false;
			this.btnAddValue1.Location = new System.Drawing.Point(192, 47);
			this.btnAddValue1.Name = "btnAddValue1";
			this.btnAddValue1.Size = new System.Drawing.Size(75, 23);
			this.btnAddValue1.TabIndex = 15;
			this.btnAddValue1.Text = "Hinzufügen";
			this.btnAddValue1.UseVisualStyleBackColor = true;
			// 
			// tbCbLabel
			// 
			this.tbCbLabel.Location = new System.Drawing.Point(36, 49);
			this.tbCbLabel.Name = "tbCbLabel";
			this.tbCbLabel.Size = new System.Drawing.Size(150, 20);
			this.tbCbLabel.TabIndex = 14;
			this.ttControlInfo.SetToolTip(this.tbCbLabel, "Text der angezeigt wird");
			this.tbCbLabel.TextChanged += new System.EventHandler(this.tbCbKey_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(0, 52);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 13;
			this.label1.Text = "Label";
			// 
			// tbCbKey
			// 
			this.tbCbKey.Location = new System.Drawing.Point(36, 24);
			this.tbCbKey.Name = "tbCbKey";
			this.tbCbKey.Size = new System.Drawing.Size(150, 20);
			this.tbCbKey.TabIndex = 12;
			this.ttControlInfo.SetToolTip(this.tbCbKey, "Wert, wie er im Hintergrund abgespeichert wird");
			this.tbCbKey.TextChanged += new System.EventHandler(this.tbCbKey_TextChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(0, 27);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "Wert";
			// 
			// lbCbValues
			// 
			this.lbCbValues.FormattingEnabled = true;
			this.lbCbValues.Location = new System.Drawing.Point(0, 76);
			this.lbCbValues.Name = "lbCbValues";
			this.lbCbValues.Size = new System.Drawing.Size(267, 121);
			this.lbCbValues.TabIndex = 10;
			this.ttControlInfo.SetToolTip(this.lbCbValues, "Zeigt alle Werte/Labels in der derzeitigen Reihenfolge an");
			this.lbCbValues.SelectedIndexChanged += new System.EventHandler(this.lbCbValues_SelectedIndexChanged);
			// 
			// cbComboEditable
			// 
			this.cbComboEditable.AutoSize = true;
			this.cbComboEditable.Location = new System.Drawing.Point(36, 1);
			this.cbComboEditable.Name = "cbComboEditable";
			this.cbComboEditable.Size = new System.Drawing.Size(84, 17);
			this.cbComboEditable.TabIndex = 0;
			this.cbComboEditable.Text = "Veränderbar";
			this.ttControlInfo.SetToolTip(this.cbComboEditable, "Lässt den User auch manuelle Eingaben machen");
			this.cbComboEditable.UseVisualStyleBackColor = true;
			// 
			// pnlExtraTextbox
			// 
			this.pnlExtraTextbox.Controls.Add(this.pnlValidateText);
			this.pnlExtraTextbox.Controls.Add(this.nudMaxLength);
			this.pnlExtraTextbox.Controls.Add(this.lblMaxLength);
			this.pnlExtraTextbox.Controls.Add(this.pnlValidateNumber);
			this.pnlExtraTextbox.Controls.Add(this.pnlValidateDateTime);
			this.pnlExtraTextbox.Controls.Add(this.rbValidateDateTime);
			this.pnlExtraTextbox.Controls.Add(this.rbValidateNumber);
			this.pnlExtraTextbox.Controls.Add(this.rbValidateNone);
			this.pnlExtraTextbox.Controls.Add(this.lblValidate);
			this.pnlExtraTextbox.Location = new System.Drawing.Point(816, 12);
			this.pnlExtraTextbox.Name = "pnlExtraTextbox";
			this.pnlExtraTextbox.Size = new System.Drawing.Size(334, 229);
			this.pnlExtraTextbox.TabIndex = 20;
			// 
			// pnlValidateText
			// 
			this.pnlValidateText.Controls.Add(this.nudRowCount);
			this.pnlValidateText.Controls.Add(this.lblRowCount);
			this.pnlValidateText.Location = new System.Drawing.Point(198, 0);
			this.pnlValidateText.Name = "pnlValidateText";
			this.pnlValidateText.Size = new System.Drawing.Size(131, 69);
			this.pnlValidateText.TabIndex = 18;
			// 
			// nudRowCount
			// 
			this.nudRowCount.Location = new System.Drawing.Point(45, 3);
			this.nudRowCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudRowCount.Name = "nudRowCount";
			this.nudRowCount.Size = new System.Drawing.Size(83, 20);
			this.nudRowCount.TabIndex = 1;
			this.ttControlInfo.SetToolTip(this.nudRowCount, "Legt fest wieviele Zeilen ein Text haben darf");
			this.nudRowCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblRowCount
			// 
			this.lblRowCount.AutoSize = true;
			this.lblRowCount.Location = new System.Drawing.Point(3, 6);
			this.lblRowCount.Name = "lblRowCount";
			this.lblRowCount.Size = new System.Drawing.Size(36, 13);
			this.lblRowCount.TabIndex = 0;
			this.lblRowCount.Text = "Zeilen";
			// 
			// nudMaxLength
			// 
			this.nudMaxLength.Location = new System.Drawing.Point(93, 4);
			this.nudMaxLength.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.nudMaxLength.Name = "nudMaxLength";
			this.nudMaxLength.Size = new System.Drawing.Size(99, 20);
			this.nudMaxLength.TabIndex = 17;
			this.ttControlInfo.SetToolTip(this.nudMaxLength, "Legt fest, wieviele Zeichen der Text haben darf");
			this.nudMaxLength.Value = new decimal(new int[] { 256, 0, 0, 0 });
			// 
			// lblMaxLength
			// 
			this.lblMaxLength.AutoSize = true;
			this.lblMaxLength.Location = new System.Drawing.Point(3, 6);
			this.lblMaxLength.Name = "lblMaxLength";
			this.lblMaxLength.Size = new System.Drawing.Size(84, 13);
			this.lblMaxLength.TabIndex = 16;
			this.lblMaxLength.Text = "Maximale Länge";
			// 
			// pnlValidateNumber
			// 
			this.pnlValidateNumber.Controls.Add(this.lblUnit);
			this.pnlValidateNumber.Controls.Add(this.tbUnit);
			this.pnlValidateNumber.Controls.Add(this.lblMaximum);
			this.pnlValidateNumber.Controls.Add(this.label2);
			this.pnlValidateNumber.Controls.Add(this.lblDigits);
			this.pnlValidateNumber.Controls.Add(this.nudMaxValue);
			this.pnlValidateNumber.Controls.Add(this.nudMinValue);
			this.pnlValidateNumber.Controls.Add(this.nudDigits);
			this.pnlValidateNumber.Location = new System.Drawing.Point(0, 68);
			this.pnlValidateNumber.Name = "pnlValidateNumber";
			this.pnlValidateNumber.Size = new System.Drawing.Size(329, 81);
			this.pnlValidateNumber.TabIndex = 15;
			this.pnlValidateNumber.Visible = false;
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(157, 7);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(39, 13);
			this.lblUnit.TabIndex = 15;
			this.lblUnit.Text = "Einheit";
			// 
			// tbUnit
			// 
			this.tbUnit.Location = new System.Drawing.Point(198, 2);
			this.tbUnit.Name = "tbUnit";
			this.tbUnit.Size = new System.Drawing.Size(128, 20);
			this.tbUnit.TabIndex = 14;
			this.ttControlInfo.SetToolTip(this.tbUnit, "Legt einen Text fest, der hinter der Zahl angezeigt wird (Einheit)");
			// 
			// lblMaximum
			// 
			this.lblMaximum.AutoSize = true;
			this.lblMaximum.Location = new System.Drawing.Point(3, 57);
			this.lblMaximum.Name = "lblMaximum";
			this.lblMaximum.Size = new System.Drawing.Size(51, 13);
			this.lblMaximum.TabIndex = 13;
			this.lblMaximum.Text = "Maximum";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 31);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = "Minimum";
			// 
			// lblDigits
			// 
			this.lblDigits.AutoSize = true;
			this.lblDigits.Location = new System.Drawing.Point(3, 5);
			this.lblDigits.Name = "lblDigits";
			this.lblDigits.Size = new System.Drawing.Size(72, 13);
			this.lblDigits.TabIndex = 11;
			this.lblDigits.Text = "Kommastellen";
			// 
			// nudMaxValue
			// 
			this.nudMaxValue.Location = new System.Drawing.Point(87, 55);
			this.nudMaxValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudMaxValue.Minimum = new decimal(new int[] { 999999, 0, 0, -2147483648 });
			this.nudMaxValue.Name = "nudMaxValue";
			this.nudMaxValue.Size = new System.Drawing.Size(105, 20);
			this.nudMaxValue.TabIndex = 6;
			this.ttControlInfo.SetToolTip(this.nudMaxValue, "Legt einen Maximalwert fest (wenn Minimum&Maximum = 0 bedeutet es gibt keine Beschränkung)");
			// 
			// nudMinValue
			// 
			this.nudMinValue.Location = new System.Drawing.Point(87, 29);
			this.nudMinValue.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.nudMinValue.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
			this.nudMinValue.Name = "nudMinValue";
			this.nudMinValue.Size = new System.Drawing.Size(105, 20);
			this.nudMinValue.TabIndex = 5;
			this.ttControlInfo.SetToolTip(this.nudMinValue, "Legt einen Minimalwert fest (wenn Minimum&Maximum = 0 bedeutet es gibt keine Beschränkung)");
			// 
			// nudDigits
			// 
			this.nudDigits.Location = new System.Drawing.Point(87, 3);
			this.nudDigits.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.nudDigits.Name = "nudDigits";
			this.nudDigits.Size = new System.Drawing.Size(35, 20);
			this.nudDigits.TabIndex = 4;
			this.ttControlInfo.SetToolTip(this.nudDigits, "Legt die Anzahl an Kommastellen fest");
			// 
			// pnlValidateDateTime
			// 
			this.pnlValidateDateTime.Controls.Add(this.rbValidateDate);
			this.pnlValidateDateTime.Controls.Add(this.rbValidateTime);
			this.pnlValidateDateTime.Controls.Add(this.lblMaxDate);
			this.pnlValidateDateTime.Controls.Add(this.lblMinDate);
			this.pnlValidateDateTime.Controls.Add(this.dtpMaxDate);
			this.pnlValidateDateTime.Controls.Add(this.dtpMinDate);
			this.pnlValidateDateTime.Location = new System.Drawing.Point(0, 149);
			this.pnlValidateDateTime.Name = "pnlValidateDateTime";
			this.pnlValidateDateTime.Size = new System.Drawing.Size(195, 80);
			this.pnlValidateDateTime.TabIndex = 14;
			this.pnlValidateDateTime.Visible = false;
			// 
			// rbValidateDate
			// 
			this.rbValidateDate.AutoSize = true;
			this.rbValidateDate.Checked = true;
			this.rbValidateDate.Location = new System.Drawing.Point(52, 3);
			this.rbValidateDate.Name = "rbValidateDate";
			this.rbValidateDate.Size = new System.Drawing.Size(56, 17);
			this.rbValidateDate.TabIndex = 12;
			this.rbValidateDate.TabStop = true;
			this.rbValidateDate.Text = "Datum";
			this.ttControlInfo.SetToolTip(this.rbValidateDate, "Legt fest ob das Feld ein Datum beinhalten muss");
			this.rbValidateDate.UseVisualStyleBackColor = true;
			// 
			// rbValidateTime
			// 
			this.rbValidateTime.AutoSize = true;
			this.rbValidateTime.Location = new System.Drawing.Point(3, 3);
			this.rbValidateTime.Name = "rbValidateTime";
			this.rbValidateTime.Size = new System.Drawing.Size(43, 17);
			this.rbValidateTime.TabIndex = 11;
			this.rbValidateTime.Text = "Zeit";
			this.ttControlInfo.SetToolTip(this.rbValidateTime, "Legt fest, ob das Feld eine Zeit (hh:mm:ss) beinhalten muss");
			this.rbValidateTime.UseVisualStyleBackColor = true;
			// 
			// lblMaxDate
			// 
			this.lblMaxDate.AutoSize = true;
			this.lblMaxDate.Location = new System.Drawing.Point(0, 52);
			this.lblMaxDate.Name = "lblMaxDate";
			this.lblMaxDate.Size = new System.Drawing.Size(74, 13);
			this.lblMaxDate.TabIndex = 10;
			this.lblMaxDate.Text = "Maximaldatum";
			// 
			// lblMinDate
			// 
			this.lblMinDate.AutoSize = true;
			this.lblMinDate.Location = new System.Drawing.Point(0, 26);
			this.lblMinDate.Name = "lblMinDate";
			this.lblMinDate.Size = new System.Drawing.Size(71, 13);
			this.lblMinDate.TabIndex = 9;
			this.lblMinDate.Text = "Minimaldatum";
			// 
			// dtpMaxDate
			// 
			this.dtpMaxDate.CustomFormat = "yyyy";
			this.dtpMaxDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpMaxDate.Location = new System.Drawing.Point(84, 52);
			this.dtpMaxDate.Name = "dtpMaxDate";
			this.dtpMaxDate.Size = new System.Drawing.Size(105, 20);
			this.dtpMaxDate.TabIndex = 8;
			this.ttControlInfo.SetToolTip(this.dtpMaxDate, "Legt ein Maximaldatum fest");
			this.dtpMaxDate.Value = new System.DateTime(2200, 1, 1, 0, 0, 0, 0);
			// 
			// dtpMinDate
			// 
			this.dtpMinDate.CustomFormat = "yyyy";
			this.dtpMinDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpMinDate.Location = new System.Drawing.Point(84, 26);
			this.dtpMinDate.Name = "dtpMinDate";
			this.dtpMinDate.Size = new System.Drawing.Size(105, 20);
			this.dtpMinDate.TabIndex = 7;
			this.ttControlInfo.SetToolTip(this.dtpMinDate, "Legt ein Minimaldatum fest");
			this.dtpMinDate.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			// 
			// rbValidateDateTime
			// 
			this.rbValidateDateTime.AutoSize = true;
			this.rbValidateDateTime.Location = new System.Drawing.Point(93, 48);
			this.rbValidateDateTime.Name = "rbValidateDateTime";
			this.rbValidateDateTime.Size = new System.Drawing.Size(79, 17);
			this.rbValidateDateTime.TabIndex = 3;
			this.rbValidateDateTime.TabStop = true;
			this.rbValidateDateTime.Text = "Datum/Zeit";
			this.ttControlInfo.SetToolTip(this.rbValidateDateTime, "Es wird nach Verlassen des Feldes überprüft, ob das Feld eine gültiges Datum oder Uhrzeit beinhaltet");
			this.rbValidateDateTime.UseVisualStyleBackColor = true;
			// 
			// rbValidateNumber
			// 
			this.rbValidateNumber.AutoSize = true;
			this.rbValidateNumber.Location = new System.Drawing.Point(3, 48);
			this.rbValidateNumber.Name = "rbValidateNumber";
			this.rbValidateNumber.Size = new System.Drawing.Size(71, 17);
			this.rbValidateNumber.TabIndex = 2;
			this.rbValidateNumber.TabStop = true;
			this.rbValidateNumber.Text = "Zahl/Jahr";
			this.ttControlInfo.SetToolTip(this.rbValidateNumber, "Es wird nach Verlassen des Feldes überprüft, ob das Feld eine gültige Zahl oder Jahr beinhaltet");
			this.rbValidateNumber.UseVisualStyleBackColor = true;
			// 
			// rbValidateNone
			// 
			this.rbValidateNone.AutoSize = true;
			this.rbValidateNone.Checked = true;
			this.rbValidateNone.Location = new System.Drawing.Point(93, 30);
			this.rbValidateNone.Name = "rbValidateNone";
			this.rbValidateNone.Size = new System.Drawing.Size(52, 17);
			this.rbValidateNone.TabIndex = 1;
			this.rbValidateNone.TabStop = true;
			this.rbValidateNone.Text = "Keine";
			this.ttControlInfo.SetToolTip(this.rbValidateNone, "Es gibt keine Validierung");
			this.rbValidateNone.UseVisualStyleBackColor = true;
			// 
			// lblValidate
			// 
			this.lblValidate.AutoSize = true;
			this.lblValidate.Location = new System.Drawing.Point(1, 32);
			this.lblValidate.Name = "lblValidate";
			this.lblValidate.Size = new System.Drawing.Size(59, 13);
			this.lblValidate.TabIndex = 0;
			this.lblValidate.Text = "Validierung";
			// 
			// pnlExtraListbox
			// 
			this.pnlExtraListbox.Controls.Add(this.btnListDown);
			this.pnlExtraListbox.Controls.Add(this.btnListUp);
			this.pnlExtraListbox.Controls.Add(this.cbListtype);
			this.pnlExtraListbox.Controls.Add(this.lblListType);
			this.pnlExtraListbox.Controls.Add(this.btnListChange);
			this.pnlExtraListbox.Controls.Add(this.btnListAdd);
			this.pnlExtraListbox.Controls.Add(this.tbListTitle);
			this.pnlExtraListbox.Controls.Add(this.lblListTitle);
			this.pnlExtraListbox.Controls.Add(this.tbListFieldName);
			this.pnlExtraListbox.Controls.Add(this.lblListFieldName);
			this.pnlExtraListbox.Controls.Add(this.lbListboxItems);
			this.pnlExtraListbox.Location = new System.Drawing.Point(213, 250);
			this.pnlExtraListbox.Name = "pnlExtraListbox";
			this.pnlExtraListbox.Size = new System.Drawing.Size(195, 202);
			this.pnlExtraListbox.TabIndex = 15;
			// 
			// btnListDown
			// 
			this.btnListDown.Location = new System.Drawing.Point(161, 153);
			this.btnListDown.Name = "btnListDown";
			this.btnListDown.Size = new System.Drawing.Size(34, 49);
			this.btnListDown.TabIndex = 15;
			this.btnListDown.Text = "↓";
			this.ttControlInfo.SetToolTip(this.btnListDown, "Verschiebt die gewählte Spalte um eine Position nach rechts");
			this.btnListDown.UseVisualStyleBackColor = true;
			this.btnListDown.Click += new System.EventHandler(this.btnListDown_Click);
			// 
			// btnListUp
			// 
			this.btnListUp.Location = new System.Drawing.Point(161, 107);
			this.btnListUp.Name = "btnListUp";
			this.btnListUp.Size = new System.Drawing.Size(34, 49);
			this.btnListUp.TabIndex = 14;
			this.btnListUp.Text = "↑";
			this.ttControlInfo.SetToolTip(this.btnListUp, "Verschiebt die gewählte Spalte um eine Position nach links ");
			this.btnListUp.UseVisualStyleBackColor = true;
			this.btnListUp.Click += new System.EventHandler(this.btnListUp_Click);
			// 
			// cbListtype
			// 
			this.cbListtype.DataSource = this.lbListboxItems.CustomTabOffsets;
			this.cbListtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbListtype.FormattingEnabled = true;
			this.cbListtype.Location = new System.Drawing.Point(39, 54);
			this.cbListtype.Name = "cbListtype";
			this.cbListtype.Size = new System.Drawing.Size(153, 21);
			this.cbListtype.TabIndex = 13;
			this.ttControlInfo.SetToolTip(this.cbListtype, "Text1 (StandardText), Text2 (Extra Text - bei Auswahl), Checkbox1 (StandardCheckbox), Checkbox2 ( Extra-Checkbox bei Auswahl)");
			// 
			// lbListboxItems
			// 
			this.lbListboxItems.FormattingEnabled = true;
			this.lbListboxItems.Location = new System.Drawing.Point(0, 107);
			this.lbListboxItems.Name = "lbListboxItems";
			this.lbListboxItems.Size = new System.Drawing.Size(163, 95);
			this.lbListboxItems.TabIndex = 0;
			this.lbListboxItems.SelectedIndexChanged += new System.EventHandler(this.lbListboxItems_SelectedIndexChanged);
			// 
			// lblListType
			// 
			this.lblListType.AutoSize = true;
			this.lblListType.Location = new System.Drawing.Point(6, 57);
			this.lblListType.Name = "lblListType";
			this.lblListType.Size = new System.Drawing.Size(25, 13);
			this.lblListType.TabIndex = 12;
			this.lblListType.Text = "Typ";
			// 
			// btnListChange
			// 
			this.btnListChange.Enabled = false;
			this.btnListChange.Location = new System.Drawing.Point(114, 78);
			this.btnListChange.Name = "btnListChange";
			this.btnListChange.Size = new System.Drawing.Size(75, 23);
			this.btnListChange.TabIndex = 9;
			this.btnListChange.Text = "Ändern";
			this.btnListChange.UseVisualStyleBackColor = true;
			// 
			// btnListAdd
			// 
			this.btnListAdd.Enabled = false;
			this.btnListAdd.Location = new System.Drawing.Point(3, 78);
			this.btnListAdd.Name = "btnListAdd";
			this.btnListAdd.Size = new System.Drawing.Size(75, 23);
			this.btnListAdd.TabIndex = 8;
			this.btnListAdd.Text = "Hinzufügen";
			this.btnListAdd.UseVisualStyleBackColor = true;
			// 
			// tbListTitle
			// 
			this.tbListTitle.Location = new System.Drawing.Point(39, 28);
			this.tbListTitle.Name = "tbListTitle";
			this.tbListTitle.Size = new System.Drawing.Size(153, 20);
			this.tbListTitle.TabIndex = 7;
			this.ttControlInfo.SetToolTip(this.tbListTitle, "Text, so wie er als Titel angezeigt werden soll");
			// 
			// lblListTitle
			// 
			this.lblListTitle.AutoSize = true;
			this.lblListTitle.Location = new System.Drawing.Point(6, 31);
			this.lblListTitle.Name = "lblListTitle";
			this.lblListTitle.Size = new System.Drawing.Size(27, 13);
			this.lblListTitle.TabIndex = 6;
			this.lblListTitle.Text = "Titel";
			// 
			// tbListFieldName
			// 
			this.tbListFieldName.Location = new System.Drawing.Point(82, 3);
			this.tbListFieldName.Name = "tbListFieldName";
			this.tbListFieldName.Size = new System.Drawing.Size(110, 20);
			this.tbListFieldName.TabIndex = 5;
			this.ttControlInfo.SetToolTip(this.tbListFieldName, "die Listobjekte müssen eine Property besitzen, die so heißt");
			this.tbListFieldName.TextChanged += new System.EventHandler(this.tbListFieldName_TextChanged);
			// 
			// lblListFieldName
			// 
			this.lblListFieldName.AutoSize = true;
			this.lblListFieldName.Location = new System.Drawing.Point(6, 6);
			this.lblListFieldName.Name = "lblListFieldName";
			this.lblListFieldName.Size = new System.Drawing.Size(70, 13);
			this.lblListFieldName.TabIndex = 4;
			this.lblListFieldName.Text = "Db-Feldname";
			// 
			// pnlExtraTab
			// 
			this.pnlExtraTab.Controls.Add(this.lblChosenIcon);
			this.pnlExtraTab.Controls.Add(this.btnIconSearch);
			this.pnlExtraTab.Controls.Add(this.lblIcon);
			this.pnlExtraTab.Location = new System.Drawing.Point(12, 250);
			this.pnlExtraTab.Name = "pnlExtraTab";
			this.pnlExtraTab.Size = new System.Drawing.Size(195, 70);
			this.pnlExtraTab.TabIndex = 21;
			// 
			// lblChosenIcon
			// 
			this.lblChosenIcon.AutoSize = true;
			this.lblChosenIcon.Location = new System.Drawing.Point(3, 28);
			this.lblChosenIcon.Name = "lblChosenIcon";
			this.lblChosenIcon.Size = new System.Drawing.Size(0, 13);
			this.lblChosenIcon.TabIndex = 3;
			// 
			// btnIconSearch
			// 
			this.btnIconSearch.Location = new System.Drawing.Point(3, 44);
			this.btnIconSearch.Name = "btnIconSearch";
			this.btnIconSearch.Size = new System.Drawing.Size(85, 23);
			this.btnIconSearch.TabIndex = 2;
			this.btnIconSearch.Text = "Auswahl";
			this.ttControlInfo.SetToolTip(this.btnIconSearch, "Wählt am Computer das Icon aus, welches in den Vorlagenordner gespeichert wird und als Icon hergenommen wird");
			this.btnIconSearch.UseVisualStyleBackColor = true;
			// 
			// lblIcon
			// 
			this.lblIcon.AutoSize = true;
			this.lblIcon.Location = new System.Drawing.Point(3, 6);
			this.lblIcon.Name = "lblIcon";
			this.lblIcon.Size = new System.Drawing.Size(59, 13);
			this.lblIcon.TabIndex = 0;
			this.lblIcon.Text = "Icon-Name";
			// 
			// pnlExtraImage
			// 
			this.pnlExtraImage.Controls.Add(this.rbImagePicture);
			this.pnlExtraImage.Controls.Add(this.rbImageSignature);
			this.pnlExtraImage.Controls.Add(this.label3);
			this.pnlExtraImage.Location = new System.Drawing.Point(414, 250);
			this.pnlExtraImage.Name = "pnlExtraImage";
			this.pnlExtraImage.Size = new System.Drawing.Size(195, 48);
			this.pnlExtraImage.TabIndex = 22;
			// 
			// rbImagePicture
			// 
			this.rbImagePicture.AutoSize = true;
			this.rbImagePicture.Checked = true;
			this.rbImagePicture.Location = new System.Drawing.Point(6, 4);
			this.rbImagePicture.Name = "rbImagePicture";
			this.rbImagePicture.Size = new System.Drawing.Size(42, 17);
			this.rbImagePicture.TabIndex = 5;
			this.rbImagePicture.TabStop = true;
			this.rbImagePicture.Text = "Bild";
			this.ttControlInfo.SetToolTip(this.rbImagePicture, "Falls ein Bild eingefügt werden soll");
			this.rbImagePicture.UseVisualStyleBackColor = true;
			// 
			// rbImageSignature
			// 
			this.rbImageSignature.AutoSize = true;
			this.rbImageSignature.Location = new System.Drawing.Point(54, 4);
			this.rbImageSignature.Name = "rbImageSignature";
			this.rbImageSignature.Size = new System.Drawing.Size(79, 17);
			this.rbImageSignature.TabIndex = 4;
			this.rbImageSignature.Text = "Unterschrift";
			this.ttControlInfo.SetToolTip(this.rbImageSignature, "Fall eine Zeichenfläche für eine Unterschrift eingefügt werden soll");
			this.rbImageSignature.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 28);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(0, 13);
			this.label3.TabIndex = 3;
			// 
			// pnlExtraGroup
			// 
			this.pnlExtraGroup.Controls.Add(this.cbMiniGroup);
			this.pnlExtraGroup.Controls.Add(this.cbNotCollapsed);
			this.pnlExtraGroup.Location = new System.Drawing.Point(12, 115);
			this.pnlExtraGroup.Name = "pnlExtraGroup";
			this.pnlExtraGroup.Size = new System.Drawing.Size(195, 99);
			this.pnlExtraGroup.TabIndex = 20;
			// 
			// cbMiniGroup
			// 
			this.cbMiniGroup.AutoSize = true;
			this.cbMiniGroup.Location = new System.Drawing.Point(60, 4);
			this.cbMiniGroup.Name = "cbMiniGroup";
			this.cbMiniGroup.Size = new System.Drawing.Size(78, 17);
			this.cbMiniGroup.TabIndex = 1;
			this.cbMiniGroup.Text = "Minigruppe";
			this.ttControlInfo.SetToolTip(this.cbMiniGroup, "Die Gruppe besitzt dann keinen Button zum Aufklappen und die inneren Controls sind näher zusammen");
			this.cbMiniGroup.UseVisualStyleBackColor = true;
			// 
			// cbNotCollapsed
			// 
			this.cbNotCollapsed.AutoSize = true;
			this.cbNotCollapsed.Location = new System.Drawing.Point(60, 27);
			this.cbNotCollapsed.Name = "cbNotCollapsed";
			this.cbNotCollapsed.Size = new System.Drawing.Size(83, 17);
			this.cbNotCollapsed.TabIndex = 0;
			this.cbNotCollapsed.Text = "Aufgeklappt";
			this.ttControlInfo.SetToolTip(this.cbNotCollapsed, "Legt fest ob die Gruppe schon zu Beginn aufgeklappt ist");
			this.cbNotCollapsed.UseVisualStyleBackColor = true;
			// 
			// pnlExtraButton
			// 
			this.pnlExtraButton.Controls.Add(this.lblChosenIconBtn);
			this.pnlExtraButton.Controls.Add(this.btnIconSearchBtn);
			this.pnlExtraButton.Controls.Add(this.lblIconBtn);
			this.pnlExtraButton.Location = new System.Drawing.Point(12, 336);
			this.pnlExtraButton.Name = "pnlExtraButton";
			this.pnlExtraButton.Size = new System.Drawing.Size(195, 70);
			this.pnlExtraButton.TabIndex = 22;
			// 
			// lblChosenIconBtn
			// 
			this.lblChosenIconBtn.AutoSize = true;
			this.lblChosenIconBtn.Location = new System.Drawing.Point(3, 28);
			this.lblChosenIconBtn.Name = "lblChosenIconBtn";
			this.lblChosenIconBtn.Size = new System.Drawing.Size(0, 13);
			this.lblChosenIconBtn.TabIndex = 3;
			// 
			// btnIconSearchBtn
			// 
			this.btnIconSearchBtn.Location = new System.Drawing.Point(3, 44);
			this.btnIconSearchBtn.Name = "btnIconSearchBtn";
			this.btnIconSearchBtn.Size = new System.Drawing.Size(85, 23);
			this.btnIconSearchBtn.TabIndex = 2;
			this.btnIconSearchBtn.Text = "Auswahl";
			this.ttControlInfo.SetToolTip(this.btnIconSearchBtn, "Wählt am Computer das Icon aus, welches in den Vorlagenordner gespeichert wird und als Icon hergenommen wird");
			this.btnIconSearchBtn.UseVisualStyleBackColor = true;
			// 
			// lblIconBtn
			// 
			this.lblIconBtn.AutoSize = true;
			this.lblIconBtn.Location = new System.Drawing.Point(3, 6);
			this.lblIconBtn.Name = "lblIconBtn";
			this.lblIconBtn.Size = new System.Drawing.Size(59, 13);
			this.lblIconBtn.TabIndex = 0;
			this.lblIconBtn.Text = "Icon-Name";
			// 
			// tbSonstigeTag
			// 
			this.tbSonstigeTag.Location = new System.Drawing.Point(219, 81);
			this.tbSonstigeTag.Name = "tbSonstigeTag";
			this.tbSonstigeTag.Size = new System.Drawing.Size(54, 20);
			this.tbSonstigeTag.TabIndex = 20;
			this.tbSonstigeTag.Text = "SO";
			this.ttControlInfo.SetToolTip(this.tbSonstigeTag, "Titel für das Extra-Eingabefeld");
			this.tbSonstigeTag.Visible = false;
			// 
			// ExtraPanels
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1164, 607);
			this.Controls.Add(this.pnlExtraButton);
			this.Controls.Add(this.pnlExtraGroup);
			this.Controls.Add(this.pnlExtraImage);
			this.Controls.Add(this.pnlExtraTab);
			this.Controls.Add(this.pnlExtraListbox);
			this.Controls.Add(this.pnlExtraTextbox);
			this.Controls.Add(this.pnlExtraCombobox);
			this.Controls.Add(this.pnlExtraProperty);
			this.Controls.Add(this.pnlExtraProperties);
			this.Controls.Add(this.pnlExtraRadiobuttons);
			this.Controls.Add(this.pnlExtraCheckbox);
			this.Name = "ExtraPanels";
			this.Text = "ExtraPanels";
			this.pnlExtraCheckbox.ResumeLayout(false);
			this.pnlExtraCheckbox.PerformLayout();
			this.pnlExtraRadiobuttons.ResumeLayout(false);
			this.pnlExtraRadiobuttons.PerformLayout();
			this.pnlExtraProperties.ResumeLayout(false);
			this.pnlExtraProperty.ResumeLayout(false);
			this.pnlExtraProperty.PerformLayout();
			this.pnlExtraCombobox.ResumeLayout(false);
			this.pnlExtraCombobox.PerformLayout();
			this.pnlExtraTextbox.ResumeLayout(false);
			this.pnlExtraTextbox.PerformLayout();
			this.pnlValidateText.ResumeLayout(false);
			this.pnlValidateText.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRowCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxLength)).EndInit();
			this.pnlValidateNumber.ResumeLayout(false);
			this.pnlValidateNumber.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudDigits)).EndInit();
			this.pnlValidateDateTime.ResumeLayout(false);
			this.pnlValidateDateTime.PerformLayout();
			this.pnlExtraListbox.ResumeLayout(false);
			this.pnlExtraListbox.PerformLayout();
			this.pnlExtraTab.ResumeLayout(false);
			this.pnlExtraTab.PerformLayout();
			this.pnlExtraImage.ResumeLayout(false);
			this.pnlExtraImage.PerformLayout();
			this.pnlExtraGroup.ResumeLayout(false);
			this.pnlExtraGroup.PerformLayout();
			this.pnlExtraButton.ResumeLayout(false);
			this.pnlExtraButton.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel pnlExtraCheckbox;
		private System.Windows.Forms.TextBox tbExtraCheckboxFalseValue;
		private System.Windows.Forms.Label lblExtraCheckboxFalseValue;
		private System.Windows.Forms.TextBox tbExtraCheckboxTrueValue;
		private System.Windows.Forms.Label lblExtraCheckboxTrueValue;
		private System.Windows.Forms.Panel pnlExtraRadiobuttons;
		private System.Windows.Forms.TextBox tbSonstige;
		private System.Windows.Forms.CheckBox cbRBText;
		private System.Windows.Forms.Button btnChangeValue;
		private System.Windows.Forms.Button btnAddValue;
		private System.Windows.Forms.TextBox tbRbLabel;
		private System.Windows.Forms.Label lblRbLabel;
		private System.Windows.Forms.TextBox tbRbKey;
		private System.Windows.Forms.Label lblRbKey;
		private System.Windows.Forms.ListBox lbRbValues;
		private System.Windows.Forms.Panel pnlExtraProperties;
		private System.Windows.Forms.Label lblProperties;
		private System.Windows.Forms.Panel pnlExtraProperty;
		private System.Windows.Forms.TextBox tbPropertyValues;
		private System.Windows.Forms.Label lblValues;
		private System.Windows.Forms.Panel pnlExtraCombobox;
		private System.Windows.Forms.CheckBox cbComboEditable;
		private System.Windows.Forms.Panel pnlExtraTextbox;
		private System.Windows.Forms.DateTimePicker dtpMaxDate;
		private System.Windows.Forms.DateTimePicker dtpMinDate;
		private System.Windows.Forms.NumericUpDown nudMaxValue;
		private System.Windows.Forms.NumericUpDown nudMinValue;
		private System.Windows.Forms.NumericUpDown nudDigits;
		private System.Windows.Forms.RadioButton rbValidateDateTime;
		private System.Windows.Forms.RadioButton rbValidateNumber;
		private System.Windows.Forms.RadioButton rbValidateNone;
		private System.Windows.Forms.Label lblValidate;
		private System.Windows.Forms.Label lblMaximum;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblDigits;
		private System.Windows.Forms.Label lblMaxDate;
		private System.Windows.Forms.Label lblMinDate;
		private System.Windows.Forms.Panel pnlValidateDateTime;
		private System.Windows.Forms.RadioButton rbValidateDate;
		private System.Windows.Forms.RadioButton rbValidateTime;
		private System.Windows.Forms.Panel pnlValidateNumber;
		private System.Windows.Forms.NumericUpDown nudMaxLength;
		private System.Windows.Forms.Label lblMaxLength;
		private System.Windows.Forms.Panel pnlExtraListbox;
		private System.Windows.Forms.Button btnListChange;
		private System.Windows.Forms.Button btnListAdd;
		private System.Windows.Forms.TextBox tbListTitle;
		private System.Windows.Forms.Label lblListTitle;
		private System.Windows.Forms.TextBox tbListFieldName;
		private System.Windows.Forms.Label lblListFieldName;
		private System.Windows.Forms.ListBox lbListboxItems;
		private System.Windows.Forms.Label lblListType;
		private System.Windows.Forms.ComboBox cbListtype;
		private System.Windows.Forms.Button btnListDown;
		private System.Windows.Forms.Button btnListUp;
		private System.Windows.Forms.Panel pnlExtraTab;
		private System.Windows.Forms.Button btnIconSearch;
		private System.Windows.Forms.Label lblIcon;
		private System.Windows.Forms.Label lblChosenIcon;
		private System.Windows.Forms.Button btnRbDown;
		private System.Windows.Forms.Button btnRbUp;
		private System.Windows.Forms.Panel pnlExtraImage;
		private System.Windows.Forms.RadioButton rbImagePicture;
		private System.Windows.Forms.RadioButton rbImageSignature;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel pnlExtraGroup;
		private System.Windows.Forms.CheckBox cbNotCollapsed;
		private System.Windows.Forms.Panel pnlExtraButton;
		private System.Windows.Forms.Label lblChosenIconBtn;
		private System.Windows.Forms.Button btnIconSearchBtn;
		private System.Windows.Forms.Label lblIconBtn;
		private System.Windows.Forms.TextBox tbUnit;
		private System.Windows.Forms.Panel pnlValidateText;
		private System.Windows.Forms.NumericUpDown nudRowCount;
		private System.Windows.Forms.Label lblRowCount;
		private System.Windows.Forms.CheckBox cbMiniGroup;
		private System.Windows.Forms.CheckBox cbRbMultiSelection;
		private System.Windows.Forms.CheckBox cbExtraCheckboxUnknown;
		private System.Windows.Forms.ToolTip ttControlInfo;
		private System.Windows.Forms.Label lblUnit;
		private System.Windows.Forms.CheckBox cbHorizontal;
		private System.Windows.Forms.Button btnChangeValue1;
		private System.Windows.Forms.Button btnAddValue1;
		private System.Windows.Forms.TextBox tbCbLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbCbKey;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListBox lbCbValues;
		private System.Windows.Forms.CheckBox cbSearchable;
		private System.Windows.Forms.TextBox tbSonstigeTag;
	}
}
