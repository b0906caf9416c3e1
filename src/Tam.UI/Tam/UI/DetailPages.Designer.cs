using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melbenex.Tam.UI {
	partial class DetailPages {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		IContainer components;

		/// <summary>
		/// Verwendete Ressources bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				var tamTree = TamTree;
				if (tamTree != null) {
					tamTree.RootNodeChanged -= OnTamTreeRootChanged;
					tamTree.ConfigurationLoaded -= OnTamConfigurationLoaded;
				}
				if (_observedNode != null) {
					RemoveAddressChangeListeners(_observedNode, OnObservedNodeAddressChanged);
				}
				DisposeModuleControls(false);
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Benötigte Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this._logViewer = new Melbenex.Tam.UI.LogViewer();
			this._moduleTabControl = new Melbenex.Windows.Forms.EnhancedTabControl();
			this._moduleControlTabPage = new System.Windows.Forms.TabPage();
			this._parametersTabPage = new System.Windows.Forms.TabPage();
			this._parametersToolStrip = new Melbenex.Windows.Forms.ToolStrip();
			this._parametersRefreshButton = new System.Windows.Forms.ToolStripButton();
			this._parametersApplyButton = new System.Windows.Forms.ToolStripButton();
			this._parametersRevertButton = new System.Windows.Forms.ToolStripButton();
			this._parametersNameLabel = new System.Windows.Forms.ToolStripLabel();
			this._splitContainer2 = new System.Windows.Forms.SplitContainer();
			this._parametersDataGridView = new Melbenex.Windows.Forms.PerfectDataGridView();
			this._parameterCol = new DataGridViewTextBoxColumn();
			this._appliedCol = new DataGridViewTextBoxColumn();
			this._valueCol = new DataGridViewTextBoxColumn();
			this._unitParamsCol = new DataGridViewTextBoxColumn();
			this._levelParamsCol = new DataGridViewTextBoxColumn();
			this._descriptionParamsCol = new DataGridViewTextBoxColumn();
			this._parametersLabel = new System.Windows.Forms.Label();
			this._addressLabel = new System.Windows.Forms.Label();
			this._addressTextBox = new System.Windows.Forms.TextBox();
			this._propertiesTabControl = new Melbenex.Windows.Forms.EnhancedTabControl();
			this._generalTabPage = new System.Windows.Forms.TabPage();
			this._propertyGrid = new Melbenex.Windows.Forms.LightPropertyGrid();
			this._registersTabPage = new System.Windows.Forms.TabPage();
			this._peripheralPanel = new System.Windows.Forms.Panel();
			this._peripheralDataGridView = new Melbenex.Windows.Forms.PerfectDataGridView();
			this._peripheryDeviceGridViewColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this._peripheryAddressGridViewColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._peripheryValueGridViewColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._peripheryReadonlyGridViewColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this._peripheryFormatGridViewColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this._peripheryDescriptionDataGridViewColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this._peripheralBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this._peripheralToolStrip = new Melbenex.Windows.Forms.ToolStrip();
			this._peripheralPauseButton = new Melbenex.Tam.UI.Forms.PauseButton();
			this._peripheryOwnerLabel = new System.Windows.Forms.ToolStripLabel();
			this._registerGrid = new Melbenex.Tam.UI.RegisterGrid();
			this._moduleTabPage = new System.Windows.Forms.TabPage();
			this._logTabPage = new System.Windows.Forms.TabPage();
			this._tabImageList = new System.Windows.Forms.ImageList(this.components);
			this._parametersActivityTimer = new System.Windows.Forms.Timer(this.components);
			this._refreshTimer = new Melbenex.Threading.MarshallingTimer(this.components);
			this._moduleTabControl.SuspendLayout();
			this._parametersTabPage.SuspendLayout();
			this._parametersToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._splitContainer2)).BeginInit();
			this._splitContainer2.Panel1.SuspendLayout();
			this._splitContainer2.Panel2.SuspendLayout();
			this._splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._parametersDataGridView)).BeginInit();
			this._propertiesTabControl.SuspendLayout();
			this._generalTabPage.SuspendLayout();
			this._registersTabPage.SuspendLayout();
			this._peripheralPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._peripheralDataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._peripheralBindingSource)).BeginInit();
			this._peripheralToolStrip.SuspendLayout();
			this._moduleTabPage.SuspendLayout();
			this._logTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// _logViewer
			// 
			this._logViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._logViewer.Location = new System.Drawing.Point(0, 0);
			this._logViewer.Name = "_logViewer";
			this._logViewer.Size = new System.Drawing.Size(583, 343);
			this._logViewer.TabIndex = 0;
			this._logViewer.CreatingReport += this.OnLogViewerCreatingReport;
			// 
			// _moduleTabControl
			// 
			this._moduleTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._moduleTabControl.Controls.Add(this._moduleControlTabPage);
			this._moduleTabControl.Controls.Add(this._parametersTabPage);
			this._moduleTabControl.LastManuallySelectedTabPage = this._moduleControlTabPage;
			this._moduleTabControl.Location = new System.Drawing.Point(0, 0);
			this._moduleTabControl.Name = "_moduleTabControl";
			this._moduleTabControl.SelectedIndex = 0;
			this._moduleTabControl.Size = new System.Drawing.Size(583, 343);
			this._moduleTabControl.TabIndex = 0;
			// 
			// _moduleControlTabPage
			// 
			this._moduleControlTabPage.AutoScroll = true;
			this._moduleControlTabPage.Location = new System.Drawing.Point(4, 22);
			this._moduleControlTabPage.Name = "_moduleControlTabPage";
			this._moduleControlTabPage.Size = new System.Drawing.Size(575, 317);
			this._moduleControlTabPage.TabIndex = 4;
			this._moduleControlTabPage.Text = "View";
			this._moduleControlTabPage.ToolTipText = "View custom modules.";
			this._moduleControlTabPage.UseVisualStyleBackColor = true;
			// 
			// _parametersTabPage
			// 
			this._parametersTabPage.Controls.Add(this._parametersToolStrip);
			this._parametersTabPage.Controls.Add(this._splitContainer2);
			this._parametersTabPage.Location = new System.Drawing.Point(4, 22);
			this._parametersTabPage.Name = "_parametersTabPage";
			this._parametersTabPage.Size = new System.Drawing.Size(575, 317);
			this._parametersTabPage.TabIndex = 3;
			this._parametersTabPage.Text = "Parameters";
			this._parametersTabPage.ToolTipText = "View and modify module parameters";
			this._parametersTabPage.UseVisualStyleBackColor = true;
			// 
			// _parametersToolStrip
			// 
			this._parametersToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this._parametersToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._parametersToolStrip.Items.AddRange(new ToolStripItem[] {
            this._parametersRefreshButton,
            this._parametersRevertButton,
            this._parametersApplyButton,
            this._parametersNameLabel});
			this._parametersToolStrip.Location = new System.Drawing.Point(0, 0);
			this._parametersToolStrip.Name = "_parametersToolStrip";
			this._parametersToolStrip.Padding = new System.Windows.Forms.Padding(0);
			this._parametersToolStrip.Size = new System.Drawing.Size(575, 25);
			this._parametersToolStrip.TabIndex = 5;
			this._parametersToolStrip.Text = "parametersToolStrip";
			// 
			// _parametersRefreshButton
			// 
			this._parametersRefreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._parametersRefreshButton.Enabled = false;
			this._parametersRefreshButton.Image = global::Melbenex.Tam.UI.Properties.Resources.Refresh;
			this._parametersRefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._parametersRefreshButton.Name = "_parametersRefreshButton";
			this._parametersRefreshButton.Size = new System.Drawing.Size(23, 22);
			this._parametersRefreshButton.Text = "Refresh";
			this._parametersRefreshButton.ToolTipText = "Enable live view";
			this._parametersRefreshButton.Click += this.OnParametersRefreshButtonClick;
			// 
			// _parametersApplyButton
			// 
			this._parametersApplyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._parametersApplyButton.Enabled = false;
			this._parametersApplyButton.Image = global::Melbenex.Tam.UI.Properties.Resources.Commit;
			this._parametersApplyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._parametersApplyButton.Name = "_parametersApplyButton";
			this._parametersApplyButton.Size = new System.Drawing.Size(23, 22);
			this._parametersApplyButton.Text = "Apply";
			this._parametersApplyButton.ToolTipText = "Apply parameters";
			this._parametersApplyButton.Click += this.OnParameterApplyButtonClick;
			// 
			// _parametersRevertButton
			// 
			this._parametersRevertButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._parametersRevertButton.Enabled = false;
			this._parametersRevertButton.Image = global::Melbenex.Tam.UI.Properties.Resources.Revert;
			this._parametersRevertButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this._parametersRevertButton.Name = "_parametersRevertButton";
			this._parametersRevertButton.Size = new System.Drawing.Size(23, 22);
			this._parametersRevertButton.Text = "Revert";
			this._parametersRevertButton.ToolTipText = "Revert parameters";
			this._parametersRevertButton.Click += this.OnParameterRevertButtonClick;
			// 
			// _parametersNameLabel
			// 
			this._parametersNameLabel.Name = "_parametersNameLabel";
			this._parametersNameLabel.Size = new System.Drawing.Size(0, 22);
			// 
			// _splitContainer2
			// 
			this._splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this._splitContainer2.Location = new System.Drawing.Point(0, 25);
			this._splitContainer2.Margin = new System.Windows.Forms.Padding(0);
			this._splitContainer2.Name = "_splitContainer2";
			this._splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// _splitContainer2.Panel1
			// 
			this._splitContainer2.Panel1.Controls.Add(this._parametersDataGridView);
			// 
			// _splitContainer2.Panel2
			// 
			this._splitContainer2.Panel2.Controls.Add(this._parametersLabel);
			this._splitContainer2.Size = new System.Drawing.Size(575, 292);
			this._splitContainer2.SplitterDistance = 258;
			this._splitContainer2.TabIndex = 4;
			this._splitContainer2.VisibleChanged += this.OnParametersVisibleChanged;
			// 
			// _parametersDataGridView
			// 
			this._parametersDataGridView.AllowUserToAddRows = false;
			this._parametersDataGridView.AllowUserToDeleteRows = false;
			this._parametersDataGridView.AllowUserToResizeRows = false;
			this._parametersDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this._parametersDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this._parametersDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._parametersDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this._parameterCol,
            this._appliedCol,
            this._valueCol,
            this._unitParamsCol,
            this._levelParamsCol,
            this._descriptionParamsCol});
			this._parametersDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this._parametersDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this._parametersDataGridView.Location = new System.Drawing.Point(0, 0);
			this._parametersDataGridView.Margin = new System.Windows.Forms.Padding(0);
			this._parametersDataGridView.MultiSelect = false;
			this._parametersDataGridView.Name = "_parametersDataGridView";
			this._parametersDataGridView.RowHeadersVisible = false;
			this._parametersDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._parametersDataGridView.Size = new System.Drawing.Size(575, 258);
			this._parametersDataGridView.TabIndex = 1;
			this._parametersDataGridView.CellValueChanged += this.OnParametersDataGridViewCellValueChanged;
			this._parametersDataGridView.CellValidating += this.OnDataGridViewCellValidating;
			this._parametersDataGridView.DataError += this.OnDataGridViewDataError;
			this._parametersDataGridView.CellContentClick += this.OnParametersDataGridViewCellContentClick;
			// 
			// _parameterCol
			// 
			this._parameterCol.HeaderText = "Parameter";

			this._parameterCol.Name = "_parameterCol";
			this._parameterCol.ReadOnly = true;
			this._parameterCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this._parameterCol.ToolTipText = "The name of the parameter";
			// 
			// _appliedCol
			// 
			this._appliedCol.HeaderText = "Applied";
			this._appliedCol.Name = "_appliedCol";
			this._appliedCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this._appliedCol.ToolTipText = "The applied value of the parameter";
			// 
			// _valueCol
			// 
			this._valueCol.HeaderText = "Value";

			this._valueCol.Name = "_valueCol";
			this._valueCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this._valueCol.ToolTipText = "The actual value of the parameter used in the next commit";
			// 
			// _unitParamsCol
			// 
			this._unitParamsCol.HeaderText = "Unit";

			this._unitParamsCol.Name = "_unitParamsCol";
			this._unitParamsCol.ReadOnly = true;
			this._unitParamsCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this._unitParamsCol.ToolTipText = "The physical unit of the parameter";
			// 
			// _levelParamsCol
			// 
			this._levelParamsCol.FillWeight = 40F;
			this._levelParamsCol.HeaderText = "Level";

			this._levelParamsCol.Name = "_levelParamsCol";
			this._levelParamsCol.ReadOnly = true;
			this._levelParamsCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this._levelParamsCol.Width = 40;
			// 
			// _descriptionParamsCol
			// 
			this._descriptionParamsCol.HeaderText = "Description";

			this._descriptionParamsCol.Name = "_descriptionParamsCol";
			this._descriptionParamsCol.ReadOnly = true;
			this._descriptionParamsCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this._descriptionParamsCol.ToolTipText = "The description of the parameter";
			// 
			// _parametersLabel
			// 
			this._parametersLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._parametersLabel.Location = new System.Drawing.Point(0, 0);
			this._parametersLabel.Name = "_parametersLabel";
			this._parametersLabel.Size = new System.Drawing.Size(575, 30);
			this._parametersLabel.TabIndex = 0;
			// 
			// _addressLabel
			// 
			this._addressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
            | System.Windows.Forms.AnchorStyles.Left)));
			this._addressLabel.AutoSize = true;
			this._addressLabel.Location = new System.Drawing.Point(3, 376);
			this._addressLabel.Name = "_addressLabel";
			this._addressLabel.Size = new System.Drawing.Size(51, 15);
			this._addressLabel.TabIndex = 2;
			this._addressLabel.Text = "Address";
			// 
			// _addressTextBox
			// 
			this._addressTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._addressTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this._addressTextBox.Location = new System.Drawing.Point(54, 373);
			this._addressTextBox.Name = "_addressTextBox";
			this._addressTextBox.Size = new System.Drawing.Size(534, 20);
			this._addressTextBox.TabIndex = 0;
			this._addressTextBox.WordWrap = false;
			this._addressTextBox.Validated += this.OnAddressTextBoxValidated;
			this._addressTextBox.KeyDown += this.OnAddressTextBoxKeyDown;
			this._addressTextBox.Validating += this.OnAddressTextBoxValidating;
			// 
			// _propertiesTabControl
			// 
			this._propertiesTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._propertiesTabControl.Controls.Add(this._generalTabPage);
			this._propertiesTabControl.Controls.Add(this._registersTabPage);
			this._propertiesTabControl.Controls.Add(this._moduleTabPage);
			this._propertiesTabControl.Controls.Add(this._logTabPage);
			this._propertiesTabControl.ImageList = this._tabImageList;
			this._propertiesTabControl.Location = new System.Drawing.Point(0, 0);
			this._propertiesTabControl.Margin = new System.Windows.Forms.Padding(0);
			this._propertiesTabControl.Multiline = true;
			this._propertiesTabControl.Name = "_propertiesTabControl";
			this._propertiesTabControl.Padding = new System.Drawing.Point(0, 0);
			this._propertiesTabControl.SelectedIndex = 0;
			this._propertiesTabControl.ShowToolTips = true;
			this._propertiesTabControl.Size = new System.Drawing.Size(591, 370);
			this._propertiesTabControl.TabIndex = 1;
			this._propertiesTabControl.SelectedIndexChanged += this.OnSelectedTabChanged;
			// 
			// _generalTabPage
			// 
			this._generalTabPage.Controls.Add(this._propertyGrid);
			this._generalTabPage.Location = new System.Drawing.Point(4, 23);
			this._generalTabPage.Margin = new System.Windows.Forms.Padding(0);
			this._generalTabPage.Name = "_generalTabPage";
			this._generalTabPage.Size = new System.Drawing.Size(583, 343);
			this._generalTabPage.TabIndex = 1;
			this._generalTabPage.Text = "General";
			this._generalTabPage.ToolTipText = "View general and specific properties of the selection";
			this._generalTabPage.UseVisualStyleBackColor = true;
			// 
			// _propertyGrid
			// 
			this._propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this._propertyGrid.Location = new System.Drawing.Point(0, 0);
			this._propertyGrid.Name = "_propertyGrid";
			this._propertyGrid.Size = new System.Drawing.Size(583, 343);
			this._propertyGrid.TabIndex = 0;
			// 
			// _registersTabPage
			// 
			this._registersTabPage.Controls.Add(this._registerGrid);
			this._registersTabPage.Controls.Add(this._peripheralPanel);
			this._registersTabPage.Location = new System.Drawing.Point(4, 23);
			this._registersTabPage.Name = "_registersTabPage";
			this._registersTabPage.Size = new System.Drawing.Size(583, 343);
			this._registersTabPage.TabIndex = 0;
			this._registersTabPage.Text = "Registers";
			this._registersTabPage.ToolTipText = "View and modify registers";
			this._registersTabPage.UseVisualStyleBackColor = true;
			// 
			// _peripheralPanel
			// 
			this._peripheralPanel.Controls.Add(this._peripheralDataGridView);
			this._peripheralPanel.Controls.Add(this._peripheralToolStrip);
			this._peripheralPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._peripheralPanel.Location = new System.Drawing.Point(0, 0);
			this._peripheralPanel.Name = "_peripheralPanel";
			this._peripheralPanel.Size = new System.Drawing.Size(583, 343);
			this._peripheralPanel.TabIndex = 4;
			this._peripheralPanel.VisibleChanged += this.OnPeripheralViewVisibleChanged;
			// 
			// _peripheralDataGridView
			// 
			this._peripheralDataGridView.AllowUserToAddRows = false;
			this._peripheralDataGridView.AllowUserToDeleteRows = false;
			this._peripheralDataGridView.AllowUserToResizeRows = false;
			this._peripheralDataGridView.AutoGenerateColumns = false;
			this._peripheralDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this._peripheralDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._peripheralDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._peripheralDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this._peripheryDeviceGridViewColumn,
            this._peripheryAddressGridViewColumn,
            this._peripheryReadonlyGridViewColumn,
            this._peripheryFormatGridViewColumn,
            this._peripheryValueGridViewColumn,
            this._peripheryDescriptionDataGridViewColumn});
			this._peripheralDataGridView.DataSource = this._peripheralBindingSource;
			this._peripheralDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this._peripheralDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this._peripheralDataGridView.Location = new System.Drawing.Point(0, 25);
			this._peripheralDataGridView.Margin = new System.Windows.Forms.Padding(0);
			this._peripheralDataGridView.MultiSelect = false;
			this._peripheralDataGridView.Name = "_peripheralDataGridView";
			this._peripheralDataGridView.RowHeadersVisible = false;
			this._peripheralDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this._peripheralDataGridView.Size = new System.Drawing.Size(583, 318);
			this._peripheralDataGridView.TabIndex = 3;
			this._peripheralDataGridView.CellValidated += this.OnPeripheryDataGridViewCellValidated;
			this._peripheralDataGridView.CellValueChanged += this.OnPeripheryDataGridViewCellValueChanged;
			this._peripheralDataGridView.DataError += this.OnDataGridViewDataError;
			this._peripheralDataGridView.RowsAdded += this.OnPeripheralDataGridViewRowsAdded;
			this._peripheralDataGridView.DataBindingComplete += this.OnPeripheralDataGridViewDataBindingComplete;
			// 
			// _peripheryDeviceGridViewColumn
			// 
			this._peripheryDeviceGridViewColumn.DataPropertyName = "DeviceName";
			this._peripheryDeviceGridViewColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			this._peripheryDeviceGridViewColumn.HeaderText = "Device";
			this._peripheryDeviceGridViewColumn.Name = "_peripheryDeviceGridViewColumn";
			this._peripheryDeviceGridViewColumn.Resizable = DataGridViewTriState.True;
			this._peripheryDeviceGridViewColumn.ToolTipText = "Peripheral device name";
			this._peripheryDeviceGridViewColumn.Width = 50;
			// 
			// _peripheryAddressGridViewColumn
			// 
			this._peripheryAddressGridViewColumn.DataPropertyName = "Address";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this._peripheryAddressGridViewColumn.DefaultCellStyle = dataGridViewCellStyle2;
			this._peripheryAddressGridViewColumn.HeaderText = "Address";
			this._peripheryAddressGridViewColumn.Name = "_peripheryAddressGridViewColumn";
			this._peripheryAddressGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this._peripheryAddressGridViewColumn.ToolTipText = "The peripheral register address";
			this._peripheryAddressGridViewColumn.Width = 57;
			// 
			// _peripheryReadonlyGridViewColumn
			// 
			this._peripheryReadonlyGridViewColumn.DataPropertyName = "IsReadOnly";
			this._peripheryReadonlyGridViewColumn.HeaderText = "r/o";
			this._peripheryReadonlyGridViewColumn.Name = "_peripheryReadonlyGridViewColumn";
			this._peripheryReadonlyGridViewColumn.ToolTipText = "Whether this register should be treated as read-only, i.e., no value will ever at" +
    "tempted to be written.";
			this._peripheryReadonlyGridViewColumn.Width = 27;
			// 
			// _peripheryFormatGridViewColumn
			// 
			this._peripheryFormatGridViewColumn.DataPropertyName = "Format";
			this._peripheryFormatGridViewColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			this._peripheryFormatGridViewColumn.HeaderText = "Format";
			this._peripheryFormatGridViewColumn.Items.AddRange(new object[] {
            "Hex",
            "Int",
            "Float"});
			this._peripheryFormatGridViewColumn.Name = "_peripheryFormatGridViewColumn";
			this._peripheryFormatGridViewColumn.Resizable = DataGridViewTriState.True;
			this._peripheryFormatGridViewColumn.ToolTipText = "The format of the value beneath";
			this._peripheryFormatGridViewColumn.Width = 52;
			// 
			// _peripheryValueGridViewColumn
			// 
			this._peripheryValueGridViewColumn.DataPropertyName = "Value";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this._peripheryValueGridViewColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this._peripheryValueGridViewColumn.HeaderText = "Value";
			this._peripheryValueGridViewColumn.Name = "_peripheryValueGridViewColumn";
			this._peripheryValueGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this._peripheryValueGridViewColumn.ToolTipText = "The value of the register that will be written";
			this._peripheryValueGridViewColumn.Width = 44;
			// 
			// _peripheryDescriptionDataGridViewColumn
			// 
			this._peripheryDescriptionDataGridViewColumn.DataPropertyName = "Description";
			this._peripheryDescriptionDataGridViewColumn.HeaderText = "Description";
			this._peripheryDescriptionDataGridViewColumn.Name = "_peripheryDescriptionDataGridViewColumn";
			this._peripheryDescriptionDataGridViewColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this._peripheryDescriptionDataGridViewColumn.ToolTipText = "User defined description of the peripheral register";
			this._peripheryDescriptionDataGridViewColumn.Width = 75;
			// 
			// _peripheralToolStrip
			// 
			this._peripheralToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
			this._peripheralToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._peripheralToolStrip.Items.AddRange(new ToolStripItem[] {
            this._peripheralPauseButton,
            this._peripheryOwnerLabel});
			this._peripheralToolStrip.Location = new System.Drawing.Point(0, 0);
			this._peripheralToolStrip.Name = "_peripheralToolStrip";
			this._peripheralToolStrip.Padding = new System.Windows.Forms.Padding(0);
			this._peripheralToolStrip.Size = new System.Drawing.Size(583, 25);
			this._peripheralToolStrip.TabIndex = 3;
			this._peripheralToolStrip.Text = "peripheralToolStrip";
			// 
			// _peripheralPauseButton
			// 
			this._peripheralPauseButton.Paused = true;
			this._peripheralPauseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this._peripheralPauseButton.Name = "_peripheralPauseButton";
			this._peripheralPauseButton.Size = new System.Drawing.Size(23, 22);
			this._peripheralPauseButton.ToolTipText = "Continuously read peripheral registers from device";
			this._peripheralPauseButton.PauseChanged += this.OnPeripheralPauseButtonPauseChanged;
			// 
			// _peripheryOwnerLabel
			// 
			this._peripheryOwnerLabel.Name = "_peripheryOwnerLabel";
			this._peripheryOwnerLabel.Size = new System.Drawing.Size(52, 22);
			this._peripheryOwnerLabel.Text = "Station";
			// 
			// _registerGrid
			// 
			this._registerGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this._registerGrid.Location = new System.Drawing.Point(0, 0);
			this._registerGrid.Name = "_registerGrid";
			this._registerGrid.Size = new System.Drawing.Size(583, 343);
			this._registerGrid.TabIndex = 0;
			this._registerGrid.TamTree = null;
			// 
			// _moduleTabPage
			// 
			this._moduleTabPage.Controls.Add(this._moduleTabControl);
			this._moduleTabPage.Location = new System.Drawing.Point(4, 23);
			this._moduleTabPage.Name = "_moduleTabPage";
			this._moduleTabPage.Padding = new System.Windows.Forms.Padding(3);
			this._moduleTabPage.Size = new System.Drawing.Size(583, 343);
			this._moduleTabPage.TabIndex = 5;
			this._moduleTabPage.Text = "Module";
			this._moduleTabPage.ToolTipText = "View modules and their parameters.";
			this._moduleTabPage.UseVisualStyleBackColor = true;
			// 
			// _logTabPage
			// 
			this._logTabPage.Controls.Add(this._logViewer);
			this._logTabPage.Location = new System.Drawing.Point(4, 23);
			this._logTabPage.Name = "_logTabPage";
			this._logTabPage.Size = new System.Drawing.Size(583, 343);
			this._logTabPage.TabIndex = 6;
			this._logTabPage.Text = "Log";
			this._logTabPage.ToolTipText = "View log messages.";
			this._logTabPage.UseVisualStyleBackColor = true;
			// 
			// _tabImageList
			// 
			this._tabImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this._tabImageList.ImageSize = new System.Drawing.Size(16, 16);
			this._tabImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _parametersActivityTimer
			// 
			this._parametersActivityTimer.Tick += this.OnParametersActivityTimerTick;
			// 
			// _refreshTimer
			// 
			this._refreshTimer.Marshal = this;
			this._refreshTimer.DoWork += new System.EventHandler(this.OnRefreshTimerRead);
			this._refreshTimer.RunWorkerCompleted += new System.EventHandler(this.OnRefreshTimerView);
			// 
			// DetailPages
			// 
			this.Controls.Add(this._addressTextBox);
			this.Controls.Add(this._addressLabel);
			this.Controls.Add(this._propertiesTabControl);
			this.Name = "DetailPages";
			this.Size = new System.Drawing.Size(591, 396);
			this._moduleTabControl.ResumeLayout(false);
			this._parametersTabPage.ResumeLayout(false);
			this._parametersTabPage.PerformLayout();
			this._parametersToolStrip.ResumeLayout(false);
			this._parametersToolStrip.PerformLayout();
			this._splitContainer2.Panel1.ResumeLayout(false);
			this._splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._splitContainer2)).EndInit();
			this._splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._parametersDataGridView)).EndInit();
			this._propertiesTabControl.ResumeLayout(false);
			this._generalTabPage.ResumeLayout(false);
			this._registersTabPage.ResumeLayout(false);
			this._peripheralPanel.ResumeLayout(false);
			this._peripheralPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._peripheralDataGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._peripheralBindingSource)).EndInit();
			this._peripheralToolStrip.ResumeLayout(false);
			this._peripheralToolStrip.PerformLayout();
			this._moduleTabPage.ResumeLayout(false);
			this._logTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		System.Windows.Forms.Label _addressLabel;
		System.Windows.Forms.TextBox _addressTextBox;
		Melbenex.Windows.Forms.EnhancedTabControl _propertiesTabControl;
		System.Windows.Forms.TabPage _registersTabPage;
		System.Windows.Forms.TabPage _generalTabPage;
		Melbenex.Windows.Forms.LightPropertyGrid _propertyGrid;
		System.Windows.Forms.TabPage _parametersTabPage;
		System.Windows.Forms.SplitContainer _splitContainer2;
		Melbenex.Windows.Forms.PerfectDataGridView _parametersDataGridView;
		System.Windows.Forms.Label _parametersLabel;
		Melbenex.Windows.Forms.ToolStrip _parametersToolStrip;
		System.Windows.Forms.ToolStripButton _parametersRefreshButton;
		System.Windows.Forms.ToolStripButton _parametersApplyButton;
		System.Windows.Forms.ToolStripButton _parametersRevertButton;
		System.Windows.Forms.ToolStripLabel _parametersNameLabel;
		System.Windows.Forms.TabPage _moduleControlTabPage;
		System.Windows.Forms.DataGridViewTextBoxColumn _parameterCol;
		System.Windows.Forms.DataGridViewTextBoxColumn _appliedCol;
		System.Windows.Forms.DataGridViewTextBoxColumn _valueCol;
		System.Windows.Forms.DataGridViewTextBoxColumn _unitParamsCol;
		System.Windows.Forms.DataGridViewTextBoxColumn _levelParamsCol;
		System.Windows.Forms.DataGridViewTextBoxColumn _descriptionParamsCol;
		Melbenex.Windows.Forms.PerfectDataGridView _peripheralDataGridView;
		System.Windows.Forms.Panel _peripheralPanel;
		Melbenex.Windows.Forms.ToolStrip _peripheralToolStrip;
		Melbenex.Tam.UI.Forms.PauseButton _peripheralPauseButton;
		System.Windows.Forms.ToolStripLabel _peripheryOwnerLabel;
		System.Windows.Forms.BindingSource _peripheralBindingSource;
		System.Windows.Forms.DataGridViewComboBoxColumn _peripheryDeviceGridViewColumn;
		System.Windows.Forms.DataGridViewTextBoxColumn _peripheryAddressGridViewColumn;
		System.Windows.Forms.DataGridViewTextBoxColumn _peripheryValueGridViewColumn;
		System.Windows.Forms.DataGridViewCheckBoxColumn _peripheryReadonlyGridViewColumn;
		System.Windows.Forms.DataGridViewComboBoxColumn _peripheryFormatGridViewColumn;
		System.Windows.Forms.DataGridViewTextBoxColumn _peripheryDescriptionDataGridViewColumn;
		System.Windows.Forms.TabPage _moduleTabPage;
		Melbenex.Windows.Forms.EnhancedTabControl _moduleTabControl;
		System.Windows.Forms.TabPage _logTabPage;
		System.Windows.Forms.ImageList _tabImageList;
		Melbenex.Tam.UI.LogViewer _logViewer;
		Melbenex.Tam.UI.RegisterGrid _registerGrid;
		System.Windows.Forms.Timer _parametersActivityTimer;
		Melbenex.Threading.MarshallingTimer _refreshTimer;
	}
}
