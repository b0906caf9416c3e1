using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Melbenex.Collections;
using Melbenex.Tam.Modules.Properties;

namespace Melbenex.Tam.Modules.UI
{


    /// <summary>
    /// Summary description for EncoderParameterControl.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Auto generated.")]
    internal sealed class EncoderParameterControl : WizardBaseImageControl {
        private readonly Encoder _encoderModule;
        private IContainer components;
        private TabControl _tabControlEncoderParameter;
        private TabPage _tabPageParameter;
        private GroupBox _groupBoxEncoderParameter;
        private Label _labelEncoderPitch;
        private Label _labelEncoderPulsesPerRev;
        private Label _labelEncoderLinesPerRev;
        private TextBox _textBoxEncoderPulsesPerRev;
        private TextBox _textBoxEncoderLinesPerRev;
        private TabPage _tabPageMechanic;
        private GroupBox _groupBoxEncoderMechanicalParameter;
        private Label _labelMassInertia;
        private Label _labelVelocityLimit;
        private GroupBox _groupBoxBaseData;
        private GroupBox _groupBoxAxisType;
        private RadioButton _radioButtonRotary;
        private RadioButton _radioButtonLinear;
        private Label _labelManufaturer;
        private Label _labelPartNumber;
        private TextBox _textBoxUsedManufacturer;
        private TextBox _textBoxUsedPartNumber;
        private ToolTip _toolTip;
        private UnitConverterControl _unitConverterEncoderPitch;
        private UnitConverterControl _unitConverterVelocityLimit;
        private UnitConverterControl _unitConverterMassInertia;
        private ErrorProvider _errorProvider;
        private UnitConverterControl _unitConverterMagneticPeriod;
        private Label _labelMagneticPeriod;
        private ComboBox _comboBoxType;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal EncoderParameterControl(Encoder encoderModule) {
            _encoderModule = encoderModule ?? throw new ArgumentNullException(nameof(encoderModule));
            InitializeComponent();

            navigatorControl.ButtonPrevious.Visible = false;
            navigatorControl.ButtonNext.Visible = false;

            _comboBoxType.DataSource = encoderModule.EncoderType.GetType().GetBrowsableEnumValues();
            navigatorControl.ButtonOk.Click += OnButtonOkClick;
            navigatorControl.ButtonCancel.Click += OnButtonCancelClick;
            Dock = DockStyle.Fill;
            _errorProvider.SetError(_textBoxEncoderLinesPerRev, string.Empty);

            _encoderModule.ParentAxis.ModuleComponentChanged += OnModuleComponentChanged;
            _encoderModule.ModuleComponentActivityStateChanged += OnEncoderActivityStateChanged;
            _unitConverterEncoderPitch.ValueChanged += OnEncoderPitchChanged;
            _unitConverterMagneticPeriod.ValueChanged += OnMagneticPeriodChanged;
            _unitConverterMassInertia.ValueChanged += OnMassInertiaChanged;
            _unitConverterVelocityLimit.ValueChanged += OnVelocityLimitChanged;
        }

        private void OnButtonOkClick(object sender, EventArgs e) {
            _encoderModule.ApplyParameters(false);
            _encoderModule.ParentAxis.ApplyParameters(false, new[] { "encoder lines" });
            _encoderModule.ActivateControl("EncoderControl");
        }

        private void OnButtonCancelClick(object sender, EventArgs e) {
            _encoderModule.Revert();
            _errorProvider.Clear();
            _encoderModule.ActivateControl("EncoderControl");
        }

        private void OnComboBoxTypeSelectedIndexChanged(object sender, EventArgs e) {
            ComboBox comboBox = (ComboBox)sender;
            if (comboBox.Enabled) {
                _encoderModule.EncoderType = (EncoderType)comboBox.SelectedItem;
            }
        }

        private void OnTextBoxEncoderLinesPerRevTextChanged(object sender, EventArgs e) {
            if (_textBoxEncoderLinesPerRev.Enabled) {
                try {
                    _encoderModule.ParentAxis.EncoderLines = int.Parse(_textBoxEncoderLinesPerRev.Text, System.Globalization.CultureInfo.CurrentCulture);
                    _errorProvider.SetError(_textBoxEncoderLinesPerRev, string.Empty);
                    _encoderModule.ConvertParameters();
                    SynchronizeParameters();
                }
                catch (FormatException exception) {
                    _textBoxEncoderLinesPerRev.Select(0, _textBoxEncoderLinesPerRev.Text.Length);
                    _errorProvider.SetError(_textBoxEncoderLinesPerRev, exception.Message);
                } catch (OverflowException exception) {
                    _textBoxEncoderLinesPerRev.Select(0, _textBoxEncoderLinesPerRev.Text.Length);
                    _errorProvider.SetError(_textBoxEncoderLinesPerRev, exception.Message);
                }
            }
        }

        private void OnTextBoxEncoderLinesPerRevValidating(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                // ReSharper disable once ReturnValueOfPureMethodIsNotUsed
                int.Parse(_textBoxEncoderLinesPerRev.Text, System.Globalization.CultureInfo.CurrentCulture);
            } catch (FormatException exception) {
                e.Cancel = true;
                _errorProvider.SetError(_textBoxEncoderLinesPerRev, exception.Message);
            } catch (OverflowException exception) {
                e.Cancel = true;
                _errorProvider.SetError(_textBoxEncoderLinesPerRev, exception.Message);
            }
        }

        private void OnTextBoxEncoderLinesPerRevValidated(object sender, EventArgs e) {
            _errorProvider.SetError(_textBoxEncoderLinesPerRev, string.Empty);
        }

        private void OnEncoderPitchChanged(object sender, EventArgs e) {
            if (_unitConverterEncoderPitch.Enabled) {
                _encoderModule.EncoderPitch = _unitConverterEncoderPitch.SIValue;
                _encoderModule.ConvertParameters();
                SynchronizeParameters();
            }
        }

        private void OnMagneticPeriodChanged(object sender, EventArgs e) {
            if (_unitConverterMagneticPeriod.Enabled) {
                _encoderModule.EncoderMagneticPeriod = _unitConverterMagneticPeriod.SIValue;
                _encoderModule.ConvertParameters();
                SynchronizeParameters();
            }
        }

        private void OnMassInertiaChanged(object sender, EventArgs e) {
            if (_unitConverterMassInertia.Enabled) {
                _encoderModule.EncoderMass = _unitConverterMassInertia.SIValue;
                _encoderModule.ConvertParameters();
                SynchronizeParameters();
            }
        }

        private void OnVelocityLimitChanged(object sender, EventArgs e) {
            if (_unitConverterVelocityLimit.Enabled) {
                _encoderModule.EncoderVelocityLimit = _unitConverterVelocityLimit.SIValue;
                _encoderModule.ConvertParameters();
                SynchronizeParameters();
            }
        }

        private void OnEncoderParameterControlEnter(object sender, EventArgs e) {
            Synchronize();
            _groupBoxBaseData.Enabled = true;
            _groupBoxEncoderParameter.Enabled = true;
            _groupBoxEncoderMechanicalParameter.Enabled = true;
        }

        private void OnModuleComponentChanged(object sender, ModuleComponentChangedEventArgs e) {
            if (e.Component != _encoderModule) {
                if (InvokeRequired) {
                    BeginInvoke(new EventHandler<ModuleComponentChangedEventArgs>(OnModuleComponentChanged), new[] { sender, e });
                }
                else {
                    Synchronize();
                }
            }
        }

        private void OnEncoderActivityStateChanged(object sender, ModuleComponentActivityStateChangedEventArgs e) {
            if (e.Component == _encoderModule) {
                if (InvokeRequired) {
                    BeginInvoke(new EventHandler<ModuleComponentActivityStateChangedEventArgs>(OnEncoderActivityStateChanged), new[] { sender, e });
                }
                else {
                    _groupBoxEncoderParameter.Enabled = !(e.ActivityState == ActivityState.Locked);
                }
            }
        }

        private void SynchronizeVisibilityAndActivity() {
            _textBoxEncoderLinesPerRev.Enabled = _encoderModule.RotaryEncoder;
            _unitConverterEncoderPitch.Enabled = !_encoderModule.RotaryEncoder;
            _unitConverterMagneticPeriod.Visible = !_encoderModule.RotaryEncoder;
            _labelMagneticPeriod.Visible = !_encoderModule.RotaryEncoder;
        }

        private void SynchronizeParameters() {
            _comboBoxType.SelectedItem = _encoderModule.EncoderType;
            _radioButtonRotary.Checked = _encoderModule.RotaryEncoder;
            _radioButtonLinear.Checked = !_radioButtonRotary.Checked;
            _textBoxUsedManufacturer.Text = _encoderModule.EncoderManufacturer;
            _textBoxUsedPartNumber.Text = _encoderModule.EncoderPartType;
            _textBoxEncoderLinesPerRev.Text = _encoderModule.ParentAxis.EncoderLines.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _textBoxEncoderPulsesPerRev.Text = _encoderModule.EncoderPulses.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _unitConverterEncoderPitch.SIValue = _encoderModule.EncoderPitch;
            _unitConverterMagneticPeriod.SIValue = _encoderModule.EncoderMagneticPeriod;
            _unitConverterMassInertia.SIValue = _encoderModule.EncoderMass;
            _unitConverterVelocityLimit.SIValue = _encoderModule.EncoderVelocityLimit;
        }

        private void SynchronizeAxisTypeChange() {
            if (_encoderModule.RotaryEncoder) {
                _labelMassInertia.Text = "Inertia";
                _labelEncoderPulsesPerRev.Text = "Encoder pulses per revolution:";
                _labelEncoderLinesPerRev.Text = "Encoder lines per revolution:";

                _unitConverterMassInertia.SIUnitString = "kgm^2";
                _unitConverterMassInertia.AddConversionUnit("kgcm^2", 10000.0);
                _unitConverterMassInertia.AddConversionUnit("gcm^2", 10000000.0);

                _unitConverterVelocityLimit.SIUnitString = "rad/s";
                _unitConverterVelocityLimit.AddConversionUnit("RPM", 30.0 / Math.PI);
                _unitConverterVelocityLimit.AddConversionUnit("RPS", 1.0 / (2.0 * Math.PI));

                _unitConverterEncoderPitch.SIUnitString = "rad";
                _unitConverterEncoderPitch.AddConversionUnit("mrad", 1000.0);
                _unitConverterEncoderPitch.AddConversionUnit("°", 180.0 / Math.PI);
            } else {
                _labelMassInertia.Text = "Mass";
                _labelEncoderPulsesPerRev.Text = "Encoder pulses per magnetic period:";
                _labelEncoderLinesPerRev.Text = "Encoder lines per magnetic period:";

                _unitConverterMassInertia.SIUnitString = "kg";
                _unitConverterMassInertia.AddConversionUnit("g", 1000.0);

                _unitConverterVelocityLimit.SIUnitString = "m/s";
                _unitConverterVelocityLimit.AddConversionUnit("mm/s", 1000.0);
                _unitConverterVelocityLimit.AddConversionUnit("µm/s", 1000000.0);
                _unitConverterVelocityLimit.AddConversionUnit("m/h", 3600.0);
                _unitConverterVelocityLimit.AddConversionUnit("km/h", 3600000.0);

                _unitConverterEncoderPitch.SIUnitString = "m";
                _unitConverterEncoderPitch.AddConversionUnit("mm", 1000.0);
                _unitConverterEncoderPitch.AddConversionUnit("µm", 1000000.0);

                _unitConverterMagneticPeriod.SIUnitString = "m";
                _unitConverterMagneticPeriod.AddConversionUnit("mm", 1000.0);
                _unitConverterMagneticPeriod.AddConversionUnit("µm", 1000000.0);
            }
        }

        protected override void Synchronize() {
            SynchronizeParameters();
            SynchronizeAxisTypeChange();
            SynchronizeVisibilityAndActivity();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                _encoderModule.ParentAxis.ModuleComponentChanged -= OnModuleComponentChanged;
                _encoderModule.ModuleComponentActivityStateChanged -= OnEncoderActivityStateChanged;

                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(EncoderParameterControl));
            this._tabControlEncoderParameter = new System.Windows.Forms.TabControl();
            this._tabPageParameter = new System.Windows.Forms.TabPage();
            this._groupBoxEncoderParameter = new System.Windows.Forms.GroupBox();
            this._unitConverterMagneticPeriod = new UnitConverterControl();
            this._unitConverterEncoderPitch = new UnitConverterControl();
            this._labelMagneticPeriod = new System.Windows.Forms.Label();
            this._labelEncoderPitch = new System.Windows.Forms.Label();
            this._labelEncoderPulsesPerRev = new System.Windows.Forms.Label();
            this._labelEncoderLinesPerRev = new System.Windows.Forms.Label();
            this._textBoxEncoderPulsesPerRev = new System.Windows.Forms.TextBox();
            this._textBoxEncoderLinesPerRev = new System.Windows.Forms.TextBox();
            this._groupBoxBaseData = new System.Windows.Forms.GroupBox();
            this._comboBoxType = new System.Windows.Forms.ComboBox();
            this._groupBoxAxisType = new System.Windows.Forms.GroupBox();
            this._radioButtonRotary = new System.Windows.Forms.RadioButton();
            this._radioButtonLinear = new System.Windows.Forms.RadioButton();
            this._labelManufaturer = new System.Windows.Forms.Label();
            this._labelPartNumber = new System.Windows.Forms.Label();
            this._textBoxUsedManufacturer = new System.Windows.Forms.TextBox();
            this._textBoxUsedPartNumber = new System.Windows.Forms.TextBox();
            this._tabPageMechanic = new System.Windows.Forms.TabPage();
            this._groupBoxEncoderMechanicalParameter = new System.Windows.Forms.GroupBox();
            this._unitConverterVelocityLimit = new UnitConverterControl();
            this._unitConverterMassInertia = new UnitConverterControl();
            this._labelMassInertia = new System.Windows.Forms.Label();
            this._labelVelocityLimit = new System.Windows.Forms.Label();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            System.Windows.Forms.Label labelEncoderType = new System.Windows.Forms.Label();
            this._tabControlEncoderParameter.SuspendLayout();
            this._tabPageParameter.SuspendLayout();
            this._groupBoxEncoderParameter.SuspendLayout();
            this._groupBoxBaseData.SuspendLayout();
            this._groupBoxAxisType.SuspendLayout();
            this._tabPageMechanic.SuspendLayout();
            this._groupBoxEncoderMechanicalParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            //
            // labelDescription
            //
            this.labelDescription.Size = new System.Drawing.Size(496, 44);
            this.labelDescription.Text = resources.GetString("labelDescription.Text");
            //
            // panelImage
            //
            this.panelImage.BackgroundImage = Resources.Encoder2Img;
            this.panelImage.Size = new System.Drawing.Size(119, 294);
            //
            // navigatorControl
            //
            this.navigatorControl.Location = new System.Drawing.Point(0, 342);
            this.navigatorControl.Size = new System.Drawing.Size(500, 33);
            //
            // labelEncoderType
            //
            labelEncoderType.AutoSize = true;
            labelEncoderType.Location = new System.Drawing.Point(6, 16);
            labelEncoderType.Name = "labelEncoderType";
            labelEncoderType.Size = new System.Drawing.Size(34, 13);
            labelEncoderType.TabIndex = 7;
            labelEncoderType.Text = "Type:";
            //
            // _tabControlEncoderParameter
            //
            this._tabControlEncoderParameter.Controls.Add(this._tabPageParameter);
            this._tabControlEncoderParameter.Controls.Add(this._tabPageMechanic);
            this._tabControlEncoderParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tabControlEncoderParameter.Location = new System.Drawing.Point(119, 48);
            this._tabControlEncoderParameter.Name = "_tabControlEncoderParameter";
            this._tabControlEncoderParameter.SelectedIndex = 0;
            this._tabControlEncoderParameter.Size = new System.Drawing.Size(381, 294);
            this._tabControlEncoderParameter.TabIndex = 20;
            this._toolTip.SetToolTip(this._tabControlEncoderParameter, "configuration of encoder parameters");
            //
            // _tabPageParameter
            //
            this._tabPageParameter.BackColor = System.Drawing.Color.Transparent;
            this._tabPageParameter.Controls.Add(this._groupBoxEncoderParameter);
            this._tabPageParameter.Controls.Add(this._groupBoxBaseData);
            this._tabPageParameter.Location = new System.Drawing.Point(4, 22);
            this._tabPageParameter.Name = "_tabPageParameter";
            this._tabPageParameter.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageParameter.Size = new System.Drawing.Size(373, 268);
            this._tabPageParameter.TabIndex = 0;
            this._tabPageParameter.Text = "Parameter";
            this._tabPageParameter.UseVisualStyleBackColor = true;
            //
            // _groupBoxEncoderParameter
            //
            this._groupBoxEncoderParameter.Controls.Add(this._unitConverterMagneticPeriod);
            this._groupBoxEncoderParameter.Controls.Add(this._unitConverterEncoderPitch);
            this._groupBoxEncoderParameter.Controls.Add(this._labelMagneticPeriod);
            this._groupBoxEncoderParameter.Controls.Add(this._labelEncoderPitch);
            this._groupBoxEncoderParameter.Controls.Add(this._labelEncoderPulsesPerRev);
            this._groupBoxEncoderParameter.Controls.Add(this._labelEncoderLinesPerRev);
            this._groupBoxEncoderParameter.Controls.Add(this._textBoxEncoderPulsesPerRev);
            this._groupBoxEncoderParameter.Controls.Add(this._textBoxEncoderLinesPerRev);
            this._groupBoxEncoderParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupBoxEncoderParameter.Enabled = false;
            this._groupBoxEncoderParameter.Location = new System.Drawing.Point(3, 119);
            this._groupBoxEncoderParameter.Name = "_groupBoxEncoderParameter";
            this._groupBoxEncoderParameter.Size = new System.Drawing.Size(367, 146);
            this._groupBoxEncoderParameter.TabIndex = 20;
            this._groupBoxEncoderParameter.TabStop = false;
            this._groupBoxEncoderParameter.Text = "Encoder parameters";
            //
            // _unitConverterMagneticPeriod
            //
            this._unitConverterMagneticPeriod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._unitConverterMagneticPeriod.Location = new System.Drawing.Point(204, 71);
            this._unitConverterMagneticPeriod.Name = "_unitConverterMagneticPeriod";
            this._unitConverterMagneticPeriod.SIUnitString = "SI unit";
            this._unitConverterMagneticPeriod.SIValue = 0D;
            this._unitConverterMagneticPeriod.Size = new System.Drawing.Size(148, 26);
            this._unitConverterMagneticPeriod.TabIndex = 17;
            this._toolTip.SetToolTip(this._unitConverterMagneticPeriod, "the magnetic period for linear encoder type");
            //
            // _unitConverterEncoderPitch
            //
            this._unitConverterEncoderPitch.Location = new System.Drawing.Point(3, 71);
            this._unitConverterEncoderPitch.Name = "_unitConverterEncoderPitch";
            this._unitConverterEncoderPitch.SIUnitString = "SI unit";
            this._unitConverterEncoderPitch.SIValue = 0D;
            this._unitConverterEncoderPitch.Size = new System.Drawing.Size(148, 26);
            this._unitConverterEncoderPitch.TabIndex = 17;
            this._toolTip.SetToolTip(this._unitConverterEncoderPitch, "the encoder pitch width");
            //
            // _labelMagneticPeriod
            //
            this._labelMagneticPeriod.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._labelMagneticPeriod.AutoSize = true;
            this._labelMagneticPeriod.Location = new System.Drawing.Point(204, 58);
            this._labelMagneticPeriod.Name = "_labelMagneticPeriod";
            this._labelMagneticPeriod.Size = new System.Drawing.Size(86, 13);
            this._labelMagneticPeriod.TabIndex = 11;
            this._labelMagneticPeriod.Text = "Magnetic period:";
            //
            // _labelEncoderPitch
            //
            this._labelEncoderPitch.AutoSize = true;
            this._labelEncoderPitch.Location = new System.Drawing.Point(3, 58);
            this._labelEncoderPitch.Name = "_labelEncoderPitch";
            this._labelEncoderPitch.Size = new System.Drawing.Size(76, 13);
            this._labelEncoderPitch.TabIndex = 11;
            this._labelEncoderPitch.Text = "Encoder pitch:";
            //
            // _labelEncoderPulsesPerRev
            //
            this._labelEncoderPulsesPerRev.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._labelEncoderPulsesPerRev.AutoSize = true;
            this._labelEncoderPulsesPerRev.Location = new System.Drawing.Point(204, 16);
            this._labelEncoderPulsesPerRev.Name = "_labelEncoderPulsesPerRev";
            this._labelEncoderPulsesPerRev.Size = new System.Drawing.Size(150, 13);
            this._labelEncoderPulsesPerRev.TabIndex = 12;
            this._labelEncoderPulsesPerRev.Text = "Encoder pulses per revolution:";
            //
            // _labelEncoderLinesPerRev
            //
            this._labelEncoderLinesPerRev.AutoSize = true;
            this._labelEncoderLinesPerRev.Location = new System.Drawing.Point(3, 16);
            this._labelEncoderLinesPerRev.Name = "_labelEncoderLinesPerRev";
            this._labelEncoderLinesPerRev.Size = new System.Drawing.Size(141, 13);
            this._labelEncoderLinesPerRev.TabIndex = 12;
            this._labelEncoderLinesPerRev.Text = "Encoder lines per revolution:";
            //
            // _textBoxEncoderPulsesPerRev
            //
            this._textBoxEncoderPulsesPerRev.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._textBoxEncoderPulsesPerRev.Enabled = false;
            this._textBoxEncoderPulsesPerRev.Location = new System.Drawing.Point(207, 32);
            this._textBoxEncoderPulsesPerRev.MaxLength = 10;
            this._textBoxEncoderPulsesPerRev.Name = "_textBoxEncoderPulsesPerRev";
            this._textBoxEncoderPulsesPerRev.Size = new System.Drawing.Size(74, 20);
            this._textBoxEncoderPulsesPerRev.TabIndex = 15;
            this._textBoxEncoderPulsesPerRev.Text = "0";
            this._toolTip.SetToolTip(this._textBoxEncoderPulsesPerRev, "the number of electrical pulses per mechanical revolution");
            //
            // _textBoxEncoderLinesPerRev
            //
            this._errorProvider.SetError(this._textBoxEncoderLinesPerRev, "error");
            this._textBoxEncoderLinesPerRev.Location = new System.Drawing.Point(6, 32);
            this._textBoxEncoderLinesPerRev.MaxLength = 10;
            this._textBoxEncoderLinesPerRev.Name = "_textBoxEncoderLinesPerRev";
            this._textBoxEncoderLinesPerRev.Size = new System.Drawing.Size(74, 20);
            this._textBoxEncoderLinesPerRev.TabIndex = 15;
            this._textBoxEncoderLinesPerRev.Text = "0";
            this._toolTip.SetToolTip(this._textBoxEncoderLinesPerRev, "the number of encoder lines per one mechanical revolution");
            this._textBoxEncoderLinesPerRev.TextChanged += this.OnTextBoxEncoderLinesPerRevTextChanged;
            this._textBoxEncoderLinesPerRev.Validating += this.OnTextBoxEncoderLinesPerRevValidating;
            this._textBoxEncoderLinesPerRev.Validated += this.OnTextBoxEncoderLinesPerRevValidated;
            //
            // _groupBoxBaseData
            //
            this._groupBoxBaseData.Controls.Add(labelEncoderType);
            this._groupBoxBaseData.Controls.Add(this._comboBoxType);
            this._groupBoxBaseData.Controls.Add(this._groupBoxAxisType);
            this._groupBoxBaseData.Controls.Add(this._labelManufaturer);
            this._groupBoxBaseData.Controls.Add(this._labelPartNumber);
            this._groupBoxBaseData.Controls.Add(this._textBoxUsedManufacturer);
            this._groupBoxBaseData.Controls.Add(this._textBoxUsedPartNumber);
            this._groupBoxBaseData.Dock = System.Windows.Forms.DockStyle.Top;
            this._groupBoxBaseData.Enabled = false;
            this._groupBoxBaseData.Location = new System.Drawing.Point(3, 3);
            this._groupBoxBaseData.Name = "_groupBoxBaseData";
            this._groupBoxBaseData.Size = new System.Drawing.Size(367, 116);
            this._groupBoxBaseData.TabIndex = 21;
            this._groupBoxBaseData.TabStop = false;
            //
            // _comboBoxType
            //
            this._comboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._comboBoxType.FormattingEnabled = true;
            this._comboBoxType.Location = new System.Drawing.Point(46, 13);
            this._comboBoxType.Name = "_comboBoxType";
            this._comboBoxType.Size = new System.Drawing.Size(152, 21);
            this._comboBoxType.TabIndex = 6;
            this._comboBoxType.SelectedIndexChanged += this.OnComboBoxTypeSelectedIndexChanged;
            //
            // _groupBoxAxisType
            //
            this._groupBoxAxisType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this._groupBoxAxisType.Controls.Add(this._radioButtonRotary);
            this._groupBoxAxisType.Controls.Add(this._radioButtonLinear);
            this._groupBoxAxisType.Location = new System.Drawing.Point(258, 13);
            this._groupBoxAxisType.Name = "_groupBoxAxisType";
            this._groupBoxAxisType.Size = new System.Drawing.Size(103, 65);
            this._groupBoxAxisType.TabIndex = 5;
            this._groupBoxAxisType.TabStop = false;
            this._groupBoxAxisType.Text = "Axis Type";
            //
            // _radioButtonRotary
            //
            this._radioButtonRotary.AutoSize = true;
            this._radioButtonRotary.Checked = true;
            this._radioButtonRotary.Enabled = false;
            this._radioButtonRotary.Location = new System.Drawing.Point(6, 19);
            this._radioButtonRotary.Name = "_radioButtonRotary";
            this._radioButtonRotary.Size = new System.Drawing.Size(56, 17);
            this._radioButtonRotary.TabIndex = 0;
            this._radioButtonRotary.TabStop = true;
            this._radioButtonRotary.Text = "Rotary";
            this._toolTip.SetToolTip(this._radioButtonRotary, "axis is rotary type");
            this._radioButtonRotary.UseVisualStyleBackColor = true;
            //
            // _radioButtonLinear
            //
            this._radioButtonLinear.AutoSize = true;
            this._radioButtonLinear.Enabled = false;
            this._radioButtonLinear.Location = new System.Drawing.Point(6, 42);
            this._radioButtonLinear.Name = "_radioButtonLinear";
            this._radioButtonLinear.Size = new System.Drawing.Size(54, 17);
            this._radioButtonLinear.TabIndex = 0;
            this._radioButtonLinear.Text = "Linear";
            this._toolTip.SetToolTip(this._radioButtonLinear, "axis is linear type");
            this._radioButtonLinear.UseVisualStyleBackColor = true;
            //
            // _labelManufaturer
            //
            this._labelManufaturer.AutoSize = true;
            this._labelManufaturer.Location = new System.Drawing.Point(3, 55);
            this._labelManufaturer.Name = "_labelManufaturer";
            this._labelManufaturer.Size = new System.Drawing.Size(70, 13);
            this._labelManufaturer.TabIndex = 3;
            this._labelManufaturer.Text = "Manufacturer";
            this._labelManufaturer.Visible = false;
            //
            // _labelPartNumber
            //
            this._labelPartNumber.AutoSize = true;
            this._labelPartNumber.Location = new System.Drawing.Point(3, 76);
            this._labelPartNumber.Name = "_labelPartNumber";
            this._labelPartNumber.Size = new System.Drawing.Size(66, 13);
            this._labelPartNumber.TabIndex = 3;
            this._labelPartNumber.Text = "Part Number";
            this._labelPartNumber.Visible = false;
            //
            // _textBoxUsedManufacturer
            //
            this._textBoxUsedManufacturer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._textBoxUsedManufacturer.Enabled = false;
            this._textBoxUsedManufacturer.Location = new System.Drawing.Point(87, 52);
            this._textBoxUsedManufacturer.Name = "_textBoxUsedManufacturer";
            this._textBoxUsedManufacturer.Size = new System.Drawing.Size(111, 20);
            this._textBoxUsedManufacturer.TabIndex = 4;
            this._toolTip.SetToolTip(this._textBoxUsedManufacturer, "encoder manufacturer name");
            this._textBoxUsedManufacturer.Visible = false;
            //
            // _textBoxUsedPartNumber
            //
            this._textBoxUsedPartNumber.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._textBoxUsedPartNumber.Enabled = false;
            this._textBoxUsedPartNumber.Location = new System.Drawing.Point(87, 73);
            this._textBoxUsedPartNumber.Name = "_textBoxUsedPartNumber";
            this._textBoxUsedPartNumber.Size = new System.Drawing.Size(111, 20);
            this._textBoxUsedPartNumber.TabIndex = 4;
            this._toolTip.SetToolTip(this._textBoxUsedPartNumber, "encoder type or part number");
            this._textBoxUsedPartNumber.Visible = false;
            //
            // _tabPageMechanic
            //
            this._tabPageMechanic.BackColor = System.Drawing.Color.Transparent;
            this._tabPageMechanic.Controls.Add(this._groupBoxEncoderMechanicalParameter);
            this._tabPageMechanic.Location = new System.Drawing.Point(4, 22);
            this._tabPageMechanic.Name = "_tabPageMechanic";
            this._tabPageMechanic.Padding = new System.Windows.Forms.Padding(3);
            this._tabPageMechanic.Size = new System.Drawing.Size(373, 268);
            this._tabPageMechanic.TabIndex = 1;
            this._tabPageMechanic.Text = "Mechanic";
            this._tabPageMechanic.UseVisualStyleBackColor = true;
            //
            // _groupBoxEncoderMechanicalParameter
            //
            this._groupBoxEncoderMechanicalParameter.Controls.Add(this._unitConverterVelocityLimit);
            this._groupBoxEncoderMechanicalParameter.Controls.Add(this._unitConverterMassInertia);
            this._groupBoxEncoderMechanicalParameter.Controls.Add(this._labelMassInertia);
            this._groupBoxEncoderMechanicalParameter.Controls.Add(this._labelVelocityLimit);
            this._groupBoxEncoderMechanicalParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupBoxEncoderMechanicalParameter.Enabled = false;
            this._groupBoxEncoderMechanicalParameter.Location = new System.Drawing.Point(3, 3);
            this._groupBoxEncoderMechanicalParameter.Name = "_groupBoxEncoderMechanicalParameter";
            this._groupBoxEncoderMechanicalParameter.Size = new System.Drawing.Size(367, 262);
            this._groupBoxEncoderMechanicalParameter.TabIndex = 19;
            this._groupBoxEncoderMechanicalParameter.TabStop = false;
            this._groupBoxEncoderMechanicalParameter.Text = "Encoder mechanical parameters";
            this._groupBoxEncoderMechanicalParameter.Visible = false;
            //
            // _unitConverterVelocityLimit
            //
            this._unitConverterVelocityLimit.Location = new System.Drawing.Point(185, 32);
            this._unitConverterVelocityLimit.Name = "_unitConverterVelocityLimit";
            this._unitConverterVelocityLimit.SIUnitString = "SI unit";
            this._unitConverterVelocityLimit.SIValue = 0D;
            this._unitConverterVelocityLimit.Size = new System.Drawing.Size(148, 26);
            this._unitConverterVelocityLimit.TabIndex = 22;
            this._toolTip.SetToolTip(this._unitConverterVelocityLimit, "the velocity limit of the encoder");
            //
            // _unitConverterMassInertia
            //
            this._unitConverterMassInertia.Location = new System.Drawing.Point(3, 32);
            this._unitConverterMassInertia.Name = "_unitConverterMassInertia";
            this._unitConverterMassInertia.SIUnitString = "SI unit";
            this._unitConverterMassInertia.SIValue = 0D;
            this._unitConverterMassInertia.Size = new System.Drawing.Size(148, 26);
            this._unitConverterMassInertia.TabIndex = 21;
            this._toolTip.SetToolTip(this._unitConverterMassInertia, "the mass or inertia of the moved part of the encoder");
            //
            // _labelMassInertia
            //
            this._labelMassInertia.AutoSize = true;
            this._labelMassInertia.Location = new System.Drawing.Point(3, 16);
            this._labelMassInertia.Name = "_labelMassInertia";
            this._labelMassInertia.Size = new System.Drawing.Size(39, 13);
            this._labelMassInertia.TabIndex = 3;
            this._labelMassInertia.Text = "Inertia:";
            //
            // _labelVelocityLimit
            //
            this._labelVelocityLimit.AutoSize = true;
            this._labelVelocityLimit.Location = new System.Drawing.Point(182, 16);
            this._labelVelocityLimit.Name = "_labelVelocityLimit";
            this._labelVelocityLimit.Size = new System.Drawing.Size(67, 13);
            this._labelVelocityLimit.TabIndex = 3;
            this._labelVelocityLimit.Text = "Velocity limit:";
            //
            // _errorProvider
            //
            this._errorProvider.ContainerControl = this;
            //
            // EncoderParameterControl
            //
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._tabControlEncoderParameter);
            this.MinimumSize = new System.Drawing.Size(462, 329);
            this.Name = "EncoderParameterControl";
            this.Size = new System.Drawing.Size(500, 375);
            this.Enter += this.OnEncoderParameterControlEnter;
            this.Controls.SetChildIndex(this.navigatorControl, 0);
            this.Controls.SetChildIndex(this.panelImage, 0);
            this.Controls.SetChildIndex(this._tabControlEncoderParameter, 0);
            this._tabControlEncoderParameter.ResumeLayout(false);
            this._tabPageParameter.ResumeLayout(false);
            this._groupBoxEncoderParameter.ResumeLayout(false);
            this._groupBoxEncoderParameter.PerformLayout();
            this._groupBoxBaseData.ResumeLayout(false);
            this._groupBoxBaseData.PerformLayout();
            this._groupBoxAxisType.ResumeLayout(false);
            this._groupBoxAxisType.PerformLayout();
            this._tabPageMechanic.ResumeLayout(false);
            this._groupBoxEncoderMechanicalParameter.ResumeLayout(false);
            this._groupBoxEncoderMechanicalParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
