namespace Melbenex.Tam.UI {
	partial class DeviceStartupSettingsDialog {

		#region Windows Form Designer generated code

		void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.GroupBox groupBoxStandAloneStartup;
			System.Windows.Forms.PictureBox pictureBox3;
			System.Windows.Forms.PictureBox pictureBox1;
			System.Windows.Forms.PictureBox pictureBox2;
			System.Windows.Forms.Label labelGroupAddressFlash;
			System.Windows.Forms.Label labelStationAddressFlash;
			System.Windows.Forms.GroupBox groupBoxActualAddresses;
			System.Windows.Forms.Label labelGroupAddressTriaLink;
			System.Windows.Forms.Label labelStationAddressTriaLink;
			System.Windows.Forms.Button buttonCancel;
			System.Windows.Forms.Button buttonSave;
			System.Windows.Forms.ToolTip toolTip;
			System.Windows.Forms.Label labelStationNameFlash;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceStartupSettingsDialog));
			this.radioButtonDeactivated = new System.Windows.Forms.RadioButton();
			this.radioButtonActivated = new System.Windows.Forms.RadioButton();
			this.textBoxActualStationAddress = new System.Windows.Forms.TextBox();
			this.textBoxActualGroup3Address = new System.Windows.Forms.TextBox();
			this.textBoxActualGroup1Address = new System.Windows.Forms.TextBox();
			this.textBoxActualGroup2Address = new System.Windows.Forms.TextBox();
			this.checkBoxStartAsynchronousTamaVM = new System.Windows.Forms.CheckBox();
			this.checkBoxStartIsochronousTamaVM = new System.Windows.Forms.CheckBox();
			this.radioButtonUseLocalClock = new System.Windows.Forms.RadioButton();
			this.radioButtonUseGlobalTrialinkClock = new System.Windows.Forms.RadioButton();
			this.textBoxStaticStationAddress = new System.Windows.Forms.TextBox();
			this.textBoxStaticGroup3Address = new System.Windows.Forms.TextBox();
			this.textBoxStaticGroup1Address = new System.Windows.Forms.TextBox();
			this.textBoxStaticGroup2Address = new System.Windows.Forms.TextBox();
			this.textBoxStaticStationName = new System.Windows.Forms.TextBox();
			this.radioButtonUseStaticAddresses = new System.Windows.Forms.RadioButton();
			this.radioButtonUseDynamicAddresses = new System.Windows.Forms.RadioButton();
			this.groupBoxStaticAddresses = new System.Windows.Forms.GroupBox();
			this.buttonCopyFromActual = new System.Windows.Forms.Button();
			this._cancelButton = new Ookii.Dialogs.WinForms.TaskDialogButton(this.components);
			this._persistButton = new Ookii.Dialogs.WinForms.TaskDialogButton(this.components);
			this.groupBoxNames = new System.Windows.Forms.GroupBox();
			this.groupBoxTamaVmStartup = new System.Windows.Forms.GroupBox();
			this.groupBoxClockSource = new System.Windows.Forms.GroupBox();
			this.groupBoxAddressesSource = new System.Windows.Forms.GroupBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this._activationTaskDialog = new Ookii.Dialogs.WinForms.TaskDialog(this.components);
			this._reloadButton = new Ookii.Dialogs.WinForms.TaskDialogButton(this.components);
			this._disableButton = new Ookii.Dialogs.WinForms.TaskDialogButton(this.components);
			groupBoxStandAloneStartup = new System.Windows.Forms.GroupBox();
			pictureBox3 = new System.Windows.Forms.PictureBox();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			pictureBox2 = new System.Windows.Forms.PictureBox();
			labelGroupAddressFlash = new System.Windows.Forms.Label();
			labelStationAddressFlash = new System.Windows.Forms.Label();
			groupBoxActualAddresses = new System.Windows.Forms.GroupBox();
			labelGroupAddressTriaLink = new System.Windows.Forms.Label();
			labelStationAddressTriaLink = new System.Windows.Forms.Label();
			buttonCancel = new System.Windows.Forms.Button();
			buttonSave = new System.Windows.Forms.Button();
			toolTip = new System.Windows.Forms.ToolTip(this.components);
			labelStationNameFlash = new System.Windows.Forms.Label();
			groupBoxStandAloneStartup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
			groupBoxActualAddresses.SuspendLayout();
			this.groupBoxStaticAddresses.SuspendLayout();
			this.groupBoxNames.SuspendLayout();
			this.groupBoxTamaVmStartup.SuspendLayout();
			this.groupBoxClockSource.SuspendLayout();
			this.groupBoxAddressesSource.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxStandAloneStartup
			// 
			groupBoxStandAloneStartup.Controls.Add(this.radioButtonDeactivated);
			groupBoxStandAloneStartup.Controls.Add(this.radioButtonActivated);
			groupBoxStandAloneStartup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			groupBoxStandAloneStartup.Location = new System.Drawing.Point(12, 12);
			groupBoxStandAloneStartup.Name = "groupBoxStandAloneStartup";
			groupBoxStandAloneStartup.Size = new System.Drawing.Size(293, 45);
			groupBoxStandAloneStartup.TabIndex = 0;
			groupBoxStandAloneStartup.TabStop = false;
			groupBoxStandAloneStartup.Text = "Load persisted parameters when switched on";
			// 
			// radioButtonDeactivated
			// 
			this.radioButtonDeactivated.AutoSize = true;
			this.radioButtonDeactivated.Checked = true;
			this.radioButtonDeactivated.Location = new System.Drawing.Point(11, 19);
			this.radioButtonDeactivated.Name = "radioButtonDeactivated";
			this.radioButtonDeactivated.Size = new System.Drawing.Size(83, 17);
			this.radioButtonDeactivated.TabIndex = 0;
			this.radioButtonDeactivated.TabStop = true;
			this.radioButtonDeactivated.Text = "&Deactivated";
			toolTip.SetToolTip(this.radioButtonDeactivated, "The device starts with factory settings");
			this.radioButtonDeactivated.UseVisualStyleBackColor = true;
			// 
			// radioButtonActivated
			// 
			this.radioButtonActivated.AutoSize = true;
			this.radioButtonActivated.Location = new System.Drawing.Point(183, 19);
			this.radioButtonActivated.Name = "radioButtonActivated";
			this.radioButtonActivated.Size = new System.Drawing.Size(70, 17);
			this.radioButtonActivated.TabIndex = 1;
			this.radioButtonActivated.Text = "&Activated";
			toolTip.SetToolTip(this.radioButtonActivated, "The device loads persisted parameters as soon as it is switched on");
			this.radioButtonActivated.UseVisualStyleBackColor = true;
			this.radioButtonActivated.CheckedChanged += new System.EventHandler(this.OnRadioButtonActivatedCheckedChanged);
			// 
			// pictureBox3
			// 
			pictureBox3.Image = global::Melbenex.Tam.UI.Properties.Resources.Tama32x32;
			pictureBox3.Location = new System.Drawing.Point(11, 23);
			pictureBox3.Name = "pictureBox3";
			pictureBox3.Size = new System.Drawing.Size(32, 32);
			pictureBox3.TabIndex = 7;
			pictureBox3.TabStop = false;
			// 
			// pictureBox1
			// 
			pictureBox1.Image = global::Melbenex.Tam.UI.Properties.Resources.TriaLinkClock32x32;
			pictureBox1.Location = new System.Drawing.Point(11, 23);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(32, 32);
			pictureBox1.TabIndex = 6;
			pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			pictureBox2.Image = global::Melbenex.Tam.UI.Properties.Resources.Tria_Link32x32;
			pictureBox2.Location = new System.Drawing.Point(11, 23);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(32, 32);
			pictureBox2.TabIndex = 7;
			pictureBox2.TabStop = false;
			// 
			// labelGroupAddressFlash
			// 
			labelGroupAddressFlash.AutoSize = true;
			labelGroupAddressFlash.Location = new System.Drawing.Point(8, 46);
			labelGroupAddressFlash.Name = "labelGroupAddressFlash";
			labelGroupAddressFlash.Size = new System.Drawing.Size(91, 13);
			labelGroupAddressFlash.TabIndex = 10;
			labelGroupAddressFlash.Text = "Group Addresses:";
			// 
			// labelStationAddressFlash
			// 
			labelStationAddressFlash.AutoSize = true;
			labelStationAddressFlash.Location = new System.Drawing.Point(8, 21);
			labelStationAddressFlash.Name = "labelStationAddressFlash";
			labelStationAddressFlash.Size = new System.Drawing.Size(84, 13);
			labelStationAddressFlash.TabIndex = 8;
			labelStationAddressFlash.Text = "Station Address:";
			// 
			// groupBoxActualAddresses
			// 
			groupBoxActualAddresses.Controls.Add(this.textBoxActualStationAddress);
			groupBoxActualAddresses.Controls.Add(labelGroupAddressTriaLink);
			groupBoxActualAddresses.Controls.Add(labelStationAddressTriaLink);
			groupBoxActualAddresses.Controls.Add(this.textBoxActualGroup3Address);
			groupBoxActualAddresses.Controls.Add(this.textBoxActualGroup1Address);
			groupBoxActualAddresses.Controls.Add(this.textBoxActualGroup2Address);
			groupBoxActualAddresses.Location = new System.Drawing.Point(6, 65);
			groupBoxActualAddresses.Name = "groupBoxActualAddresses";
			groupBoxActualAddresses.Size = new System.Drawing.Size(281, 70);
			groupBoxActualAddresses.TabIndex = 11;
			groupBoxActualAddresses.TabStop = false;
			groupBoxActualAddresses.Text = "Actual Addresses";
			toolTip.SetToolTip(groupBoxActualAddresses, "Actual Tria-Link node addresses in use.\r\n");
			// 
			// textBoxActualStationAddress
			// 
			this.textBoxActualStationAddress.Location = new System.Drawing.Point(110, 18);
			this.textBoxActualStationAddress.MaxLength = 256;
			this.textBoxActualStationAddress.Name = "textBoxActualStationAddress";
			this.textBoxActualStationAddress.ReadOnly = true;
			this.textBoxActualStationAddress.Size = new System.Drawing.Size(46, 20);
			this.textBoxActualStationAddress.TabIndex = 0;
			toolTip.SetToolTip(this.textBoxActualStationAddress, "Actual station address");
			// 
			// labelGroupAddressTriaLink
			// 
			labelGroupAddressTriaLink.AutoSize = true;
			labelGroupAddressTriaLink.Location = new System.Drawing.Point(8, 46);
			labelGroupAddressTriaLink.Name = "labelGroupAddressTriaLink";
			labelGroupAddressTriaLink.Size = new System.Drawing.Size(91, 13);
			labelGroupAddressTriaLink.TabIndex = 10;
			labelGroupAddressTriaLink.Text = "Group Addresses:";
			// 
			// labelStationAddressTriaLink
			// 
			labelStationAddressTriaLink.AutoSize = true;
			labelStationAddressTriaLink.Location = new System.Drawing.Point(8, 21);
			labelStationAddressTriaLink.Name = "labelStationAddressTriaLink";
			labelStationAddressTriaLink.Size = new System.Drawing.Size(84, 13);
			labelStationAddressTriaLink.TabIndex = 8;
			labelStationAddressTriaLink.Text = "Station Address:";
			// 
			// textBoxActualGroup3Address
			// 
			this.textBoxActualGroup3Address.Location = new System.Drawing.Point(224, 43);
			this.textBoxActualGroup3Address.MaxLength = 256;
			this.textBoxActualGroup3Address.Name = "textBoxActualGroup3Address";
			this.textBoxActualGroup3Address.ReadOnly = true;
			this.textBoxActualGroup3Address.Size = new System.Drawing.Size(46, 20);
			this.textBoxActualGroup3Address.TabIndex = 3;
			toolTip.SetToolTip(this.textBoxActualGroup3Address, "Actual group 3 address");
			// 
			// textBoxActualGroup1Address
			// 
			this.textBoxActualGroup1Address.Location = new System.Drawing.Point(110, 43);
			this.textBoxActualGroup1Address.MaxLength = 256;
			this.textBoxActualGroup1Address.Name = "textBoxActualGroup1Address";
			this.textBoxActualGroup1Address.ReadOnly = true;
			this.textBoxActualGroup1Address.Size = new System.Drawing.Size(46, 20);
			this.textBoxActualGroup1Address.TabIndex = 1;
			toolTip.SetToolTip(this.textBoxActualGroup1Address, "Actual group 1 address ");
			// 
			// textBoxActualGroup2Address
			// 
			this.textBoxActualGroup2Address.Location = new System.Drawing.Point(167, 43);
			this.textBoxActualGroup2Address.MaxLength = 256;
			this.textBoxActualGroup2Address.Name = "textBoxActualGroup2Address";
			this.textBoxActualGroup2Address.ReadOnly = true;
			this.textBoxActualGroup2Address.Size = new System.Drawing.Size(46, 20);
			this.textBoxActualGroup2Address.TabIndex = 2;
			toolTip.SetToolTip(this.textBoxActualGroup2Address, "Actual group 2 address");
			// 
			// buttonCancel
			// 
			buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.Location = new System.Drawing.Point(12, 483);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(110, 23);
			buttonCancel.TabIndex = 5;
			buttonCancel.Text = "&Cancel";
			toolTip.SetToolTip(buttonCancel, "Close this dialog without applying any changes");
			buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonSave
			// 
			buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			buttonSave.Location = new System.Drawing.Point(195, 483);
			buttonSave.Name = "buttonSave";
			buttonSave.Size = new System.Drawing.Size(110, 23);
			buttonSave.TabIndex = 6;
			buttonSave.Text = "&Save";
			toolTip.SetToolTip(buttonSave, "Let the device persist its current parametrization as well as the settings shown on this dialog");
			buttonSave.UseVisualStyleBackColor = true;
			buttonSave.Click += new System.EventHandler(this.OnButtonSaveClick);
			// 
			// checkBoxStartAsynchronousTamaVM
			// 
			this.checkBoxStartAsynchronousTamaVM.AutoSize = true;
			this.checkBoxStartAsynchronousTamaVM.Location = new System.Drawing.Point(59, 19);
			this.checkBoxStartAsynchronousTamaVM.Name = "checkBoxStartAsynchronousTamaVM";
			this.checkBoxStartAsynchronousTamaVM.Size = new System.Drawing.Size(221, 17);
			this.checkBoxStartAsynchronousTamaVM.TabIndex = 0;
			this.checkBoxStartAsynchronousTamaVM.Text = "Start &asynchronous Tama virtual machine";
			toolTip.SetToolTip(this.checkBoxStartAsynchronousTamaVM, "Start the asynchronous Tama program at startup");
			this.checkBoxStartAsynchronousTamaVM.UseVisualStyleBackColor = true;
			this.checkBoxStartAsynchronousTamaVM.CheckedChanged += new System.EventHandler(this.OnCheckBoxStartAsynchronousTamaVMCheckedChanged);
			// 
			// checkBoxStartIsochronousTamaVM
			// 
			this.checkBoxStartIsochronousTamaVM.AutoSize = true;
			this.checkBoxStartIsochronousTamaVM.Location = new System.Drawing.Point(59, 42);
			this.checkBoxStartIsochronousTamaVM.Name = "checkBoxStartIsochronousTamaVM";
			this.checkBoxStartIsochronousTamaVM.Size = new System.Drawing.Size(212, 17);
			this.checkBoxStartIsochronousTamaVM.TabIndex = 1;
			this.checkBoxStartIsochronousTamaVM.Text = "Start &isochronous Tama virtual machine";
			toolTip.SetToolTip(this.checkBoxStartIsochronousTamaVM, "Start the isochronous Tama program at startup");
			this.checkBoxStartIsochronousTamaVM.UseVisualStyleBackColor = true;
			this.checkBoxStartIsochronousTamaVM.CheckedChanged += new System.EventHandler(this.OnCheckBoxStartIsochronousTamaVMCheckedChanged);
			// 
			// radioButtonUseLocalClock
			// 
			this.radioButtonUseLocalClock.AutoSize = true;
			this.radioButtonUseLocalClock.Location = new System.Drawing.Point(59, 42);
			this.radioButtonUseLocalClock.Name = "radioButtonUseLocalClock";
			this.radioButtonUseLocalClock.Size = new System.Drawing.Size(115, 17);
			this.radioButtonUseLocalClock.TabIndex = 1;
			this.radioButtonUseLocalClock.Text = "&Local device clock";
			toolTip.SetToolTip(this.radioButtonUseLocalClock, "Use internal clock");
			this.radioButtonUseLocalClock.UseVisualStyleBackColor = true;
			this.radioButtonUseLocalClock.CheckedChanged += new System.EventHandler(this.OnRadioButtonUseLocalClockCheckedChanged);
			// 
			// radioButtonUseGlobalTrialinkClock
			// 
			this.radioButtonUseGlobalTrialinkClock.AutoSize = true;
			this.radioButtonUseGlobalTrialinkClock.Checked = true;
			this.radioButtonUseGlobalTrialinkClock.Location = new System.Drawing.Point(59, 19);
			this.radioButtonUseGlobalTrialinkClock.Name = "radioButtonUseGlobalTrialinkClock";
			this.radioButtonUseGlobalTrialinkClock.Size = new System.Drawing.Size(128, 17);
			this.radioButtonUseGlobalTrialinkClock.TabIndex = 0;
			this.radioButtonUseGlobalTrialinkClock.TabStop = true;
			this.radioButtonUseGlobalTrialinkClock.Text = "&Global Tria-Link clock";
			toolTip.SetToolTip(this.radioButtonUseGlobalTrialinkClock, "Use external Tria-Link clock");
			this.radioButtonUseGlobalTrialinkClock.UseVisualStyleBackColor = true;
			// 
			// textBoxStaticStationAddress
			// 
			this.textBoxStaticStationAddress.Location = new System.Drawing.Point(110, 18);
			this.textBoxStaticStationAddress.MaxLength = 256;
			this.textBoxStaticStationAddress.Name = "textBoxStaticStationAddress";
			this.textBoxStaticStationAddress.Size = new System.Drawing.Size(46, 20);
			this.textBoxStaticStationAddress.TabIndex = 1;
			toolTip.SetToolTip(this.textBoxStaticStationAddress, "Unique station address to use at startup (valid range: 1-64)");
			this.textBoxStaticStationAddress.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxStaticStationAddressValidating);
			this.textBoxStaticStationAddress.Validated += new System.EventHandler(this.OnTextBoxStaticAddressValidated);
			// 
			// textBoxStaticGroup3Address
			// 
			this.textBoxStaticGroup3Address.Location = new System.Drawing.Point(224, 43);
			this.textBoxStaticGroup3Address.MaxLength = 256;
			this.textBoxStaticGroup3Address.Name = "textBoxStaticGroup3Address";
			this.textBoxStaticGroup3Address.Size = new System.Drawing.Size(46, 20);
			this.textBoxStaticGroup3Address.TabIndex = 4;
			toolTip.SetToolTip(this.textBoxStaticGroup3Address, "Group 3 address to use at startup\\n (valid range: 129-240, different from all station addresses; 255: not set)");
			this.textBoxStaticGroup3Address.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxStaticGroup3AddressValidating);
			this.textBoxStaticGroup3Address.Validated += new System.EventHandler(this.OnTextBoxStaticAddressValidated);
			// 
			// textBoxStaticGroup1Address
			// 
			this.textBoxStaticGroup1Address.Location = new System.Drawing.Point(110, 43);
			this.textBoxStaticGroup1Address.MaxLength = 256;
			this.textBoxStaticGroup1Address.Name = "textBoxStaticGroup1Address";
			this.textBoxStaticGroup1Address.Size = new System.Drawing.Size(46, 20);
			this.textBoxStaticGroup1Address.TabIndex = 2;
			toolTip.SetToolTip(this.textBoxStaticGroup1Address, "Group 1 address to use at startup\\n (valid range: 129-240, different from all station addresses; 255: not set)");
			this.textBoxStaticGroup1Address.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxStaticGroup1AddressValidating);
			this.textBoxStaticGroup1Address.Validated += new System.EventHandler(this.OnTextBoxStaticAddressValidated);
			// 
			// textBoxStaticGroup2Address
			// 
			this.textBoxStaticGroup2Address.Location = new System.Drawing.Point(167, 43);
			this.textBoxStaticGroup2Address.MaxLength = 256;
			this.textBoxStaticGroup2Address.Name = "textBoxStaticGroup2Address";
			this.textBoxStaticGroup2Address.Size = new System.Drawing.Size(46, 20);
			this.textBoxStaticGroup2Address.TabIndex = 3;
			toolTip.SetToolTip(this.textBoxStaticGroup2Address, "Group 2 address to use at startup\\n (valid range: 129-240, different from all station addresses; 255: not set)");
			this.textBoxStaticGroup2Address.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxStaticGroup2AddressValidating);
			this.textBoxStaticGroup2Address.Validated += new System.EventHandler(this.OnTextBoxStaticAddressValidated);
			// 
			// textBoxStaticStationName
			// 
			this.textBoxStaticStationName.Location = new System.Drawing.Point(116, 17);
			this.textBoxStaticStationName.MaxLength = 256;
			this.textBoxStaticStationName.Name = "textBoxStaticStationName";
			this.textBoxStaticStationName.Size = new System.Drawing.Size(160, 20);
			this.textBoxStaticStationName.TabIndex = 13;
			toolTip.SetToolTip(this.textBoxStaticStationName, "Persisted station name or default station name if not persisted");
			this.textBoxStaticStationName.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxStaticStationNameValidating);
			this.textBoxStaticStationName.Validated += new System.EventHandler(this.OnTextBoxStaticAddressValidated);
			// 
			// radioButtonUseStaticAddresses
			// 
			this.radioButtonUseStaticAddresses.AutoSize = true;
			this.radioButtonUseStaticAddresses.Location = new System.Drawing.Point(59, 42);
			this.radioButtonUseStaticAddresses.Name = "radioButtonUseStaticAddresses";
			this.radioButtonUseStaticAddresses.Size = new System.Drawing.Size(52, 17);
			this.radioButtonUseStaticAddresses.TabIndex = 1;
			this.radioButtonUseStaticAddresses.Text = "&Static";
			toolTip.SetToolTip(this.radioButtonUseStaticAddresses, "Use persisted addresses at startup");
			this.radioButtonUseStaticAddresses.UseVisualStyleBackColor = true;
			this.radioButtonUseStaticAddresses.CheckedChanged += new System.EventHandler(this.OnRadioButtonStationAddressStaticCheckedChanged);
			// 
			// radioButtonUseDynamicAddresses
			// 
			this.radioButtonUseDynamicAddresses.AutoSize = true;
			this.radioButtonUseDynamicAddresses.Checked = true;
			this.radioButtonUseDynamicAddresses.Location = new System.Drawing.Point(59, 19);
			this.radioButtonUseDynamicAddresses.Name = "radioButtonUseDynamicAddresses";
			this.radioButtonUseDynamicAddresses.Size = new System.Drawing.Size(66, 17);
			this.radioButtonUseDynamicAddresses.TabIndex = 0;
			this.radioButtonUseDynamicAddresses.TabStop = true;
			this.radioButtonUseDynamicAddresses.Text = "&Dynamic";
			toolTip.SetToolTip(this.radioButtonUseDynamicAddresses, "Expect addresses from the Tria-Link");
			this.radioButtonUseDynamicAddresses.UseVisualStyleBackColor = true;
			// 
			// groupBoxStaticAddresses
			// 
			this.groupBoxStaticAddresses.Controls.Add(this.buttonCopyFromActual);
			this.groupBoxStaticAddresses.Controls.Add(this.textBoxStaticStationAddress);
			this.groupBoxStaticAddresses.Controls.Add(labelGroupAddressFlash);
			this.groupBoxStaticAddresses.Controls.Add(labelStationAddressFlash);
			this.groupBoxStaticAddresses.Controls.Add(this.textBoxStaticGroup3Address);
			this.groupBoxStaticAddresses.Controls.Add(this.textBoxStaticGroup1Address);
			this.groupBoxStaticAddresses.Controls.Add(this.textBoxStaticGroup2Address);
			this.groupBoxStaticAddresses.Location = new System.Drawing.Point(6, 141);
			this.groupBoxStaticAddresses.Name = "groupBoxStaticAddresses";
			this.groupBoxStaticAddresses.Size = new System.Drawing.Size(281, 70);
			this.groupBoxStaticAddresses.TabIndex = 11;
			this.groupBoxStaticAddresses.TabStop = false;
			this.groupBoxStaticAddresses.Text = "Static Addresses";
			toolTip.SetToolTip(this.groupBoxStaticAddresses, "Adresses which are persisted in the Device and will be used after restart.");
			// 
			// buttonCopyFromActual
			// 
			this.buttonCopyFromActual.Location = new System.Drawing.Point(167, 17);
			this.buttonCopyFromActual.Name = "buttonCopyFromActual";
			this.buttonCopyFromActual.Size = new System.Drawing.Size(103, 23);
			this.buttonCopyFromActual.TabIndex = 0;
			this.buttonCopyFromActual.Text = "Copy from actual";
			this.buttonCopyFromActual.UseVisualStyleBackColor = true;
			this.buttonCopyFromActual.Click += new System.EventHandler(this.OnButtonCopyFromActualClick);
			// 
			// _cancelButton
			// 
			this._cancelButton.ButtonType = Ookii.Dialogs.WinForms.ButtonType.Cancel;
			// 
			// _persistButton
			// 
			this._persistButton.CommandLinkNote = "The device will load the current parametrization during subsequent restarts.";
			this._persistButton.Default = true;
			this._persistButton.Text = "&Save parameters permanently";
			// 
			// groupBoxNames
			// 
			this.groupBoxNames.Controls.Add(this.textBoxStaticStationName);
			this.groupBoxNames.Controls.Add(labelStationNameFlash);
			this.groupBoxNames.Location = new System.Drawing.Point(12, 359);
			this.groupBoxNames.Name = "groupBoxNames";
			this.groupBoxNames.Size = new System.Drawing.Size(293, 44);
			this.groupBoxNames.TabIndex = 3;
			this.groupBoxNames.TabStop = false;
			this.groupBoxNames.Text = "Station Name ";
			// 
			// labelStationNameFlash
			// 
			labelStationNameFlash.AutoSize = true;
			labelStationNameFlash.Location = new System.Drawing.Point(8, 20);
			labelStationNameFlash.Name = "labelStationNameFlash";
			labelStationNameFlash.Size = new System.Drawing.Size(68, 13);
			labelStationNameFlash.TabIndex = 12;
			labelStationNameFlash.Text = "Static Name:";
			// 
			// groupBoxTamaVmStartup
			// 
			this.groupBoxTamaVmStartup.Controls.Add(pictureBox3);
			this.groupBoxTamaVmStartup.Controls.Add(this.checkBoxStartIsochronousTamaVM);
			this.groupBoxTamaVmStartup.Controls.Add(this.checkBoxStartAsynchronousTamaVM);
			this.groupBoxTamaVmStartup.Location = new System.Drawing.Point(12, 409);
			this.groupBoxTamaVmStartup.Name = "groupBoxTamaVmStartup";
			this.groupBoxTamaVmStartup.Size = new System.Drawing.Size(293, 66);
			this.groupBoxTamaVmStartup.TabIndex = 4;
			this.groupBoxTamaVmStartup.TabStop = false;
			this.groupBoxTamaVmStartup.Text = "Tama startup";
			// 
			// groupBoxClockSource
			// 
			this.groupBoxClockSource.Controls.Add(this.radioButtonUseLocalClock);
			this.groupBoxClockSource.Controls.Add(pictureBox1);
			this.groupBoxClockSource.Controls.Add(this.radioButtonUseGlobalTrialinkClock);
			this.groupBoxClockSource.Location = new System.Drawing.Point(12, 63);
			this.groupBoxClockSource.Name = "groupBoxClockSource";
			this.groupBoxClockSource.Size = new System.Drawing.Size(293, 66);
			this.groupBoxClockSource.TabIndex = 1;
			this.groupBoxClockSource.TabStop = false;
			this.groupBoxClockSource.Text = "Clock Source";
			// 
			// groupBoxAddressesSource
			// 
			this.groupBoxAddressesSource.Controls.Add(this.groupBoxStaticAddresses);
			this.groupBoxAddressesSource.Controls.Add(groupBoxActualAddresses);
			this.groupBoxAddressesSource.Controls.Add(pictureBox2);
			this.groupBoxAddressesSource.Controls.Add(this.radioButtonUseStaticAddresses);
			this.groupBoxAddressesSource.Controls.Add(this.radioButtonUseDynamicAddresses);
			this.groupBoxAddressesSource.Location = new System.Drawing.Point(12, 135);
			this.groupBoxAddressesSource.Name = "groupBoxAddressesSource";
			this.groupBoxAddressesSource.Size = new System.Drawing.Size(293, 218);
			this.groupBoxAddressesSource.TabIndex = 2;
			this.groupBoxAddressesSource.TabStop = false;
			this.groupBoxAddressesSource.Text = "Addresses Source";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// _activationTaskDialog
			// 
			this._activationTaskDialog.Buttons.Add(this._persistButton);
			this._activationTaskDialog.Buttons.Add(this._reloadButton);
			this._activationTaskDialog.Buttons.Add(this._disableButton);
			this._activationTaskDialog.Buttons.Add(this._cancelButton);
			this._activationTaskDialog.ButtonStyle = Ookii.Dialogs.WinForms.TaskDialogButtonStyle.CommandLinks;
			this._activationTaskDialog.Content = "If you don't save the configuration, it will be lost after a restart or power-on of the device.";
			this._activationTaskDialog.EnableHyperlinks = true;
			this._activationTaskDialog.ExpandedInformation = resources.GetString("_activationTaskDialog.ExpandedInformation");
			this._activationTaskDialog.ExpandFooterArea = true;
			this._activationTaskDialog.WindowTitle = "Manage Persistence";
			this._activationTaskDialog.ButtonClicked += new System.EventHandler<Ookii.Dialogs.WinForms.TaskDialogItemClickedEventArgs>(this.OnTaskDialogButtonClicked);
			this._activationTaskDialog.HyperlinkClicked += new System.EventHandler<Ookii.Dialogs.WinForms.HyperlinkClickedEventArgs>(this.OnHyperlinkClicked);
			// 
			// _reloadButton
			// 
			this._reloadButton.CommandLinkNote = "Discard the current configuration, reloading persistent parameters.";
			this._reloadButton.Text = "&Revert to persistent state";
			// 
			// _disableButton
			// 
			this._disableButton.CommandLinkNote = "The device will load the factory settings during subsequent restarts.";
			this._disableButton.Text = "&Disable persistence";
			// 
			// DeviceStartupSettingsDialog
			// 
			this.AcceptButton = buttonSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = buttonCancel;
			this.ClientSize = new System.Drawing.Size(317, 518);
			this.Controls.Add(this.groupBoxNames);
			this.Controls.Add(buttonSave);
			this.Controls.Add(buttonCancel);
			this.Controls.Add(this.groupBoxAddressesSource);
			this.Controls.Add(this.groupBoxClockSource);
			this.Controls.Add(this.groupBoxTamaVmStartup);
			this.Controls.Add(groupBoxStandAloneStartup);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DeviceStartupSettingsDialog";
			this.ShowInTaskbar = false;
			this.Text = "Device Persistence Settings";
			this.UseSystemFont = true;
			groupBoxStandAloneStartup.ResumeLayout(false);
			groupBoxStandAloneStartup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
			groupBoxActualAddresses.ResumeLayout(false);
			groupBoxActualAddresses.PerformLayout();
			this.groupBoxStaticAddresses.ResumeLayout(false);
			this.groupBoxStaticAddresses.PerformLayout();
			this.groupBoxNames.ResumeLayout(false);
			this.groupBoxNames.PerformLayout();
			this.groupBoxTamaVmStartup.ResumeLayout(false);
			this.groupBoxTamaVmStartup.PerformLayout();
			this.groupBoxClockSource.ResumeLayout(false);
			this.groupBoxClockSource.PerformLayout();
			this.groupBoxAddressesSource.ResumeLayout(false);
			this.groupBoxAddressesSource.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		System.ComponentModel.IContainer components;
		System.Windows.Forms.RadioButton radioButtonActivated;
		System.Windows.Forms.CheckBox checkBoxStartAsynchronousTamaVM;
		System.Windows.Forms.RadioButton radioButtonDeactivated;
		System.Windows.Forms.GroupBox groupBoxTamaVmStartup;
		System.Windows.Forms.CheckBox checkBoxStartIsochronousTamaVM;
		System.Windows.Forms.GroupBox groupBoxClockSource;
		System.Windows.Forms.RadioButton radioButtonUseLocalClock;
		System.Windows.Forms.RadioButton radioButtonUseGlobalTrialinkClock;
		System.Windows.Forms.GroupBox groupBoxAddressesSource;
		System.Windows.Forms.RadioButton radioButtonUseStaticAddresses;
		System.Windows.Forms.RadioButton radioButtonUseDynamicAddresses;
		System.Windows.Forms.TextBox textBoxActualStationAddress;
		System.Windows.Forms.TextBox textBoxActualGroup1Address;
		System.Windows.Forms.TextBox textBoxActualGroup2Address;
		System.Windows.Forms.TextBox textBoxActualGroup3Address;
		System.Windows.Forms.GroupBox groupBoxStaticAddresses;
		System.Windows.Forms.TextBox textBoxStaticStationAddress;
		System.Windows.Forms.TextBox textBoxStaticGroup3Address;
		System.Windows.Forms.TextBox textBoxStaticGroup1Address;
		System.Windows.Forms.TextBox textBoxStaticGroup2Address;
		System.Windows.Forms.Button buttonCopyFromActual;
		System.Windows.Forms.ErrorProvider errorProvider;
		System.Windows.Forms.TextBox textBoxStaticStationName;
		System.Windows.Forms.GroupBox groupBoxNames;
		Ookii.Dialogs.WinForms.TaskDialog _activationTaskDialog;
		Ookii.Dialogs.WinForms.TaskDialogButton _disableButton;
		Ookii.Dialogs.WinForms.TaskDialogButton _reloadButton;
		Ookii.Dialogs.WinForms.TaskDialogButton _persistButton;
		Ookii.Dialogs.WinForms.TaskDialogButton _cancelButton;
	}
}
