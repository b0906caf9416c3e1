/*
 * A wizard page that shows one encoder module's settings and lets the user switch the parent axis
 * on and off. When the module raises a change or activity-state event, the handler moves onto the
 * UI thread and calls Synchronize. Synchronize copies the module's type, manufacturer and part
 * values into the page, then sets which axis button can be pressed from the listener's current
 * axis state. Edits in the two combo boxes are written straight back to the module. OK applies the
 * parameters, and the configuration button switches the module to its parameter page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Melbenex.Tam.Modules.Properties;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Modules.UI {
    /// <summary>
    /// Holds the encoder module passed to the constructor for the whole life of the page, and
    /// releases its event subscriptions on disposal.
    /// </summary>
    internal sealed class EncoderControl : WizardBaseImageControl {
        internal EncoderControl(Encoder encoderModule) {
            // Failing here lets every handler below use the module without null checks.
            _encoderModule = encoderModule ?? throw new ArgumentNullException(nameof(encoderModule));
            InitializeComponent();
            Dock = DockStyle.Fill;
            // Both handlers are detached in Dispose; left attached, the module would keep this
            // control alive and keep calling into it.
            encoderModule.ModuleComponentChanged += OnModuleComponentChanged;
            encoderModule.ModuleComponentActivityStateChanged += OnModuleComponentActivityStateChanged;
            // Only OK is shown on this page, so OK is the single way to apply and close.
            navigatorControl.ButtonOk.Click += OnButtonOkClick;
            navigatorControl.ButtonPrevious.Visible = false;
            navigatorControl.ButtonNext.Visible = false;
            navigatorControl.ButtonCancel.Visible = false;
        }

        private void OnButtonOkClick(object sender, EventArgs e) {
            _encoderModule.ApplyParameters(false);
            // After applying, this page is made the active one again.
            _encoderModule.ActivateControl(nameof(EncoderControl));
        }

        /// <summary>
        /// Disable motor current
        /// </summary>
        private void OnButtonDisableClick(object sender, EventArgs e) {
            // The Disable button is only enabled when the axis state is Standstill, as set by
            // SynchronizeVisibility.
            _encoderModule.ParentAxis.Disable();
        }

        /// <summary>
        /// Enable motor current
        /// </summary>
        private void OnButtonEnableClick(object sender, EventArgs e) {
            _encoderModule.ParentAxis.Enable();
        }

        private void OnButtonEncoderDataClick(object sender, EventArgs e) {
            // The page is chosen by the class name that nameof gives, so renaming that class
            // changes the key passed to the module.
            _encoderModule.ActivateControl(nameof(EncoderParameterControl));
        }

        private void OnModuleComponentActivityStateChanged(object sender, ModuleComponentActivityStateChangedEventArgs e) {
            if (e.Component == _encoderModule) {
                if (InvokeRequired) {
                    // Module events can arrive off the UI thread; this re-posts the same call to
                    // the UI thread, where InvokeRequired is false and execution falls through.
                    BeginInvoke(new EventHandler<ModuleComponentActivityStateChangedEventArgs>(OnModuleComponentActivityStateChanged), sender, e);
                    return;
                }

                // Parameters and buttons are refreshed before the group is locked or unlocked, so
                // the lock reflects the state reported by this event.
                Synchronize();
                // The database group is locked while the module is active and unlocked in any
                // other state.
                _groupBoxEncoderDatabase.Enabled = e.ActivityState != ActivityState.Active;
            }
        }

        private void OnModuleComponentChanged(object sender, ModuleComponentChangedEventArgs e) {
            if (e.Component == _encoderModule) {
                if (InvokeRequired) {
                    // The same UI-thread re-post as in the activity-state handler.
                    BeginInvoke(new EventHandler<ModuleComponentChangedEventArgs>(OnModuleComponentChanged), sender, e);
                    return;
                }

                Synchronize();
            }
        }

        private void OnComboBoxManufacturerSelectedIndexChanged(object sender, EventArgs e) {
            // Selection and typing both write through, so the module matches the text whichever
            // way it changed.
            _encoderModule.EncoderManufacturer = _comboBoxManufacturer.Text;
        }

        /// <summary>
        /// This also fires when SynchronizeParameters sets SelectedIndex, which writes the module's
        /// own value back to it.
        /// </summary>
        private void OnComboBoxManufacturerTextChanged(object sender, EventArgs e) {
            _encoderModule.EncoderManufacturer = _comboBoxManufacturer.Text;
        }

        private void OnComboBoxPartNumberSelectedIndexChanged(object sender, EventArgs e) {
            _encoderModule.EncoderPartType = _comboBoxPartNumber.Text;
        }

        private void OnComboBoxPartNumberTextChanged(object sender, EventArgs e) {
            _encoderModule.EncoderPartType = _comboBoxPartNumber.Text;
        }

        /// <summary>
        /// Synchronize visibility of child controls
        /// </summary>
        private void SynchronizeVisibility() {
            var axis = _encoderModule.ParentAxis;
            // The state is read again from the listener on every refresh and never cached here, so
            // the buttons match the axis as of the last Synchronize.
            var axisState = axis.Listener.States.GetAxisState(axis.AxisIndex);

            var enableEnabled = false;
            var disableEnabled = false;
            // Any state not listed leaves both buttons disabled.
            switch (axisState) {
                case AxisState.Inactive:
                case AxisState.Disabled:
                case AxisState.Stop:
                    enableEnabled = true;
                    break;

                case AxisState.Standstill:
                    disableEnabled = true;
                    break;
            }
            _buttonEnable.Enabled = enableEnabled;
            _buttonDisable.Enabled = disableEnabled;
        }

        /// <summary>
        /// Synchronize module parameters
        /// </summary>
        private void SynchronizeParameters() {
            // The label shows the ToString text of the module's encoder type and is refreshed on
            // every call.
            _labelType.Text = _encoderModule.EncoderType.ToString();
            // The list is rebuilt only when the text differs. Setting SelectedIndex raises
            // SelectedIndexChanged and TextChanged, which write the same value back to the module.
            // Skipping equal values avoids that write. The comparison is culture-invariant and
            // case-sensitive.
            if (string.Compare(_encoderModule.EncoderManufacturer, _comboBoxManufacturer.Text, CultureInfo.InvariantCulture, CompareOptions.None) != 0) {
                // After this block the list holds exactly one item, the module's current value.
                // For example, if the module value differs from the box text, the list is cleared,
                // that one value is added and selected, and the box text becomes the module value.
                _comboBoxManufacturer.Items.Clear();
                _comboBoxManufacturer.Items.Add(_encoderModule.EncoderManufacturer);
                _comboBoxManufacturer.SelectedIndex = 0;
            }
            if (string.Compare(_encoderModule.EncoderPartType, _comboBoxPartNumber.Text, CultureInfo.InvariantCulture, CompareOptions.None) != 0) {
                _comboBoxPartNumber.Items.Clear();
                _comboBoxPartNumber.Items.Add(_encoderModule.EncoderPartType);
                _comboBoxPartNumber.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Parameters are refreshed before the enable and disable buttons.
        /// </summary>
        protected override void Synchronize() {
            SynchronizeParameters();
            SynchronizeVisibility();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // When disposing is false, managed objects such as the module are not touched.
            if (disposing) {
                // Mirrors the subscriptions made in the constructor; this must happen before base
                // disposal.
                _encoderModule.ModuleComponentChanged -= OnModuleComponentChanged;
                _encoderModule.ModuleComponentActivityStateChanged -= OnModuleComponentActivityStateChanged;

                // components owns the tooltip, so disposing it also disposes the tooltip.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and their layout. Each combo box gets its initial Text before
        /// its handlers are attached, so that starting text is never written to the module. The
        /// combo boxes, their labels, and the add and remove buttons start hidden. Each
        /// SetChildIndex call moves a control to index 0, so the final order is the database group
        /// first, then configuration, activation, the image panel and the navigator.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._buttonDisable = new System.Windows.Forms.Button();
            this._buttonEnable = new System.Windows.Forms.Button();
            this._groupBoxEncoderDatabase = new System.Windows.Forms.GroupBox();
            this._buttonRemoveEncoder = new System.Windows.Forms.Button();
            this._buttonAddEncoder = new System.Windows.Forms.Button();
            this._comboBoxPartNumber = new System.Windows.Forms.ComboBox();
            this._comboBoxManufacturer = new System.Windows.Forms.ComboBox();
            this._labelEncoderPartNumber = new System.Windows.Forms.Label();
            this._labelEncoderManufacturer = new System.Windows.Forms.Label();
            this._labelEncoderType = new System.Windows.Forms.Label();
            this._groupBoxEncoderConfiguration = new System.Windows.Forms.GroupBox();
            this._buttonEncoderParameters = new System.Windows.Forms.Button();
            this._groupBoxEnable = new System.Windows.Forms.GroupBox();
            this._toolTip = new System.Windows.Forms.ToolTip(this.components);
            this._labelType = new System.Windows.Forms.Label();
            this._groupBoxEncoderDatabase.SuspendLayout();
            this._groupBoxEncoderConfiguration.SuspendLayout();
            this._groupBoxEnable.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.Size = new System.Drawing.Size(496, 44);
            this.labelDescription.Text = "Select the encoder type. Press button <View / Enter...> to parametrize the encoder. \r\nPress button <Ok> to complete the configuration.";
            // 
            // panelImage
            // 
            this.panelImage.BackgroundImage = global::Melbenex.Tam.Modules.Properties.Resources.Encoder1Img;
            this.panelImage.Size = new System.Drawing.Size(126, 294);
            // 
            // navigatorControl
            // 
            this.navigatorControl.Location = new System.Drawing.Point(0, 342);
            this.navigatorControl.Size = new System.Drawing.Size(500, 33);
            // 
            // _buttonDisable
            // 
            this._buttonDisable.Location = new System.Drawing.Point(87, 19);
            this._buttonDisable.Name = "_buttonDisable";
            this._buttonDisable.Size = new System.Drawing.Size(75, 23);
            this._buttonDisable.TabIndex = 2;
            this._buttonDisable.Text = "&Disable";
            this._toolTip.SetToolTip(this._buttonDisable, "Disables the axis.");
            this._buttonDisable.UseVisualStyleBackColor = true;
            this._buttonDisable.Click += new System.EventHandler(this.OnButtonDisableClick);
            // 
            // _buttonEnable
            // 
            this._buttonEnable.Location = new System.Drawing.Point(6, 19);
            this._buttonEnable.Name = "_buttonEnable";
            this._buttonEnable.Size = new System.Drawing.Size(75, 23);
            this._buttonEnable.TabIndex = 0;
            this._buttonEnable.Text = "&Enable";
            this._toolTip.SetToolTip(this._buttonEnable, "Enables the axis.");
            this._buttonEnable.UseVisualStyleBackColor = true;
            this._buttonEnable.Click += new System.EventHandler(this.OnButtonEnableClick);
            // 
            // _groupBoxEncoderDatabase
            // 
            this._groupBoxEncoderDatabase.Controls.Add(this._labelType);
            this._groupBoxEncoderDatabase.Controls.Add(this._buttonRemoveEncoder);
            this._groupBoxEncoderDatabase.Controls.Add(this._buttonAddEncoder);
            this._groupBoxEncoderDatabase.Controls.Add(this._comboBoxPartNumber);
            this._groupBoxEncoderDatabase.Controls.Add(this._comboBoxManufacturer);
            this._groupBoxEncoderDatabase.Controls.Add(this._labelEncoderPartNumber);
            this._groupBoxEncoderDatabase.Controls.Add(this._labelEncoderManufacturer);
            this._groupBoxEncoderDatabase.Controls.Add(this._labelEncoderType);
            this._groupBoxEncoderDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupBoxEncoderDatabase.Location = new System.Drawing.Point(126, 48);
            this._groupBoxEncoderDatabase.Name = "_groupBoxEncoderDatabase";
            this._groupBoxEncoderDatabase.Size = new System.Drawing.Size(374, 190);
            this._groupBoxEncoderDatabase.TabIndex = 10;
            this._groupBoxEncoderDatabase.TabStop = false;
            this._groupBoxEncoderDatabase.Text = "Encoder database";
            // 
            // _buttonRemoveEncoder
            // 
            this._buttonRemoveEncoder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonRemoveEncoder.Enabled = false;
            this._buttonRemoveEncoder.Location = new System.Drawing.Point(200, 92);
            this._buttonRemoveEncoder.Name = "_buttonRemoveEncoder";
            this._buttonRemoveEncoder.Size = new System.Drawing.Size(157, 23);
            this._buttonRemoveEncoder.TabIndex = 3;
            this._buttonRemoveEncoder.Text = "Remove Encoder from DB";
            this._toolTip.SetToolTip(this._buttonRemoveEncoder, "Remove encoder from database.");
            this._buttonRemoveEncoder.UseVisualStyleBackColor = true;
            this._buttonRemoveEncoder.Visible = false;
            // 
            // _buttonAddEncoder
            // 
            this._buttonAddEncoder.Enabled = false;
            this._buttonAddEncoder.Location = new System.Drawing.Point(6, 92);
            this._buttonAddEncoder.Name = "_buttonAddEncoder";
            this._buttonAddEncoder.Size = new System.Drawing.Size(157, 23);
            this._buttonAddEncoder.TabIndex = 3;
            this._buttonAddEncoder.Text = "Add new Encoder to DB";
            this._toolTip.SetToolTip(this._buttonAddEncoder, "Add new encoder to the database.");
            this._buttonAddEncoder.UseVisualStyleBackColor = true;
            this._buttonAddEncoder.Visible = false;
            // 
            // _comboBoxPartNumber
            // 
            this._comboBoxPartNumber.FormattingEnabled = true;
            this._comboBoxPartNumber.Location = new System.Drawing.Point(127, 63);
            this._comboBoxPartNumber.Name = "_comboBoxPartNumber";
            this._comboBoxPartNumber.Size = new System.Drawing.Size(213, 21);
            this._comboBoxPartNumber.TabIndex = 1;
            this._comboBoxPartNumber.Text = "enter encoder manufacturer type";
            this._toolTip.SetToolTip(this._comboBoxPartNumber, "Type or part description of used encoder.");
            this._comboBoxPartNumber.Visible = false;
            this._comboBoxPartNumber.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxPartNumberSelectedIndexChanged);
            this._comboBoxPartNumber.TextChanged += new System.EventHandler(this.OnComboBoxPartNumberTextChanged);
            // 
            // _comboBoxManufacturer
            // 
            this._comboBoxManufacturer.FormattingEnabled = true;
            this._comboBoxManufacturer.Location = new System.Drawing.Point(127, 37);
            this._comboBoxManufacturer.Name = "_comboBoxManufacturer";
            this._comboBoxManufacturer.Size = new System.Drawing.Size(213, 21);
            this._comboBoxManufacturer.TabIndex = 1;
            this._comboBoxManufacturer.Text = "enter encoder manufacturer";
            this._toolTip.SetToolTip(this._comboBoxManufacturer, "Name of encoder manufacturer.");
            this._comboBoxManufacturer.Visible = false;
            this._comboBoxManufacturer.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxManufacturerSelectedIndexChanged);
            this._comboBoxManufacturer.TextChanged += new System.EventHandler(this.OnComboBoxManufacturerTextChanged);
            // 
            // _labelEncoderPartNumber
            // 
            this._labelEncoderPartNumber.AutoSize = true;
            this._labelEncoderPartNumber.Location = new System.Drawing.Point(6, 66);
            this._labelEncoderPartNumber.Name = "_labelEncoderPartNumber";
            this._labelEncoderPartNumber.Size = new System.Drawing.Size(96, 13);
            this._labelEncoderPartNumber.TabIndex = 3;
            this._labelEncoderPartNumber.Text = "Encoder part/type:";
            this._labelEncoderPartNumber.Visible = false;
            // 
            // _labelEncoderManufacturer
            // 
            this._labelEncoderManufacturer.AutoSize = true;
            this._labelEncoderManufacturer.Location = new System.Drawing.Point(6, 40);
            this._labelEncoderManufacturer.Name = "_labelEncoderManufacturer";
            this._labelEncoderManufacturer.Size = new System.Drawing.Size(115, 13);
            this._labelEncoderManufacturer.TabIndex = 3;
            this._labelEncoderManufacturer.Text = "Encoder manufacturer:";
            this._labelEncoderManufacturer.Visible = false;
            // 
            // _labelEncoderType
            // 
            this._labelEncoderType.AutoSize = true;
            this._labelEncoderType.Location = new System.Drawing.Point(6, 16);
            this._labelEncoderType.Name = "_labelEncoderType";
            this._labelEncoderType.Size = new System.Drawing.Size(73, 13);
            this._labelEncoderType.TabIndex = 3;
            this._labelEncoderType.Text = "Encoder type:";
            // 
            // _groupBoxEncoderConfiguration
            // 
            this._groupBoxEncoderConfiguration.Controls.Add(this._buttonEncoderParameters);
            this._groupBoxEncoderConfiguration.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._groupBoxEncoderConfiguration.Location = new System.Drawing.Point(126, 238);
            this._groupBoxEncoderConfiguration.Name = "_groupBoxEncoderConfiguration";
            this._groupBoxEncoderConfiguration.Size = new System.Drawing.Size(374, 51);
            this._groupBoxEncoderConfiguration.TabIndex = 11;
            this._groupBoxEncoderConfiguration.TabStop = false;
            this._groupBoxEncoderConfiguration.Text = "Configuration";
            // 
            // _buttonEncoderParameters
            // 
            this._buttonEncoderParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._buttonEncoderParameters.Location = new System.Drawing.Point(6, 19);
            this._buttonEncoderParameters.Name = "_buttonEncoderParameters";
            this._buttonEncoderParameters.Size = new System.Drawing.Size(351, 23);
            this._buttonEncoderParameters.TabIndex = 4;
            this._buttonEncoderParameters.Text = "View / Enter Encoder parameters";
            this._toolTip.SetToolTip(this._buttonEncoderParameters, "configure encoder parameters");
            this._buttonEncoderParameters.UseVisualStyleBackColor = true;
            this._buttonEncoderParameters.Click += new System.EventHandler(this.OnButtonEncoderDataClick);
            // 
            // _groupBoxEnable
            // 
            this._groupBoxEnable.Controls.Add(this._buttonDisable);
            this._groupBoxEnable.Controls.Add(this._buttonEnable);
            this._groupBoxEnable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._groupBoxEnable.Location = new System.Drawing.Point(126, 289);
            this._groupBoxEnable.MinimumSize = new System.Drawing.Size(250, 0);
            this._groupBoxEnable.Name = "_groupBoxEnable";
            this._groupBoxEnable.Size = new System.Drawing.Size(374, 53);
            this._groupBoxEnable.TabIndex = 13;
            this._groupBoxEnable.TabStop = false;
            this._groupBoxEnable.Text = "Activation";
            // 
            // _labelType
            // 
            this._labelType.AutoSize = true;
            this._labelType.Location = new System.Drawing.Point(124, 16);
            this._labelType.Name = "_labelType";
            this._labelType.Size = new System.Drawing.Size(71, 13);
            this._labelType.TabIndex = 4;
            this._labelType.Text = "Indeterminate";
            // 
            // EncoderControl
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._groupBoxEncoderDatabase);
            this.Controls.Add(this._groupBoxEncoderConfiguration);
            this.Controls.Add(this._groupBoxEnable);
            this.MinimumSize = new System.Drawing.Size(393, 222);
            this.Name = "EncoderControl";
            this.Size = new System.Drawing.Size(500, 375);
            this.Controls.SetChildIndex(this.navigatorControl, 0);
            this.Controls.SetChildIndex(this.panelImage, 0);
            this.Controls.SetChildIndex(this._groupBoxEnable, 0);
            this.Controls.SetChildIndex(this._groupBoxEncoderConfiguration, 0);
            this.Controls.SetChildIndex(this._groupBoxEncoderDatabase, 0);
            this._groupBoxEncoderDatabase.ResumeLayout(false);
            this._groupBoxEncoderDatabase.PerformLayout();
            this._groupBoxEncoderConfiguration.ResumeLayout(false);
            this._groupBoxEnable.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Enabled and disabled by the activity-state handler; it contains the type label and the
        /// hidden combo boxes.
        /// </summary>
        private GroupBox _groupBoxEncoderDatabase;
        private Button _buttonRemoveEncoder;
        private Button _buttonAddEncoder;
        private ComboBox _comboBoxPartNumber;
        private ComboBox _comboBoxManufacturer;
        private Label _labelEncoderPartNumber;
        private Label _labelEncoderManufacturer;
        private Label _labelEncoderType;
        /// <summary>
        /// Set in InitializeComponent and checked for null before it is disposed.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Set once in the constructor and never null; every handler and Synchronize read it.
        /// </summary>
        private readonly Encoder _encoderModule;
        private GroupBox _groupBoxEncoderConfiguration;
        private Button _buttonEncoderParameters;
        private GroupBox _groupBoxEnable;
        private Button _buttonDisable;
        /// <summary>
        /// Together with _buttonDisable, its Enabled flag is set by SynchronizeVisibility on each
        /// refresh.
        /// </summary>
        private Button _buttonEnable;
        private ToolTip _toolTip;
        private Label _labelType;
    }
}
