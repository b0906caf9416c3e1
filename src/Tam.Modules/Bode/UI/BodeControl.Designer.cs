namespace Melbenex.Bode.UI
{
	partial class BodeControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.settingsBox = new System.Windows.Forms.GroupBox();
			this.maximumSignal4Setting = new Melbenex.UI.FloatingUpDown();
			this.maximumSignal4Unit = new System.Windows.Forms.Label();
			this.maximumSignal4Label = new System.Windows.Forms.Label();
			this.maximumSignal3Setting = new Melbenex.UI.FloatingUpDown();
			this.maximumSignal2Setting = new Melbenex.UI.FloatingUpDown();
			this.maximumSignal1Setting = new Melbenex.UI.FloatingUpDown();
			this.waitBeforeAcquireSetting = new Melbenex.UI.FloatingUpDown();
			this.frequencyStepsSetting = new Melbenex.UI.FloatingUpDown();
			this.frequencyRangeMaximumSetting = new Melbenex.UI.FloatingUpDown();
			this.frequencyRangeMinimumSetting = new Melbenex.UI.FloatingUpDown();
			this.measurementMethodGroupBox = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.measurementMethodComboBox = new System.Windows.Forms.ComboBox();
			this.maximumSignal1Unit = new System.Windows.Forms.Label();
			this.maximumSignal2Unit = new System.Windows.Forms.Label();
			this.maximumSignal3Unit = new System.Windows.Forms.Label();
			this.waitBeforeAcquireUnit = new System.Windows.Forms.Label();
			this.frequencyRangeMaximumUnit = new System.Windows.Forms.Label();
			this.frequencyRangeMinimumUnit = new System.Windows.Forms.Label();
			this.maximumSignal1Label = new System.Windows.Forms.Label();
			this.maximumSignal2Label = new System.Windows.Forms.Label();
			this.maximumSignal3Label = new System.Windows.Forms.Label();
			this.waitBeforeAcquireLabel = new System.Windows.Forms.Label();
			this.frequencyStepsLabel = new System.Windows.Forms.Label();
			this.frequencyRangeMaximumLabel = new System.Windows.Forms.Label();
			this.frequencyRangeMinimumLabel = new System.Windows.Forms.Label();
			this.spacingBox = new System.Windows.Forms.GroupBox();
			this.linearSpacingButton = new System.Windows.Forms.RadioButton();
			this.logarithmicSpacingButton = new System.Windows.Forms.RadioButton();
			this.stopButton = new System.Windows.Forms.Button();
			this.exitButton = new System.Windows.Forms.Button();
			this.startButton = new System.Windows.Forms.Button();
			this.notesBox = new System.Windows.Forms.GroupBox();
			this.notesLabel = new System.Windows.Forms.Label();
			this.graphicalFeedbackBox = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.signal4Graph = new NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper();
			this.signal4Plot = new NationalInstruments.UI.WaveformPlot();
			this.xAxis1 = new NationalInstruments.UI.XAxis();
			this.yAxis1 = new NationalInstruments.UI.YAxis();
			this.signal1Graph = new NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper();
			this.signal1Plot = new NationalInstruments.UI.WaveformPlot();
			this.signal1XAxis = new NationalInstruments.UI.XAxis();
			this.signal1YAxis = new NationalInstruments.UI.YAxis();
			this.signal2Graph = new NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper();
			this.signal2Plot = new NationalInstruments.UI.WaveformPlot();
			this.signal2XAxis = new NationalInstruments.UI.XAxis();
			this.signal2YAxis = new NationalInstruments.UI.YAxis();
			this.signal3Graph = new NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper();
			this.signal3Plot = new NationalInstruments.UI.WaveformPlot();
			this.signal3XAxis = new NationalInstruments.UI.XAxis();
			this.signal3YAxis = new NationalInstruments.UI.YAxis();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.settingsBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.maximumSignal4Setting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maximumSignal3Setting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maximumSignal2Setting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maximumSignal1Setting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.waitBeforeAcquireSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frequencyStepsSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frequencyRangeMaximumSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frequencyRangeMinimumSetting)).BeginInit();
			this.measurementMethodGroupBox.SuspendLayout();
			this.spacingBox.SuspendLayout();
			this.notesBox.SuspendLayout();
			this.graphicalFeedbackBox.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.signal4Graph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.signal1Graph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.signal2Graph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.signal3Graph)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// settingsBox
			// 
			this.settingsBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.settingsBox.Controls.Add(this.maximumSignal4Setting);
			this.settingsBox.Controls.Add(this.maximumSignal4Unit);
			this.settingsBox.Controls.Add(this.maximumSignal4Label);
			this.settingsBox.Controls.Add(this.maximumSignal3Setting);
			this.settingsBox.Controls.Add(this.maximumSignal2Setting);
			this.settingsBox.Controls.Add(this.maximumSignal1Setting);
			this.settingsBox.Controls.Add(this.waitBeforeAcquireSetting);
			this.settingsBox.Controls.Add(this.frequencyStepsSetting);
			this.settingsBox.Controls.Add(this.frequencyRangeMaximumSetting);
			this.settingsBox.Controls.Add(this.frequencyRangeMinimumSetting);
			this.settingsBox.Controls.Add(this.measurementMethodGroupBox);
			this.settingsBox.Controls.Add(this.maximumSignal1Unit);
			this.settingsBox.Controls.Add(this.maximumSignal2Unit);
			this.settingsBox.Controls.Add(this.maximumSignal3Unit);
			this.settingsBox.Controls.Add(this.waitBeforeAcquireUnit);
			this.settingsBox.Controls.Add(this.frequencyRangeMaximumUnit);
			this.settingsBox.Controls.Add(this.frequencyRangeMinimumUnit);
			this.settingsBox.Controls.Add(this.maximumSignal1Label);
			this.settingsBox.Controls.Add(this.maximumSignal2Label);
			this.settingsBox.Controls.Add(this.maximumSignal3Label);
			this.settingsBox.Controls.Add(this.waitBeforeAcquireLabel);
			this.settingsBox.Controls.Add(this.frequencyStepsLabel);
			this.settingsBox.Controls.Add(this.frequencyRangeMaximumLabel);
			this.settingsBox.Controls.Add(this.frequencyRangeMinimumLabel);
			this.settingsBox.Controls.Add(this.spacingBox);
			this.settingsBox.Location = new System.Drawing.Point(452, 3);
			this.settingsBox.MinimumSize = new System.Drawing.Size(226, 275);
			this.settingsBox.Name = "settingsBox";
			this.settingsBox.Size = new System.Drawing.Size(295, 301);
			this.settingsBox.TabIndex = 0;
			this.settingsBox.TabStop = false;
			this.settingsBox.Text = "Settings";
			// 
			// maximumSignal4Setting
			// 
			this.maximumSignal4Setting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.maximumSignal4Setting.Location = new System.Drawing.Point(183, 201);
			this.maximumSignal4Setting.Name = "maximumSignal4Setting";
			this.maximumSignal4Setting.Size = new System.Drawing.Size(78, 20);
			this.maximumSignal4Setting.TabIndex = 7;
			this.maximumSignal4Setting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maximumSignal4Setting.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			// 
			// maximumSignal4Unit
			// 
			this.maximumSignal4Unit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.maximumSignal4Unit.AutoSize = true;
			this.maximumSignal4Unit.Location = new System.Drawing.Point(267, 203);
			this.maximumSignal4Unit.Name = "maximumSignal4Unit";
			this.maximumSignal4Unit.Size = new System.Drawing.Size(18, 15);
			this.maximumSignal4Unit.TabIndex = 102;
			this.maximumSignal4Unit.Text = "m";
			// 
			// maximumSignal4Label
			// 
			this.maximumSignal4Label.AutoSize = true;
			this.maximumSignal4Label.Location = new System.Drawing.Point(6, 203);
			this.maximumSignal4Label.Name = "maximumSignal4Label";
			this.maximumSignal4Label.Size = new System.Drawing.Size(31, 15);
			this.maximumSignal4Label.TabIndex = 101;
			this.maximumSignal4Label.Text = "Max";
			// 
			// maximumSignal3Setting
			// 
			this.maximumSignal3Setting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.maximumSignal3Setting.Location = new System.Drawing.Point(183, 175);
			this.maximumSignal3Setting.Name = "maximumSignal3Setting";
			this.maximumSignal3Setting.Size = new System.Drawing.Size(78, 20);
			this.maximumSignal3Setting.TabIndex = 6;
			this.maximumSignal3Setting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maximumSignal3Setting.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			// 
			// maximumSignal2Setting
			// 
			this.maximumSignal2Setting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.maximumSignal2Setting.Location = new System.Drawing.Point(183, 149);
			this.maximumSignal2Setting.Name = "maximumSignal2Setting";
			this.maximumSignal2Setting.Size = new System.Drawing.Size(78, 20);
			this.maximumSignal2Setting.TabIndex = 5;
			this.maximumSignal2Setting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maximumSignal2Setting.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			// 
			// maximumSignal1Setting
			// 
			this.maximumSignal1Setting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.maximumSignal1Setting.Location = new System.Drawing.Point(183, 123);
			this.maximumSignal1Setting.Name = "maximumSignal1Setting";
			this.maximumSignal1Setting.Size = new System.Drawing.Size(78, 20);
			this.maximumSignal1Setting.TabIndex = 4;
			this.maximumSignal1Setting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.maximumSignal1Setting.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			// 
			// waitBeforeAcquireSetting
			// 
			this.waitBeforeAcquireSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.waitBeforeAcquireSetting.DecimalPlaces = 2;
			this.waitBeforeAcquireSetting.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.waitBeforeAcquireSetting.Location = new System.Drawing.Point(183, 97);
			this.waitBeforeAcquireSetting.Name = "waitBeforeAcquireSetting";
			this.waitBeforeAcquireSetting.Size = new System.Drawing.Size(78, 20);
			this.waitBeforeAcquireSetting.TabIndex = 3;
			this.waitBeforeAcquireSetting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.waitBeforeAcquireSetting.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			// 
			// frequencyStepsSetting
			// 
			this.frequencyStepsSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.frequencyStepsSetting.Location = new System.Drawing.Point(183, 71);
			this.frequencyStepsSetting.Name = "frequencyStepsSetting";
			this.frequencyStepsSetting.Size = new System.Drawing.Size(78, 20);
			this.frequencyStepsSetting.TabIndex = 2;
			this.frequencyStepsSetting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.frequencyStepsSetting.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			// 
			// frequencyRangeMaximumSetting
			// 
			this.frequencyRangeMaximumSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.frequencyRangeMaximumSetting.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.frequencyRangeMaximumSetting.Location = new System.Drawing.Point(183, 45);
			this.frequencyRangeMaximumSetting.Name = "frequencyRangeMaximumSetting";
			this.frequencyRangeMaximumSetting.Size = new System.Drawing.Size(78, 20);
			this.frequencyRangeMaximumSetting.TabIndex = 1;
			this.frequencyRangeMaximumSetting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.frequencyRangeMaximumSetting.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.frequencyRangeMaximumSetting.ValueChanged += new System.EventHandler(this.OnFrequencyRangeMaximumSettingValueChanged);
			// 
			// frequencyRangeMinimumSetting
			// 
			this.frequencyRangeMinimumSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.frequencyRangeMinimumSetting.DecimalPlaces = 1;
			this.frequencyRangeMinimumSetting.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.frequencyRangeMinimumSetting.Location = new System.Drawing.Point(183, 19);
			this.frequencyRangeMinimumSetting.Name = "frequencyRangeMinimumSetting";
			this.frequencyRangeMinimumSetting.Size = new System.Drawing.Size(78, 20);
			this.frequencyRangeMinimumSetting.TabIndex = 0;
			this.frequencyRangeMinimumSetting.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.frequencyRangeMinimumSetting.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.frequencyRangeMinimumSetting.ValueChanged += new System.EventHandler(this.OnFrequencyRangeMinimumSettingValueChanged);
			// 
			// measurementMethodGroupBox
			// 
			this.measurementMethodGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.measurementMethodGroupBox.Controls.Add(this.label1);
			this.measurementMethodGroupBox.Controls.Add(this.measurementMethodComboBox);
			this.measurementMethodGroupBox.Location = new System.Drawing.Point(115, 227);
			this.measurementMethodGroupBox.Name = "measurementMethodGroupBox";
			this.measurementMethodGroupBox.Size = new System.Drawing.Size(169, 68);
			this.measurementMethodGroupBox.TabIndex = 9;
			this.measurementMethodGroupBox.TabStop = false;
			this.measurementMethodGroupBox.Text = "Bode Measurement ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(49, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Method";
			// 
			// measurementMethodComboBox
			// 
			this.measurementMethodComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.measurementMethodComboBox.DisplayMember = "Name";
			this.measurementMethodComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.measurementMethodComboBox.Items.AddRange(new object[] {
			"Open Loop Bode",
			"Closed Loop Current Controller Test",
			"Closed Loop Position Controller Test"});
			this.measurementMethodComboBox.Location = new System.Drawing.Point(6, 41);
			this.measurementMethodComboBox.Name = "measurementMethodComboBox";
			this.measurementMethodComboBox.Size = new System.Drawing.Size(157, 21);
			this.measurementMethodComboBox.TabIndex = 1;
			this.measurementMethodComboBox.SelectedIndexChanged += new System.EventHandler(this.OnMeasurementMethodComboBoxSelectedIndexChanged);
			// 
			// maximumSignal1Unit
			// 
			this.maximumSignal1Unit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.maximumSignal1Unit.AutoSize = true;
			this.maximumSignal1Unit.Location = new System.Drawing.Point(267, 125);
			this.maximumSignal1Unit.Name = "maximumSignal1Unit";
			this.maximumSignal1Unit.Size = new System.Drawing.Size(14, 15);
			this.maximumSignal1Unit.TabIndex = 25;
			this.maximumSignal1Unit.Text = "V";
			// 
			// maximumSignal2Unit
			// 
			this.maximumSignal2Unit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.maximumSignal2Unit.AutoSize = true;
			this.maximumSignal2Unit.Location = new System.Drawing.Point(267, 151);
			this.maximumSignal2Unit.Name = "maximumSignal2Unit";
			this.maximumSignal2Unit.Size = new System.Drawing.Size(14, 15);
			this.maximumSignal2Unit.TabIndex = 24;
			this.maximumSignal2Unit.Text = "A";
			// 
			// maximumSignal3Unit
			// 
			this.maximumSignal3Unit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.maximumSignal3Unit.AutoSize = true;
			this.maximumSignal3Unit.Location = new System.Drawing.Point(267, 177);
			this.maximumSignal3Unit.Name = "maximumSignal3Unit";
			this.maximumSignal3Unit.Size = new System.Drawing.Size(18, 15);
			this.maximumSignal3Unit.TabIndex = 23;
			this.maximumSignal3Unit.Text = "m";
			// 
			// waitBeforeAcquireUnit
			// 
			this.waitBeforeAcquireUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.waitBeforeAcquireUnit.AutoSize = true;
			this.waitBeforeAcquireUnit.Location = new System.Drawing.Point(267, 99);
			this.waitBeforeAcquireUnit.Name = "waitBeforeAcquireUnit";
			this.waitBeforeAcquireUnit.Size = new System.Drawing.Size(13, 15);
			this.waitBeforeAcquireUnit.TabIndex = 22;
			this.waitBeforeAcquireUnit.Text = "s";
			// 
			// frequencyRangeMaximumUnit
			// 
			this.frequencyRangeMaximumUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.frequencyRangeMaximumUnit.AutoSize = true;
			this.frequencyRangeMaximumUnit.Location = new System.Drawing.Point(267, 47);
			this.frequencyRangeMaximumUnit.Name = "frequencyRangeMaximumUnit";
			this.frequencyRangeMaximumUnit.Size = new System.Drawing.Size(22, 15);
			this.frequencyRangeMaximumUnit.TabIndex = 20;
			this.frequencyRangeMaximumUnit.Text = "Hz";
			// 
			// frequencyRangeMinimumUnit
			// 
			this.frequencyRangeMinimumUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.frequencyRangeMinimumUnit.AutoSize = true;
			this.frequencyRangeMinimumUnit.Location = new System.Drawing.Point(267, 21);
			this.frequencyRangeMinimumUnit.Name = "frequencyRangeMinimumUnit";
			this.frequencyRangeMinimumUnit.Size = new System.Drawing.Size(22, 15);
			this.frequencyRangeMinimumUnit.TabIndex = 19;
			this.frequencyRangeMinimumUnit.Text = "Hz";
			// 
			// maximumSignal1Label
			// 
			this.maximumSignal1Label.AutoSize = true;
			this.maximumSignal1Label.Location = new System.Drawing.Point(6, 125);
			this.maximumSignal1Label.Name = "maximumSignal1Label";
			this.maximumSignal1Label.Size = new System.Drawing.Size(31, 15);
			this.maximumSignal1Label.TabIndex = 11;
			this.maximumSignal1Label.Text = "Max";
			// 
			// maximumSignal2Label
			// 
			this.maximumSignal2Label.AutoSize = true;
			this.maximumSignal2Label.Location = new System.Drawing.Point(6, 151);
			this.maximumSignal2Label.Name = "maximumSignal2Label";
			this.maximumSignal2Label.Size = new System.Drawing.Size(31, 15);
			this.maximumSignal2Label.TabIndex = 10;
			this.maximumSignal2Label.Text = "Max";
			// 
			// maximumSignal3Label
			// 
			this.maximumSignal3Label.AutoSize = true;
			this.maximumSignal3Label.Location = new System.Drawing.Point(6, 177);
			this.maximumSignal3Label.Name = "maximumSignal3Label";
			this.maximumSignal3Label.Size = new System.Drawing.Size(31, 15);
			this.maximumSignal3Label.TabIndex = 9;
			this.maximumSignal3Label.Text = "Max";
			// 
			// waitBeforeAcquireLabel
			// 
			this.waitBeforeAcquireLabel.AutoSize = true;
			this.waitBeforeAcquireLabel.Location = new System.Drawing.Point(6, 99);
			this.waitBeforeAcquireLabel.Name = "waitBeforeAcquireLabel";
			this.waitBeforeAcquireLabel.Size = new System.Drawing.Size(114, 15);
			this.waitBeforeAcquireLabel.TabIndex = 8;
			this.waitBeforeAcquireLabel.Text = "Wait Before Acquire";
			// 
			// frequencyStepsLabel
			// 
			this.frequencyStepsLabel.AutoSize = true;
			this.frequencyStepsLabel.Location = new System.Drawing.Point(6, 73);
			this.frequencyStepsLabel.Name = "frequencyStepsLabel";
			this.frequencyStepsLabel.Size = new System.Drawing.Size(98, 15);
			this.frequencyStepsLabel.TabIndex = 99;
			this.frequencyStepsLabel.Text = "Frequency Steps";
			// 
			// frequencyRangeMaximumLabel
			// 
			this.frequencyRangeMaximumLabel.AutoSize = true;
			this.frequencyRangeMaximumLabel.Location = new System.Drawing.Point(6, 47);
			this.frequencyRangeMaximumLabel.Name = "frequencyRangeMaximumLabel";
			this.frequencyRangeMaximumLabel.Size = new System.Drawing.Size(91, 15);
			this.frequencyRangeMaximumLabel.TabIndex = 99;
			this.frequencyRangeMaximumLabel.Text = "Max Frequency";
			// 
			// frequencyRangeMinimumLabel
			// 
			this.frequencyRangeMinimumLabel.AutoSize = true;
			this.frequencyRangeMinimumLabel.Location = new System.Drawing.Point(6, 21);
			this.frequencyRangeMinimumLabel.Name = "frequencyRangeMinimumLabel";
			this.frequencyRangeMinimumLabel.Size = new System.Drawing.Size(88, 15);
			this.frequencyRangeMinimumLabel.TabIndex = 0;
			this.frequencyRangeMinimumLabel.Text = "Min Frequency";
			// 
			// spacingBox
			// 
			this.spacingBox.Controls.Add(this.linearSpacingButton);
			this.spacingBox.Controls.Add(this.logarithmicSpacingButton);
			this.spacingBox.Location = new System.Drawing.Point(6, 227);
			this.spacingBox.Name = "spacingBox";
			this.spacingBox.Size = new System.Drawing.Size(103, 68);
			this.spacingBox.TabIndex = 8;
			this.spacingBox.TabStop = false;
			this.spacingBox.Text = "Spacing";
			// 
			// linearSpacingButton
			// 
			this.linearSpacingButton.AutoSize = true;
			this.linearSpacingButton.Location = new System.Drawing.Point(6, 42);
			this.linearSpacingButton.Name = "linearSpacingButton";
			this.linearSpacingButton.Size = new System.Drawing.Size(60, 19);
			this.linearSpacingButton.TabIndex = 1;
			this.linearSpacingButton.Text = "Linear";
			this.linearSpacingButton.UseVisualStyleBackColor = true;
			// 
			// logarithmicSpacingButton
			// 
			this.logarithmicSpacingButton.AutoSize = true;
			this.logarithmicSpacingButton.Checked = true;
			this.logarithmicSpacingButton.Location = new System.Drawing.Point(6, 19);
			this.logarithmicSpacingButton.Name = "logarithmicSpacingButton";
			this.logarithmicSpacingButton.Size = new System.Drawing.Size(90, 19);
			this.logarithmicSpacingButton.TabIndex = 0;
			this.logarithmicSpacingButton.TabStop = true;
			this.logarithmicSpacingButton.Text = "Logarithmic";
			this.logarithmicSpacingButton.UseVisualStyleBackColor = true;
			// 
			// stopButton
			// 
			this.stopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.stopButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.stopButton.Enabled = false;
			this.stopButton.Location = new System.Drawing.Point(553, 479);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(80, 44);
			this.stopButton.TabIndex = 4;
			this.stopButton.Text = "Stop";
			this.stopButton.UseVisualStyleBackColor = false;
			this.stopButton.Click += new System.EventHandler(this.OnStopButtonClick);
			// 
			// exitButton
			// 
			this.exitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.exitButton.Location = new System.Drawing.Point(664, 479);
			this.exitButton.Name = "exitButton";
			this.exitButton.Size = new System.Drawing.Size(80, 44);
			this.exitButton.TabIndex = 5;
			this.exitButton.Text = "Exit";
			this.exitButton.UseVisualStyleBackColor = true;
			this.exitButton.Click += new System.EventHandler(this.OnExitButtonClick);
			// 
			// startButton
			// 
			this.startButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.startButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.startButton.Location = new System.Drawing.Point(458, 479);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(80, 44);
			this.startButton.TabIndex = 3;
			this.startButton.Text = "Start";
			this.startButton.UseVisualStyleBackColor = false;
			this.startButton.Click += new System.EventHandler(this.OnStartButtonClick);
			// 
			// notesBox
			// 
			this.notesBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.notesBox.Controls.Add(this.notesLabel);
			this.notesBox.Location = new System.Drawing.Point(452, 310);
			this.notesBox.Name = "notesBox";
			this.notesBox.Size = new System.Drawing.Size(295, 132);
			this.notesBox.TabIndex = 1;
			this.notesBox.TabStop = false;
			this.notesBox.Text = "Notes";
			// 
			// notesLabel
			// 
			this.notesLabel.AutoSize = true;
			this.notesLabel.Location = new System.Drawing.Point(6, 16);
			this.notesLabel.Name = "notesLabel";
			this.notesLabel.Size = new System.Drawing.Size(165, 15);
			this.notesLabel.TabIndex = 99;
			this.notesLabel.Text = "Ready for new measurement";
			// 
			// graphicalFeedbackBox
			// 
			this.graphicalFeedbackBox.Controls.Add(this.tableLayoutPanel);
			this.graphicalFeedbackBox.Dock = System.Windows.Forms.DockStyle.Left;
			this.graphicalFeedbackBox.Location = new System.Drawing.Point(3, 3);
			this.graphicalFeedbackBox.Name = "graphicalFeedbackBox";
			this.graphicalFeedbackBox.Size = new System.Drawing.Size(449, 546);
			this.graphicalFeedbackBox.TabIndex = 6;
			this.graphicalFeedbackBox.TabStop = false;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.signal4Graph, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.signal1Graph, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.signal2Graph, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.signal3Graph, 0, 2);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 4;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(443, 527);
			this.tableLayoutPanel.TabIndex = 2;
			// 
			// signal4Graph
			// 
			this.signal4Graph.Border = NationalInstruments.UI.Border.None;
			this.signal4Graph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.signal4Graph.InteractionMode = default(NationalInstruments.UI.GraphInteractionModes);
			this.signal4Graph.Location = new System.Drawing.Point(3, 396);
			this.signal4Graph.Name = "signal4Graph";
			this.signal4Graph.PlotAreaColor = System.Drawing.Color.Azure;
			this.signal4Graph.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
			this.signal4Plot});
			this.signal4Graph.SelectionColor = System.Drawing.SystemColors.MenuHighlight;
			this.signal4Graph.Size = new System.Drawing.Size(437, 128);
			this.signal4Graph.TabIndex = 3;
			this.signal4Graph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
			this.xAxis1});
			this.signal4Graph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
			this.yAxis1});
			// 
			// signal4Plot
			// 
			this.signal4Plot.LineColor = System.Drawing.SystemColors.ActiveCaption;
			this.signal4Plot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
			this.signal4Plot.LineStep = NationalInstruments.UI.LineStep.XYStep;
			this.signal4Plot.XAxis = this.xAxis1;
			this.signal4Plot.YAxis = this.yAxis1;
			// 
			// xAxis1
			// 
			this.xAxis1.Caption = "t [s]";
			this.xAxis1.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
			// 
			// signal1Graph
			// 
			this.signal1Graph.Border = NationalInstruments.UI.Border.None;
			this.signal1Graph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.signal1Graph.InteractionMode = default(NationalInstruments.UI.GraphInteractionModes);
			this.signal1Graph.Location = new System.Drawing.Point(3, 3);
			this.signal1Graph.Name = "signal1Graph";
			this.signal1Graph.PlotAreaColor = System.Drawing.Color.Azure;
			this.signal1Graph.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
			this.signal1Plot});
			this.signal1Graph.SelectionColor = System.Drawing.SystemColors.MenuHighlight;
			this.signal1Graph.Size = new System.Drawing.Size(437, 125);
			this.signal1Graph.TabIndex = 0;
			this.signal1Graph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
			this.signal1XAxis});
			this.signal1Graph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
			this.signal1YAxis});
			// 
			// signal1Plot
			// 
			this.signal1Plot.LineColor = System.Drawing.SystemColors.ActiveCaption;
			this.signal1Plot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
			this.signal1Plot.LineStep = NationalInstruments.UI.LineStep.XYStep;
			this.signal1Plot.XAxis = this.signal1XAxis;
			this.signal1Plot.YAxis = this.signal1YAxis;
			// 
			// signal1XAxis
			// 
			this.signal1XAxis.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
			// 
			// signal2Graph
			// 
			this.signal2Graph.Border = NationalInstruments.UI.Border.None;
			this.signal2Graph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.signal2Graph.InteractionMode = default(NationalInstruments.UI.GraphInteractionModes);
			this.signal2Graph.Location = new System.Drawing.Point(3, 134);
			this.signal2Graph.Name = "signal2Graph";
			this.signal2Graph.PlotAreaColor = System.Drawing.Color.Azure;
			this.signal2Graph.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
			this.signal2Plot});
			this.signal2Graph.SelectionColor = System.Drawing.SystemColors.MenuHighlight;
			this.signal2Graph.Size = new System.Drawing.Size(437, 125);
			this.signal2Graph.TabIndex = 1;
			this.signal2Graph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
			this.signal2XAxis});
			this.signal2Graph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
			this.signal2YAxis});
			// 
			// signal2Plot
			// 
			this.signal2Plot.LineColor = System.Drawing.SystemColors.ActiveCaption;
			this.signal2Plot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
			this.signal2Plot.LineStep = NationalInstruments.UI.LineStep.XYStep;
			this.signal2Plot.XAxis = this.signal2XAxis;
			this.signal2Plot.YAxis = this.signal2YAxis;
			// 
			// signal2XAxis
			// 
			this.signal2XAxis.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
			// 
			// signal3Graph
			// 
			this.signal3Graph.Border = NationalInstruments.UI.Border.None;
			this.signal3Graph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.signal3Graph.InteractionMode = default(NationalInstruments.UI.GraphInteractionModes);
			this.signal3Graph.Location = new System.Drawing.Point(3, 265);
			this.signal3Graph.Name = "signal3Graph";
			this.signal3Graph.PlotAreaColor = System.Drawing.Color.Azure;
			this.signal3Graph.Plots.AddRange(new NationalInstruments.UI.WaveformPlot[] {
			this.signal3Plot});
			this.signal3Graph.SelectionColor = System.Drawing.SystemColors.MenuHighlight;
			this.signal3Graph.Size = new System.Drawing.Size(437, 125);
			this.signal3Graph.TabIndex = 2;
			this.signal3Graph.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
			this.signal3XAxis});
			this.signal3Graph.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
			this.signal3YAxis});
			// 
			// signal3Plot
			// 
			this.signal3Plot.LineColor = System.Drawing.SystemColors.ActiveCaption;
			this.signal3Plot.LineColorPrecedence = NationalInstruments.UI.ColorPrecedence.UserDefinedColor;
			this.signal3Plot.LineStep = NationalInstruments.UI.LineStep.XYStep;
			this.signal3Plot.XAxis = this.signal3XAxis;
			this.signal3Plot.YAxis = this.signal3YAxis;
			// 
			// signal3XAxis
			// 
			this.signal3XAxis.Caption = "t [s]";
			this.signal3XAxis.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// BodeControl
			// 
			this.Controls.Add(this.notesBox);
			this.Controls.Add(this.settingsBox);
			this.Controls.Add(this.graphicalFeedbackBox);
			this.Controls.Add(this.startButton);
			this.Controls.Add(this.exitButton);
			this.Controls.Add(this.stopButton);
			this.MinimumSize = new System.Drawing.Size(681, 452);
			this.Name = "BodeControl";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Size = new System.Drawing.Size(750, 552);
			this.Load += new System.EventHandler(this.OnLoad);
			this.settingsBox.ResumeLayout(false);
			this.settingsBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.maximumSignal4Setting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maximumSignal3Setting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maximumSignal2Setting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maximumSignal1Setting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.waitBeforeAcquireSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frequencyStepsSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frequencyRangeMaximumSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frequencyRangeMinimumSetting)).EndInit();
			this.measurementMethodGroupBox.ResumeLayout(false);
			this.measurementMethodGroupBox.PerformLayout();
			this.spacingBox.ResumeLayout(false);
			this.spacingBox.PerformLayout();
			this.notesBox.ResumeLayout(false);
			this.notesBox.PerformLayout();
			this.graphicalFeedbackBox.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.signal4Graph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.signal1Graph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.signal2Graph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.signal3Graph)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.GroupBox settingsBox;
		private System.Windows.Forms.Label maximumSignal1Unit;
		private System.Windows.Forms.Label maximumSignal2Unit;
		private System.Windows.Forms.Label maximumSignal3Unit;
		private System.Windows.Forms.Label waitBeforeAcquireUnit;
		private System.Windows.Forms.Label frequencyRangeMaximumUnit;
		private System.Windows.Forms.Label frequencyRangeMinimumUnit;
		private System.Windows.Forms.Label maximumSignal1Label;
		private System.Windows.Forms.Label maximumSignal2Label;
		private System.Windows.Forms.Label maximumSignal3Label;
		private System.Windows.Forms.Label waitBeforeAcquireLabel;
		private System.Windows.Forms.Label frequencyStepsLabel;
		private System.Windows.Forms.Label frequencyRangeMaximumLabel;
		private System.Windows.Forms.Label frequencyRangeMinimumLabel;
		private System.Windows.Forms.GroupBox spacingBox;
		private System.Windows.Forms.RadioButton linearSpacingButton;
		private System.Windows.Forms.RadioButton logarithmicSpacingButton;
		private System.Windows.Forms.Button stopButton;
		private System.Windows.Forms.Button exitButton;
		private System.Windows.Forms.Button startButton;
		private System.Windows.Forms.GroupBox notesBox;
		private System.Windows.Forms.Label notesLabel;
		private System.Windows.Forms.GroupBox graphicalFeedbackBox;
		private NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper signal2Graph;
		private NationalInstruments.UI.WaveformPlot signal2Plot;
		private NationalInstruments.UI.XAxis signal2XAxis;
		private NationalInstruments.UI.YAxis signal2YAxis;
		private NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper signal3Graph;
		private NationalInstruments.UI.WaveformPlot signal3Plot;
		private NationalInstruments.UI.XAxis signal3XAxis;
		private NationalInstruments.UI.YAxis signal3YAxis;
		private NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper signal1Graph;
		private NationalInstruments.UI.WaveformPlot signal1Plot;
		private NationalInstruments.UI.XAxis signal1XAxis;
		private NationalInstruments.UI.YAxis signal1YAxis;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox measurementMethodComboBox;
		private System.Windows.Forms.GroupBox measurementMethodGroupBox;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private Melbenex.UI.FloatingUpDown frequencyRangeMaximumSetting;
		private Melbenex.UI.FloatingUpDown frequencyRangeMinimumSetting;
		private Melbenex.UI.FloatingUpDown frequencyStepsSetting;
		private Melbenex.UI.FloatingUpDown waitBeforeAcquireSetting;
		private Melbenex.UI.FloatingUpDown maximumSignal1Setting;
		private Melbenex.UI.FloatingUpDown maximumSignal2Setting;
		private Melbenex.UI.FloatingUpDown maximumSignal3Setting;
		private NationalInstruments.UI.WindowsForms.Wrapper.WaveformGraphLicenseWrapper signal4Graph;
		private NationalInstruments.UI.WaveformPlot signal4Plot;
		private NationalInstruments.UI.XAxis xAxis1;
		private NationalInstruments.UI.YAxis yAxis1;
		private Melbenex.UI.FloatingUpDown maximumSignal4Setting;
		private System.Windows.Forms.Label maximumSignal4Unit;
		private System.Windows.Forms.Label maximumSignal4Label;
	}
}
