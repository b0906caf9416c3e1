/*
 * Builds a Windows Forms panel that runs one axis: enable, reset, homing, stop, jogging, moves to
 * A or to A then B, coupling, position setting and EnDat encoder actions, each a direct call on
 * the Axis or on an EndatControl. The constructor builds the controls, hands the axis to an
 * AxisStateReader and attaches axis events. The reader raises UpdateState on this control, and
 * that handler calls Synchronize, which maps the current state to enabled buttons, captions and a
 * status LED or image in one pass. Drive failures are mostly caught and shown through ShowFailure,
 * while bad number input gets a mark beside its box from the ErrorProvider. Dispose detaches the
 * handlers the constructor attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Melbenex.Tam.Modules.Properties;
using Melbenex.TriaLink;
using Melbenex.UI;
using Melbenex.Windows.Forms;

using static System.FormattableString;

namespace Melbenex.Tam.Modules.UI {
    /// <summary>
    /// This class implements a <see cref="Control"/> Class that supports the interaction with a <see cref="Axis"/>. 
    /// </summary>
    [DesignerCategory("UserControl")]
    sealed class AxisControl: UserControl {

        /// <summary>
        /// G5 gives at most five significant digits for the positions memorized into A and B, while
        /// F8 keeps eight decimals for the absolute EnDat position.
        /// </summary>
        const string FLOAT_FORMAT = "G5";
        /// <summary>
        /// Both formats use the current culture, as do the double.Parse calls in the move and set
        /// handlers, so a memorized or read value parses back; F8 turns 12.5 into 12.50000000,
        /// while G5 turns 123.456789 into 123.46.
        /// </summary>
        const string FLOAT_FORMAT_EXTENDEND = "F8";

        /// <summary>
        /// _scaling stays null until the first ScaleControl call.
        /// </summary>
        SizeF? _scaling;
        /// <summary>
        /// Serves the absolute position read, the offset save and retrieve, and the two encoder
        /// switches; its HasEndat also gates most of those buttons in Synchronize.
        /// </summary>
        readonly EndatControl _endat;
        /// <summary>
        /// _stoodStill records whether the axis has been Ready at least once since this control was
        /// created.
        /// </summary>
        bool _stoodStill;

        /// <summary>
        /// Owns the error provider, the tool tip and the state reader, which are created with it in
        /// InitializeComponent and disposed with it in Dispose.
        /// </summary>
        IContainer components;
        Button _buttonMove;
        Button _buttonMoveAB;
        Button _buttonStop;
        Button _buttonJogRight;
        Button _buttonJogLeft;
        Button _buttonJogRightHold;
        Button _buttonJogLeftHold;
        /// <summary>
        /// Holds position A: Move to A and Move AB both parse it, and the first M button fills it
        /// with the actual position.
        /// </summary>
        TextBox _textBoxMove;
        Label _labelMoveToUnit;
        Button _buttonHoming;
        /// <summary>
        /// Holds position B, parsed only by Move AB and filled by the second M button.
        /// </summary>
        TextBox _textBoxB;
        Label _labelBUnit;
        GroupBox _groupBoxEnable;
        CheckBox _checkBoxLoop;
        ErrorProvider _errorProvider;
        /// <summary>
        /// Velocity percentage with a minimum of 0.1 and a start value of 10; _dynamicAccUpDown
        /// works the same way and starts at 100.
        /// </summary>
        FloatingUpDown _dynamicVelUpDown;
        Button _buttonCouple;
        Button _buttonReset;
        GroupBox _groupBoxSetPosition;
        /// <summary>
        /// Holds S: Read Abs. fills it from the encoder, and Set parses it and sends it to the
        /// axis.
        /// </summary>
        TextBox _textBoxSetPosition;
        Label _labelSetPosUnit;
        Button _buttonSaveCommOffset;
        Button _buttonRetrieveOffset;
        Button _buttonSetToEndatEncoder;
        Button _buttonSetToInternalEncoder;
        /// <summary>
        /// Pause at A and B in milliseconds, from 0 to 10000 in steps of 10; Synchronize loads it
        /// from the axis, and its ValueChanged handler writes it back.
        /// </summary>
        FloatingUpDown _numericUpDownPause;
        Label _axisLabel;
        Button _buttonEnable;
        /// <summary>
        /// Torque limit, labelled A, from 0 to 30 in steps of 0.05 with a start value of 0.1; it is
        /// sent to the drive on each change and once when Ready is first seen.
        /// </summary>
        FloatingUpDown _numericUpDownTorqueLimit;
        Label _labelTorqueLimit;
        CheckBox _checkBoxTorqueLimit;
        /// <summary>
        /// Only one of _activityLed and _activityPictureBox is visible at a time, and Synchronize
        /// picks which from the signal on each pass.
        /// </summary>
        NationalInstruments.UI.WindowsForms.Wrapper.LedLicenseWrapper _activityLed;
        PictureBox _activityPictureBox;
        FloatingUpDown _dynamicAccUpDown;
        Label _positionLabel;
        Label _stateLabel;
        AxisStateReader _stateReader;
        Button _buttonOverrideControlSystem;
        Button _buttonReadAbsPos;

        /// <summary>
        /// Initializes a new instance of the <see cref="AxisControl"/> class.
        /// </summary>
        /// <param name="axis">the axis to use</param>
        /// <exception cref="ArgumentNullException"><paramref name="axis"/> is <see langword="null"/>.</exception>
        public AxisControl(Axis axis) {
            var settings = Settings.Instance;

            // In InitializeComponent each Value is assigned before its ValueChanged handler is
            // attached, so those assignments run no handler while Axis and the Tag setters are
            // still unset.
            InitializeComponent();

            // This must come after InitializeComponent, because the setter writes to the state
            // reader created there.
            this.Axis = axis ?? throw new ArgumentNullException(nameof(axis));
            // The EnDat helper is built from the drive's own axis entry at AxisIndex, so it
            // addresses the same physical axis as this panel.
            _endat = new EndatControl(axis.Drive.Axes[axis.AxisIndex]);

            // The torque check box, up-down and label are shown only when the limiter reports
            // support, and Synchronize reads the check box's Visible to decide whether to push the
            // torque settings on first Ready.
            var supported = _numericUpDownTorqueLimit.Visible = _checkBoxTorqueLimit.Visible = _labelTorqueLimit.Visible = axis.CachedTamAxis.TorqueLimiter.IsSupported;

            _buttonHoming.Visible = axis.SupportsHoming;
            // The EnDat buttons show only when an encoder module exists and reports no digital
            // EnDat support: a null module gives null ?? true, which is true, and negated hides
            // them; SupportsDigitalEndat false shows them.
            _buttonSaveCommOffset.Visible = _buttonRetrieveOffset.Visible = _buttonSetToInternalEncoder.Visible = _buttonSetToEndatEncoder.Visible = _buttonReadAbsPos.Visible = !(axis.EncoderModule?.SupportsDigitalEndat ?? true);

            // Each dynamic up-down keeps its axis setter in Tag, so one handler,
            // OnDynamicFractionChanged, can serve velocity and acceleration alike.
            _dynamicVelUpDown.Tag = new Action<float>(value => axis.VelocityFraction = value);
            _dynamicAccUpDown.Tag = new Action<float>(value => axis.AccelerationFraction = value);

            // Hiding this button changes Synchronize, which reads its Visible to decide whether
            // attachment must be checked and whether the Activation group stays enabled.
            if (!Axis.CachedTamAxis.ControlSystemTreatment.IsSupported) _buttonOverrideControlSystem.Hide();

            // Each of these three subscriptions is removed again in Dispose.
            axis.ErrorOccurred += OnAxisErrorOccurred;
            // A coupling change only re-evaluates the Couple button and runs no full Synchronize.
            axis.CouplingManager.ModuleComponentChanged += OnModuleComponentChangedEvent;
            axis.NameChanged += OnAxisNameChanged;
            // The direct call fills the axis label at once, before any name change arrives.
            OnAxisNameChanged(Axis, EventArgs.Empty);

            // These calls push the designer defaults (velocity 10 %, acceleration 100 %) to the
            // axis at construction and set the initial increment; without them the axis keeps
            // whatever fractions it had before.
            OnDynamicFractionChanged(_dynamicVelUpDown, EventArgs.Empty);
            OnDynamicFractionChanged(_dynamicAccUpDown, EventArgs.Empty);
        }

        /// <summary>
        /// Gets or sets the wrapped <see cref="Axis"/>.
        /// </summary>
        public Axis Axis {
            // The axis lives in the state reader rather than in a field, so assigning it also
            // tells the reader which axis to watch; the reader raises UpdateState, marshalled to
            // this control, and that handler calls Synchronize.
            get => _stateReader.Axis;
            set => _stateReader.Axis = value;
        }

        /// <summary>
        /// Synchronize works out every button state, caption and the status light from the axis
        /// state, then writes them all in one pass.
        /// </summary>
        void Synchronize() {
            var axis = Axis;

            // State is read once, so the type switch and the DeviceState test after it see the
            // same value even if the axis changes meanwhile.
            var state = axis.State;
            var deviceStateListener = axis.Listener;
            var axisIndex = axis.AxisIndex;
            // Every flag starts false and the signal Off, so an inner value that no case names
            // leaves the panel showing nothing as allowed.
            var activity = false;
            var attached = false;
            var hasError = false;
            var enabling = false;
            var hasStop = false;
            var canHome = false;
            var canMove = false;
            var canCouple = false;
            var setPosition = false;
            var signal = Signal.Off;
            var doBlink = false;

            // The state may be one of four enum types: the outer switch matches the type and each
            // inner switch the value. For example, AxisState.Ready with IsBusy false sets
            // attached, canHome, canMove, canCouple, setPosition and activity.
            switch (state) {
            case DeviceState deviceState:
                switch (deviceState) {
                case DeviceState.StartUp:
                    signal = Signal.Unknown;
                    break;
                case DeviceState.ReadyToSwitchOn:
                case DeviceState.Operational:
                    attached = true;
                    setPosition = true;
                    // An offline device only offers Reset when the listener reports an error for
                    // this axis.
                    hasError = deviceStateListener.Errors.GetAxisError(axisIndex) != 0u;
                    break;
                case DeviceState.NotReadyToSwitchOn:
                    hasError = true;
                    signal = Signal.Warning;
                    break;
                case DeviceState.FaultReactionActive:
                case DeviceState.FaultPending:
                    hasError = true;
                    signal = Signal.Unknown;
                    break;
                }

                break;
            case AxisState axisState:
                switch (axisState) {
                case AxisState.Disabled:
                    attached = true;
                    setPosition = true;
                    hasError = true;
                    // An offline axis with a pending axis error shows the unknown signal instead
                    // of off.
                    if (deviceStateListener.Errors.GetAxisError(axisIndex) != 0) signal = Signal.Unknown;
                    break;
                case AxisState.Initializing:
                case AxisState.Enabling:
                    attached = true;
                    // enabling only feeds the Disable caption below, so a click while the axis is
                    // enabling sends Disable.
                    enabling = true;
                    doBlink = true;
                    break;
                case AxisState.Disabling:
                    doBlink = true;
                    // Disabling blinks and otherwise shows the same buttons as Disabled.
                    goto case AxisState.Disabled;
                case AxisState.Ready:
                case AxisState.Standstill:
                case AxisState.Standby:
                case AxisState.Arrival:
                case AxisState.Stop:
                    // A ready axis that is still busy is shown like a moving one: stop and moves are
                    // allowed, but setting the position is not.
                    if (axis.IsBusy) goto case AxisState.DiscreteMotion;
                    attached = true;
                    canHome = true;
                    canMove = true;
                    canCouple = true;
                    setPosition = true;
                    activity = true;
                    signal = Signal.OkReady;
                    // The first time Ready is seen, the torque mode and limit shown in the panel
                    // are sent to the drive, so the drive matches the UI once it can accept them;
                    // the flag is only ever set, so this happens once per control.
                    if (!_stoodStill) {
                        _stoodStill = true;
                        if (_checkBoxTorqueLimit.Visible) {
                            OnLimitTorqueCheckedChanged(_checkBoxTorqueLimit, EventArgs.Empty);
                            OnTorqueLimitValueChanged(_numericUpDownTorqueLimit, EventArgs.Empty);
                        }
                    }
                    break;
                // The motion states allow Stop and new moves but leave attached false, so the
                // button reads Disable while it is greyed out.
                case AxisState.MotionPending:
                case AxisState.DiscreteMotion:
                case AxisState.ContinuousMotion:
                case AxisState.DirectCoupledMotion:
                case AxisState.TamaCoupledMotion:
                    hasStop = true;
                    canMove = true;
                    setPosition = false;
                    activity = true;
                    signal = Signal.OkReady;
                    break;
                // Blocked and ErrorStopping offer only Reset, and activity keeps the Disable
                // caption.
                case AxisState.Blocked:
                case AxisState.ErrorStopping:
                    hasError = true;
                    activity = true;
                    signal = Signal.OkReady;
                    break;
                case AxisState.Locked:
                case AxisState.Disconnect:
                    hasError = true;
                    activity = true;
                    signal = Signal.Warning;
                    break;
                case AxisState.Stopping:
                    hasStop = true;
                    activity = true;
                    signal = Signal.OkReady;
                    break;
                }

                break;
            // Every TamaControlState sets activity and the OK signal before the inner switch;
            // moves stay off in all of them, and only Enabled allows enabling, homing and setting
            // the position.
            case TamaControlState tamaControlState:
                activity = true;
                signal = Signal.OkReady;
                
                switch (tamaControlState) {
                case TamaControlState.Enabled:
                    attached = true;
                    canHome = true;
                    setPosition = true;
                    break;
                case TamaControlState.Homing:
                    hasStop = true;
                    doBlink = true;
                    break;
                case TamaControlState.CancelingHoming:
                    hasError = true;
                    doBlink = true;
                    break;
                }

                break;
            // Any coupling state other than Coupled, Decoupling or Decoupled counts as a fault,
            // with Reset offered and a blinking LED.
            case CouplingState couplingState:
                activity = true;
                signal = Signal.OkReady;

                switch (couplingState) {
                case CouplingState.Coupled:
                case CouplingState.Decoupling:
                case CouplingState.Decoupled:
                    hasStop = true;
                    break;
                default:
                    hasError = true;
                    doBlink = true;
                    break;
                }

                break;
            // A state of any other type offers only Reset, with the OK signal.
            default:
                hasError = true;
                signal = Signal.OkReady;
                break;
            }

            // react by preceedence to possible reading error
            if (!(state is DeviceState) && deviceStateListener.Errors.DeviceError != 0) signal = Signal.Unknown;

            // This one Visible reading serves both the attachment test and the Activation group
            // test below.
            var overrideControlSystem = _buttonOverrideControlSystem.Visible;
            // When the override button is hidden, the axis always counts as attached; otherwise it
            // needs an entry in AreAxesAttached, and the Count check keeps a short list from
            // throwing.
            var isAttached = !overrideControlSystem || deviceStateListener.AreAxesAttached.Count > axisIndex && deviceStateListener.AreAxesAttached[axisIndex];

            // axis buttons
            _buttonOverrideControlSystem.Text = isAttached ? "Deta&ch" : "Atta&ch";
            // Enable and every move need an attached axis, whatever the state switch allowed.
            attached &= isAttached;
            canMove &= isAttached;

            // take care on order of actions
            _buttonReset.Enabled = hasError;
            // Reset follows hasError alone, which the attach mask does not touch, while Enable
            // uses attached after the mask; a Disabled axis that is detached thus gets Reset on
            // and Enable off.
            _buttonEnable.Enabled = attached;
            // Homing needs both a state that allows it and a homing engine other than None.
            _buttonHoming.Enabled = canHome && axis.HomingEngine != HomingEngine.None;
            _buttonStop.Enabled = hasStop;

            // toplevel groupbox
            _groupBoxEnable.Enabled = attached || hasError || canHome || overrideControlSystem;

            // movement group group box
            _buttonMove.Enabled = canMove;
            // Move AB, the four jog buttons and Move to A all follow the same masked canMove, so a
            // detached axis cannot be moved from here.
            _buttonMoveAB.Enabled = canMove;
            _buttonJogLeftHold.Enabled = canMove;
            _buttonJogLeft.Enabled = canMove;
            _buttonJogRight.Enabled = canMove;
            _buttonJogRightHold.Enabled = canMove;
            // Couple also needs the coupling manager to report Decoupled, not only a movable axis.
            _buttonCouple.Enabled = canMove && canCouple && (axis.CouplingManager.CouplingState == CouplingState.Decoupled);

            // set position group box
            _groupBoxSetPosition.Enabled = setPosition;

            // A true Tag means the next click on the button disables; OnButtonEnableClicked reads
            // this Tag to pick Enable or Disable.
            if (activity || enabling) {
                _buttonEnable.Text = "D&isable";
                _buttonEnable.Tag = true;
            }
            else {
                _buttonEnable.Text = "E&nable";
                _buttonEnable.Tag = null;
            }

            // The signal decides between the LED and a picture, and doDlink only affects the LED.
            var specification = new SignalSpecification(signal);
            if (specification.UseLed) {
                _activityLed.Visible = true;
                _activityPictureBox.Visible = false;
                _activityLed.BlinkMode = doBlink? NationalInstruments.UI.LedBlinkMode.BlinkWhenOn: NationalInstruments.UI.LedBlinkMode.None;
                _activityLed.LedStyle = specification.LedStyle;
                _activityLed.OnColor = specification.LedColor;
            } else {
                // Synchronize must not reach this branch before ScaleControl has stored a factor,
                // since _scaling.Value on an empty nullable throws InvalidOperationException.
                _activityLed.Visible = false;
                _activityPictureBox.Visible = true;
                var image = specification.Image;
                // _scaling is set in ScaleControl; the image is resized by the same factor as the
                // layout, so a 32x32 image at factor 1.5 becomes 48x48.
                var factor = _scaling.Value;
                // Math.Round rounds halves to even, so a width of 25 at factor 1.5 gives 37.5 and
                // then 38, while 23 gives 34.5 and then 34.
                _activityPictureBox.Image = new Bitmap(image, (int)Math.Round(image.Width * factor.Width), (int)Math.Round(image.Height * factor.Height));
            }

            // Switching encoders and retrieving the offset need an inactive axis, while saving the
            // offset needs an active one.
            _buttonSetToEndatEncoder.Enabled = _buttonSetToInternalEncoder.Enabled = _buttonRetrieveOffset.Enabled = _endat.HasEndat && axis.ActivityState == ActivityState.Inactive;
            _buttonSaveCommOffset.Enabled = _endat.HasEndat && axis.ActivityState == ActivityState.Active;

            // The loop check box has AutoCheck off, so its tick only ever comes from the axis
            // here; a click toggles the axis value instead.
            _checkBoxLoop.Checked = axis.RepeatMove;
            // Setting Value raises ValueChanged, which writes the same pause back to the axis.
            _numericUpDownPause.Value = axis.RepeatPause;
        }

        /// <summary>
        /// sign is -1 for the left buttons and +1 for the right ones; only a TamException is caught
        /// and shown, and any other exception reaches the caller.
        /// </summary>
        void Jog(int sign) {
            try {
                Axis.Jog(sign);
            }
            catch (TamException exception) {
                this.ShowFailure("Jogging", exception);
            }
        }

        /// <summary>
        /// A null Tag means the axis is shown as inactive, so the click enables it.
        /// </summary>
        void OnButtonEnableClicked(Object sender, EventArgs e) {
            var button = (Control)sender;
            if (button.Tag == null)
                Axis.Enable();
            else
                Axis.Disable();
        }

        void OnButtonMoveClick(Object sender, EventArgs e) {
            try {
                // Only a FormatException becomes an error mark beside the box; a good parse clears
                // the mark after the move has been requested.
                Axis.MoveAbsolute(double.Parse(_textBoxMove.Text, NumberStyles.Float));
                _errorProvider.SetError(_textBoxMove, string.Empty);
            }
            catch (FormatException exception) {
                _errorProvider.SetError(_textBoxMove, exception.Message);
            }
        }

        void OnButtonMoveABClick(Object sender, EventArgs e) {
            // These zero values are never moved to, because a failed parse also clears isSuccess.
            double targetA = 0.0;
            double targetB = 0.0;

            // All three inputs are checked before any move starts, so each bad field gets its
            // error mark in one click, and nothing moves while any of them is wrong.
            var isSuccess = true;
            try {
                targetA = double.Parse(_textBoxMove.Text, NumberStyles.Float);
                _errorProvider.SetError(_textBoxMove, string.Empty);
            }
            catch (FormatException exception) {
                isSuccess = false;
                _errorProvider.SetError(_textBoxMove, exception.Message);
            }

            try {
                targetB = double.Parse(_textBoxB.Text, NumberStyles.Float);
                _errorProvider.SetError(_textBoxB, string.Empty);
            }
            catch (FormatException exception) {
                isSuccess = false;
                _errorProvider.SetError(_textBoxB, exception.Message);
            }

            // The pause is stored even when A or B failed to parse, so a click with a bad position
            // still updates RepeatPause.
            try {
                // Convert.ToInt32 on a decimal rounds to even, so 12.5 ms becomes 12 and 13.5 ms
                // becomes 14.
                Axis.RepeatPause = Convert.ToInt32(_numericUpDownPause.Value);
                _errorProvider.SetError(_numericUpDownPause, string.Empty);
            }
            catch (InvalidCastException exception) {
                isSuccess = false;
                _errorProvider.SetError(_numericUpDownPause, exception.Message);
            }

            if (isSuccess)
                Axis.MoveAbsolute(targetA, targetB);
        }

        /// <summary>
        /// Reading and negating RepeatMove flips the axis value; the tick follows on the next
        /// Synchronize.
        /// </summary>
        void OnCheckBoxLoopClick(Object sender, EventArgs e) {
            Axis.RepeatMove = !Axis.RepeatMove;
        }

        void OnButtonOverrideControlSystemClick(Object sender, EventArgs e) {
            var treatment = Axis.CachedTamAxis.ControlSystemTreatment;
            try {
                // Each click flips the override between on and off, read fresh from the drive.
                treatment.Override(!treatment.GetIsOverridden());
            }
            catch (Tam.TimeoutException exception) {
                this.ShowFailure("Setting Override Control System", exception);
            }

            // This runs even after a timeout, so the Attach or Detach caption and the enabled
            // buttons show the state actually in force.
            Synchronize();
        }

        void OnButtonOverrideControlSystemGotFocus(Object sender, EventArgs e) {
            // Focus moving onto the override button goes on to Enable whenever Enable can be used.
            if (_buttonEnable.Enabled)
                _buttonEnable.Select();
        }

        /// <summary>
        /// Runs on each CheckedChanged and once from Synchronize on first Ready: checked sends
        /// MoveLimited and unchecked sends Off.
        /// </summary>
        void OnLimitTorqueCheckedChanged(Object sender, EventArgs e) {
            Axis.CachedTamAxis.TorqueLimiter.SetMode(((CheckBox)sender).Checked ? TorqueLimitMode.MoveLimited : TorqueLimitMode.Off);
        }

        /// <summary>
        /// The decimal value is cast to float, so the designer default 0.1 is sent as 0.1f; after a
        /// timeout the up-down keeps showing the value it holds.
        /// </summary>
        void OnTorqueLimitValueChanged(Object sender, EventArgs e) {
            try {
                Axis.CachedTamAxis.TorqueLimiter.SetLimit((float)((NumericUpDown)sender).Value);
            }
            catch (Tam.TimeoutException exception) {
                this.ShowFailure("Changing Torque Limit", exception);
            }
        }

        void OnNumericUpDownPauseValueChanged(Object sender, EventArgs e) {
            try {
                Axis.RepeatPause = Convert.ToInt32(_numericUpDownPause.Value);
            }
            catch (InvalidCastException) {
                // A pause that cannot be converted is undone by restoring the value the axis
                // holds.
                _numericUpDownPause.Value = Axis.RepeatPause;
            }
        }

        void OnButtonStopClick(Object sender, EventArgs e) {
            Axis.Stop();
        }

        void OnButtonResetClick(Object sender, EventArgs e) {
            Axis.Reset();
        }

        /// <summary>
        /// Synchronize enables this button only when the state allows homing and a homing engine is
        /// set.
        /// </summary>
        void OnButtonHomingClick(Object sender, EventArgs e) {
            Axis.Home();
        }

        void OnButtonCoupleClick(Object sender, EventArgs e) {
            // The error mark is cleared whenever coupling is possible, and the couple command is
            // only sent in that case.
            var message = Axis.CouplingManager.CanCouple ? string.Empty : "The master Axis is not ready for coupling";
            _errorProvider.SetError(_buttonCouple, message);
            if (string.IsNullOrEmpty(message))
                Axis.Couple();
        }

        void OnButtonJogLeftMouseDown(Object sender, MouseEventArgs e) {
            // The jog buttons run only while held: pressing the left mouse button or space starts
            // the jog and releasing it stops the axis; the hold buttons jog until Stop is pressed.
            if (e.Button == MouseButtons.Left) Jog(-1);
        }

        void OnButtonJogRightMouseDown(Object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) Jog(1);
        }

        /// <summary>
        /// Both hold-to-jog buttons share this handler, so releasing the left mouse button over
        /// either one stops the axis, whatever the direction.
        /// </summary>
        void OnButtonJogMouseUp(Object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) Axis.Stop();
        }

        void OnButtonJogLeftHoldClick(Object sender, EventArgs e) => Jog(-1);
        void OnButtonJogRightHoldClick(Object sender, EventArgs e) => Jog(1);

        /// <summary>
        /// Windows raises KeyDown again on key repeat, so holding Space calls Jog once per repeat
        /// until KeyUp stops the axis.
        /// </summary>
        void OnButtonJogLeftKeyDown(Object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) Jog(-1);
        }

        void OnButtonJogRightKeyDown(Object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) Jog(1);
        }

        void OnButtonJogKeyUp(Object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) Axis.Stop();
        }

        /// <summary>
        /// G5 rounds the actual position, so 123.456789 becomes 123.46, and a later Move to A goes
        /// to the rounded value.
        /// </summary>
        void OnButtonMemorizeAClick(Object sender, EventArgs e) {
            _textBoxMove.Text = Axis.ActualPosition.ToString(FLOAT_FORMAT);
        }

        void OnButtonMemorizeBClick(Object sender, EventArgs e) {
            _textBoxB.Text = Axis.ActualPosition.ToString(FLOAT_FORMAT);
        }

        /// <summary>
        /// Follows the same rule as Move to A: the error mark is cleared only after SetPosition has
        /// been called, and a FormatException leaves the axis untouched.
        /// </summary>
        void OnButtonSetPositionClick(Object sender, EventArgs e) {
            try {
                Axis.SetPosition(double.Parse(_textBoxSetPosition.Text, NumberStyles.Float));
                _errorProvider.SetError(_textBoxSetPosition, string.Empty);
            }
            catch (FormatException exception) {
                _errorProvider.SetError(_textBoxSetPosition, exception.Message);
            }
        }

        void OnButtonReadAbsPosClick(Object sender, EventArgs e) {
            try {
                double position = _endat.ReadAbsolutePosition();
                // The absolute position is only placed in the set-position box, and nothing is
                // written to the axis until Set is clicked.
                _textBoxSetPosition.Text = position.ToString(FLOAT_FORMAT_EXTENDEND);
            }
            catch (Tam.TamException exception) {
                this.ShowFailure("Reading Absolute Position", exception);
            }
        }

        /// <summary>
        /// Synchronize enables the save, retrieve and encoder-switch buttons only when HasEndat
        /// holds and the axis activity matches, so these calls run under those conditions.
        /// </summary>
        void OnButtonSaveCommOffsetClick(Object sender, EventArgs e) {
            try {
                _endat.SaveCommutationToEncoderAngle();
            }
            catch (Tam.TamException exception) {
                this.ShowFailure("Saving Commutation To Encoder Angle", exception);
            }
        }

        void OnButtonRetrieveOffsetClick(Object sender, EventArgs e) {
            try {
                _endat.RetrieveCommutationToEncoderAngle();
            }
            catch (Tam.TamException exception) {
                this.ShowFailure("Retrieving Commutation To Encoder Angle", exception);
            }
        }

        void OnButtonSetToInternalEncoderClick(Object sender, EventArgs e) {
            try {
                _endat.SetToPositionControlModeUsingInternalEncoder();
            }
            catch (Tam.TamException exception) {
                this.ShowFailure("Setting Position Control To Internal Encoder", exception);
            }
        }

        void OnButtonSetToEndatEncoderClick(Object sender, EventArgs e) {
            try {
                _endat.SetToPositionControlModeUsingEndat();
            }
            catch (Tam.TamException exception) {
                this.ShowFailure("Setting Position Control To Endat", exception);
            }
        }

        void OnAxisErrorOccurred(Object sender, ErrorEventArgs e) {
            // Errors raised by the axis are shown to the user under a single heading.
            this.ShowFailure("Controlling Axis", e.GetException());
        }

        void OnAxisNameChanged(Object sender, EventArgs e) {
            if (InvokeRequired) {
                // Name changes may arrive off the UI thread, so the handler re-posts itself to the
                // UI thread before touching the label.
                BeginInvoke(new EventHandler(OnAxisNameChanged), sender, e);
                return;
            }

            _axisLabel.Text = Axis.ShortDescriptionOrName;
        }

        void OnDynamicFractionChanged(Object sender, EventArgs e) {
            var upDown = (NumericUpDown)sender;
            // Increment rule: at the minimum of 0.1 the step becomes 1 - 0.1 = 0.9, so one click
            // up lands on 1.0; at any other value the step is 1, so 1.0 goes to 2.0. The Tag must
            // hold an Action<float>, which is why only the two dynamic up-downs use this handler.
            var value = upDown.Value;

            // well-designed actions, since delegate to axis which accepts value in [0.0, 1.0]
            var action = (Action<float>)upDown.Tag;
            // The up-down shows a percentage, and the axis takes a fraction; 10 % becomes 0.1 and
            // 100 % becomes 1.0.
            action((float)value * 0.01f);

            // increment rule
            upDown.Increment = value == upDown.Minimum ? 1 - upDown.Minimum : 1M;
        }

        void OnModuleComponentChangedEvent(Object sender, ModuleComponentChangedEventArgs e) {
            if (InvokeRequired) {
                BeginInvoke(new EventHandler<ModuleComponentChangedEventArgs>(OnModuleComponentChangedEvent), e, null);
                return;
            }

            // Couple is set here from the coupling state alone, without the canMove and canCouple
            // checks, and holds until the next Synchronize sets it again.
            _buttonCouple.Enabled = Axis.CouplingManager.CouplingState == CouplingState.Decoupled;
        }

        #region extended properties

        /// <summary>
        /// Synchronize runs before the labels are written, and the event carries the position, the
        /// state text, its colour and the unit ready to display.
        /// </summary>
        void OnAxisUpdateState(object a, AxisStateEventArgs e) {
            Synchronize();

            _positionLabel.Text = e.Position;
            _stateLabel.Text = e.State;
            _stateLabel.ForeColor = e.StateForeColor;

            // The same unit string goes to all three unit labels.
            var unit = _labelBUnit.Text = _labelSetPosUnit.Text = e.PositionUnit;
            _labelMoveToUnit.Text = unit;
        }

        #endregion
        #region overridden members

        protected sealed override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);
            // Becoming visible refreshes the buttons at once and asks the reader for a fresh
            // state, since updates may have been missed while hidden.
            if (Visible && !DesignMode) {
                Synchronize();
                _stateReader.ForceUpdateState();
            }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Loading forces one state read only when the control is already visible and not in
            // the designer.
            if (Visible && !DesignMode)
                _stateReader.ForceUpdateState();
        }

        /// <summary>
        /// The two labels are scaled after the base handler has applied the new font, so they keep
        /// their larger style after every font change.
        /// </summary>
        protected override void OnFontChanged(EventArgs e) {
            base.OnFontChanged(e);

            // override style
            _axisLabel.ScaleFont(1.3333f);
            _positionLabel.ScaleFont(1.3333f);
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified) {
            base.ScaleControl(factor, specified);
            // Only the first scale factor is kept; it is the one later used to size the status
            // image.
            if (!_scaling.HasValue)
                _scaling = factor;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The handlers are removed from the axis so that the axis no longer holds on to a
                // disposed control and raises events into it.
                Axis.ErrorOccurred -= OnAxisErrorOccurred;
                Axis.CouplingManager.ModuleComponentChanged -= OnModuleComponentChangedEvent;
                Axis.NameChanged -= OnAxisNameChanged;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initializer

        /// <summary>
        /// Creates every child control, sets layout, tab order, tooltips and start values, and
        /// attaches all UI handlers, with BeginInit and SuspendLayout pairs around the work so
        /// layout runs once at the end. The state reader is created with a null axis, this control
        /// as Marshal and OnAxisUpdateState attached, so no state update can arrive until the
        /// constructor sets Axis.
        /// </summary>
        void InitializeComponent() {
            components = new Container();
            _buttonStop = new Button();
            _textBoxMove = new TextBox();
            _buttonHoming = new Button();
            _textBoxB = new TextBox();
            _buttonReset = new Button();
            _buttonEnable = new Button();
            _checkBoxTorqueLimit = new CheckBox();
            _checkBoxLoop = new CheckBox();
            _buttonCouple = new Button();
            _buttonSetToInternalEncoder = new Button();
            _buttonSetToEndatEncoder = new Button();
            _buttonRetrieveOffset = new Button();
            _buttonSaveCommOffset = new Button();
            _buttonReadAbsPos = new Button();
            _textBoxSetPosition = new TextBox();
            _dynamicVelUpDown = new FloatingUpDown();
            _numericUpDownTorqueLimit = new FloatingUpDown();
            _numericUpDownPause = new FloatingUpDown();
            _dynamicAccUpDown = new FloatingUpDown();
            _labelMoveToUnit = new Label();
            _labelBUnit = new Label();
            _groupBoxEnable = new GroupBox();
            _activityPictureBox = new PictureBox();
            _activityLed = new NationalInstruments.UI.WindowsForms.Wrapper.LedLicenseWrapper();
            _axisLabel = new Label();
            var groupBoxMotion = new GroupBox();
            _labelTorqueLimit = new Label();
            _errorProvider = new ErrorProvider(components);
            _groupBoxSetPosition = new GroupBox();
            _labelSetPosUnit = new Label();
            _stateLabel = new Label();
            _positionLabel = new Label();
            _buttonOverrideControlSystem = new Button();
            _stateReader = new AxisStateReader(components);
            _buttonMove = new Button();
            _buttonMoveAB = new Button();
            var labelA = new Label();
            var labelB = new Label();
            var buttonMemorizeA = new Button();
            var buttonMemorizeB = new Button();
            _buttonJogRight = new Button();
            _buttonJogLeft = new Button();
            _buttonJogRightHold = new Button();
            var labelMilliseconds = new Label();
            _buttonJogLeftHold = new Button();
            var dynamicVelUnitLabel = new Label();
            var buttonSetPosition = new Button();
            var toolTip = new ToolTip(components);
            var labelS = new Label();
            var dynamicAccUnitLabel = new Label();
            var dynamicVelLabel = new Label();
            var dynamicAccLabel = new Label();
            var dynamicGroupBox = new GroupBox();
            var activityPanel = new FlowLayoutPanel();
            ((ISupportInitialize)_dynamicVelUpDown).BeginInit();
            ((ISupportInitialize)_numericUpDownTorqueLimit).BeginInit();
            ((ISupportInitialize)_numericUpDownPause).BeginInit();
            dynamicGroupBox.SuspendLayout();
            ((ISupportInitialize)_dynamicAccUpDown).BeginInit();
            _groupBoxEnable.SuspendLayout();
            ((ISupportInitialize)_activityPictureBox).BeginInit();
            ((ISupportInitialize)_activityLed).BeginInit();
            groupBoxMotion.SuspendLayout();
            ((ISupportInitialize)_errorProvider).BeginInit();
            _groupBoxSetPosition.SuspendLayout();
            activityPanel.SuspendLayout();
            SuspendLayout();
            // 
            // _buttonMove
            // 
            _buttonMove.Location = new Point(6, 19);
            _buttonMove.Name = "_buttonMove";
            _buttonMove.Size = new Size(75, 23);
            _buttonMove.TabIndex = 9;
            _buttonMove.Text = "Move to &A:";
            toolTip.SetToolTip(_buttonMove, "Start a move to position A");
            _buttonMove.UseVisualStyleBackColor = true;
            _buttonMove.Click += OnButtonMoveClick;
            // 
            // _buttonMoveAB
            // 
            _buttonMoveAB.Location = new Point(6, 48);
            _buttonMoveAB.Name = "_buttonMoveAB";
            _buttonMoveAB.Size = new Size(75, 23);
            _buttonMoveAB.TabIndex = 10;
            _buttonMoveAB.Text = "Move A&B:";
            toolTip.SetToolTip(_buttonMoveAB, "Start a move to A and then to B");
            _buttonMoveAB.UseVisualStyleBackColor = true;
            _buttonMoveAB.Click += OnButtonMoveABClick;
            // 
            // labelA
            // 
            labelA.AutoSize = true;
            labelA.Location = new Point(85, 24);
            labelA.Name = "labelA";
            labelA.Size = new Size(14, 13);
            labelA.TabIndex = 8;
            labelA.Text = "A";
            // 
            // labelB
            // 
            labelB.AutoSize = true;
            labelB.Location = new Point(85, 53);
            labelB.Name = "labelB";
            labelB.Size = new Size(14, 13);
            labelB.TabIndex = 10;
            labelB.Text = "B";
            // 
            // buttonMemorizeA
            // 
            buttonMemorizeA.Location = new Point(217, 19);
            buttonMemorizeA.Name = "buttonMemorizeA";
            buttonMemorizeA.Size = new Size(26, 23);
            buttonMemorizeA.TabIndex = 14;
            buttonMemorizeA.Text = "&M";
            toolTip.SetToolTip(buttonMemorizeA, "set position A to actual position");
            buttonMemorizeA.UseVisualStyleBackColor = true;
            buttonMemorizeA.Click += OnButtonMemorizeAClick;
            // 
            // buttonMemorizeB
            // 
            buttonMemorizeB.Location = new Point(217, 48);
            buttonMemorizeB.Name = "buttonMemorizeB";
            buttonMemorizeB.Size = new Size(26, 23);
            buttonMemorizeB.TabIndex = 7;
            buttonMemorizeB.Text = "M";
            toolTip.SetToolTip(buttonMemorizeB, "set position B to actual position");
            buttonMemorizeB.UseVisualStyleBackColor = true;
            buttonMemorizeB.Click += OnButtonMemorizeBClick;
            // 
            // _buttonJogRight
            // 
            _buttonJogRight.Font = new Font("OpenSymbol", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _buttonJogRight.Location = new Point(304, 77);
            _buttonJogRight.Name = "_buttonJogRight";
            _buttonJogRight.Padding = new Padding(0, 2, 0, 0);
            _buttonJogRight.Size = new Size(56, 23);
            _buttonJogRight.TabIndex = 2;
            _buttonJogRight.Text = "\uE319";
            toolTip.SetToolTip(_buttonJogRight, "Jog in positive direction as long as button is pressed.");
            _buttonJogRight.UseVisualStyleBackColor = true;
            _buttonJogRight.KeyDown += OnButtonJogRightKeyDown;
            _buttonJogRight.KeyUp += OnButtonJogKeyUp;
            _buttonJogRight.MouseDown += OnButtonJogRightMouseDown;
            _buttonJogRight.MouseUp += OnButtonJogMouseUp;
            // 
            // _buttonJogLeft
            // 
            _buttonJogLeft.Font = new Font("OpenSymbol", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _buttonJogLeft.Location = new Point(134, 77);
            _buttonJogLeft.Name = "_buttonJogLeft";
            _buttonJogLeft.Padding = new Padding(0, 2, 0, 0);
            _buttonJogLeft.Size = new Size(56, 23);
            _buttonJogLeft.TabIndex = 1;
            _buttonJogLeft.Text = "\uE318";
            toolTip.SetToolTip(_buttonJogLeft, "Jog in negative direction as long as button is pressed.");
            _buttonJogLeft.UseVisualStyleBackColor = true;
            _buttonJogLeft.KeyDown += OnButtonJogLeftKeyDown;
            _buttonJogLeft.KeyUp += OnButtonJogKeyUp;
            _buttonJogLeft.MouseDown += OnButtonJogLeftMouseDown;
            _buttonJogLeft.MouseUp += OnButtonJogMouseUp;
            // 
            // _buttonJogRightHold
            // 
            _buttonJogRightHold.Font = new Font("OpenSymbol", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _buttonJogRightHold.Location = new Point(366, 77);
            _buttonJogRightHold.Name = "_buttonJogRightHold";
            _buttonJogRightHold.Padding = new Padding(0, 2, 0, 0);
            _buttonJogRightHold.Size = new Size(23, 23);
            _buttonJogRightHold.TabIndex = 4;
            _buttonJogRightHold.Text = "\uE317";
            toolTip.SetToolTip(_buttonJogRightHold, "Continuously jogs in positive direction.");
            _buttonJogRightHold.UseVisualStyleBackColor = true;
            _buttonJogRightHold.Click += OnButtonJogRightHoldClick;
            // 
            // labelMilliseconds
            // 
            labelMilliseconds.AutoSize = true;
            labelMilliseconds.Location = new Point(395, 53);
            labelMilliseconds.Name = "labelMilliseconds";
            labelMilliseconds.Size = new Size(20, 13);
            labelMilliseconds.TabIndex = 19;
            labelMilliseconds.Text = "ms";
            // 
            // _buttonJogLeftHold
            // 
            _buttonJogLeftHold.Font = new Font("OpenSymbol", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _buttonJogLeftHold.Location = new Point(105, 77);
            _buttonJogLeftHold.Name = "_buttonJogLeftHold";
            _buttonJogLeftHold.Padding = new Padding(0, 2, 0, 0);
            _buttonJogLeftHold.Size = new Size(23, 23);
            _buttonJogLeftHold.TabIndex = 3;
            _buttonJogLeftHold.Text = "\uE316";
            toolTip.SetToolTip(_buttonJogLeftHold, "Continuously jogs in negative direction.");
            _buttonJogLeftHold.UseVisualStyleBackColor = true;
            _buttonJogLeftHold.Click += OnButtonJogLeftHoldClick;
            // 
            // dynamicVelUnitLabel
            // 
            dynamicVelUnitLabel.AutoSize = true;
            dynamicVelUnitLabel.Location = new Point(96, 21);
            dynamicVelUnitLabel.Name = "dynamicVelUnitLabel";
            dynamicVelUnitLabel.Size = new Size(15, 13);
            dynamicVelUnitLabel.TabIndex = 11;
            dynamicVelUnitLabel.Text = "%";
            // 
            // buttonSetPosition
            // 
            buttonSetPosition.Location = new Point(6, 19);
            buttonSetPosition.Name = "buttonSetPosition";
            buttonSetPosition.Size = new Size(75, 32);
            buttonSetPosition.TabIndex = 1;
            buttonSetPosition.Text = "Se&t";
            toolTip.SetToolTip(buttonSetPosition, "set the position to S");
            buttonSetPosition.UseVisualStyleBackColor = true;
            buttonSetPosition.Click += OnButtonSetPositionClick;
            // 
            // _buttonStop
            // 
            _buttonStop.Font = new Font("OpenSymbol", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _buttonStop.Location = new Point(196, 77);
            _buttonStop.Name = "_buttonStop";
            _buttonStop.Size = new Size(102, 23);
            _buttonStop.TabIndex = 0;
            _buttonStop.Text = "\uE31B";
            toolTip.SetToolTip(_buttonStop, "Stop motion.");
            _buttonStop.UseVisualStyleBackColor = true;
            _buttonStop.Click += OnButtonStopClick;
            // 
            // _textBoxMove
            // 
            _textBoxMove.Location = new Point(105, 21);
            _textBoxMove.Name = "_textBoxMove";
            _textBoxMove.Size = new Size(84, 20);
            _textBoxMove.TabIndex = 5;
            _textBoxMove.Text = "0";
            _textBoxMove.TextAlign = HorizontalAlignment.Right;
            toolTip.SetToolTip(_textBoxMove, "position A");
            // 
            // _buttonHoming
            // 
            _buttonHoming.Location = new Point(245, 3);
            _buttonHoming.Name = "_buttonHoming";
            _buttonHoming.Size = new Size(75, 32);
            _buttonHoming.TabIndex = 2;
            _buttonHoming.Text = "&Home";
            toolTip.SetToolTip(_buttonHoming, "Start the homing sequence downloaded with a Tama program.");
            _buttonHoming.UseVisualStyleBackColor = true;
            _buttonHoming.Click += OnButtonHomingClick;
            // 
            // _textBoxB
            // 
            _textBoxB.Location = new Point(105, 50);
            _textBoxB.Name = "_textBoxB";
            _textBoxB.Size = new Size(84, 20);
            _textBoxB.TabIndex = 6;
            _textBoxB.Text = "0";
            _textBoxB.TextAlign = HorizontalAlignment.Right;
            toolTip.SetToolTip(_textBoxB, "position B");
            // 
            // _buttonReset
            // 
            _buttonReset.Location = new Point(84, 3);
            _buttonReset.Name = "_buttonReset";
            _buttonReset.Size = new Size(75, 32);
            _buttonReset.TabIndex = 0;
            _buttonReset.Text = "&Reset";
            toolTip.SetToolTip(_buttonReset, "Reset a pending drive error.");
            _buttonReset.UseVisualStyleBackColor = true;
            _buttonReset.Click += OnButtonResetClick;
            // 
            // _buttonEnable
            // 
            _buttonEnable.Location = new Point(165, 3);
            _buttonEnable.Name = "_buttonEnable";
            _buttonEnable.Size = new Size(74, 32);
            _buttonEnable.TabIndex = 1;
            _buttonEnable.Text = "E&nable";
            toolTip.SetToolTip(_buttonEnable, "Shows enabling state. Click to enable or disable.");
            _buttonEnable.UseVisualStyleBackColor = true;
            _buttonEnable.Click += OnButtonEnableClicked;
            // 
            // _checkBoxTorqueLimit
            // 
            _checkBoxTorqueLimit.AutoSize = true;
            _checkBoxTorqueLimit.Location = new Point(249, 23);
            _checkBoxTorqueLimit.Name = "_checkBoxTorqueLimit";
            _checkBoxTorqueLimit.Size = new Size(80, 17);
            _checkBoxTorqueLimit.TabIndex = 12;
            _checkBoxTorqueLimit.Text = "Limit torque";
            toolTip.SetToolTip(_checkBoxTorqueLimit, "indicate whether the torque should not exceed the specified value");
            _checkBoxTorqueLimit.UseVisualStyleBackColor = true;
            _checkBoxTorqueLimit.CheckedChanged += OnLimitTorqueCheckedChanged;
            // 
            // _checkBoxLoop
            // 
            _checkBoxLoop.AutoCheck = false;
            _checkBoxLoop.AutoSize = true;
            _checkBoxLoop.Location = new Point(249, 52);
            _checkBoxLoop.Name = "_checkBoxLoop";
            _checkBoxLoop.Size = new Size(74, 17);
            _checkBoxLoop.TabIndex = 4;
            _checkBoxLoop.Text = "Loop after";
            toolTip.SetToolTip(_checkBoxLoop, "indicate whether the Move AB sequence is to be repeated");
            _checkBoxLoop.UseVisualStyleBackColor = true;
            _checkBoxLoop.Click += OnCheckBoxLoopClick;
            // 
            // _buttonCouple
            // 
            _buttonCouple.Location = new Point(6, 77);
            _buttonCouple.Name = "_buttonCouple";
            _buttonCouple.Size = new Size(75, 23);
            _buttonCouple.TabIndex = 13;
            _buttonCouple.Text = "Cou&ple";
            toolTip.SetToolTip(_buttonCouple, "Enable synchronous motion with the first Axis of another drive");
            _buttonCouple.UseVisualStyleBackColor = true;
            _buttonCouple.Click += OnButtonCoupleClick;
            // 
            // _buttonSetToInternalEncoder
            // 
            _buttonSetToInternalEncoder.Location = new Point(309, 10);
            _buttonSetToInternalEncoder.Name = "_buttonSetToInternalEncoder";
            _buttonSetToInternalEncoder.Size = new Size(21, 24);
            _buttonSetToInternalEncoder.TabIndex = 3;
            _buttonSetToInternalEncoder.Text = "&I";
            toolTip.SetToolTip(_buttonSetToInternalEncoder, "Sets to position control mode using internal encoder.");
            _buttonSetToInternalEncoder.UseVisualStyleBackColor = true;
            _buttonSetToInternalEncoder.Click += OnButtonSetToInternalEncoderClick;
            // 
            // _buttonSetToEndatEncoder
            // 
            _buttonSetToEndatEncoder.Location = new Point(309, 35);
            _buttonSetToEndatEncoder.Name = "_buttonSetToEndatEncoder";
            _buttonSetToEndatEncoder.Size = new Size(21, 24);
            _buttonSetToEndatEncoder.TabIndex = 4;
            _buttonSetToEndatEncoder.Text = "&E";
            toolTip.SetToolTip(_buttonSetToEndatEncoder, "Sets to position control mode using EnDat encoder.");
            _buttonSetToEndatEncoder.UseVisualStyleBackColor = true;
            _buttonSetToEndatEncoder.Click += OnButtonSetToEndatEncoderClick;
            // 
            // _buttonRetrieveOffset
            // 
            _buttonRetrieveOffset.Location = new Point(336, 35);
            _buttonRetrieveOffset.Name = "_buttonRetrieveOffset";
            _buttonRetrieveOffset.Size = new Size(105, 24);
            _buttonRetrieveOffset.TabIndex = 6;
            _buttonRetrieveOffset.Text = "Retrieve O&ffset";
            toolTip.SetToolTip(_buttonRetrieveOffset, "Retrieves the offset angle between the commutation and the encoder from a persistent EnDat memory.");
            _buttonRetrieveOffset.UseVisualStyleBackColor = true;
            _buttonRetrieveOffset.Click += OnButtonRetrieveOffsetClick;
            // 
            // _buttonSaveCommOffset
            // 
            _buttonSaveCommOffset.Location = new Point(335, 10);
            _buttonSaveCommOffset.Name = "_buttonSaveCommOffset";
            _buttonSaveCommOffset.Size = new Size(106, 23);
            _buttonSaveCommOffset.TabIndex = 5;
            _buttonSaveCommOffset.Text = "Save &Offset";
            toolTip.SetToolTip(_buttonSaveCommOffset, "Saves the offset angle between the commutation and the encoder into a persistent EnDat memory.");
            _buttonSaveCommOffset.UseVisualStyleBackColor = true;
            _buttonSaveCommOffset.Click += OnButtonSaveCommOffsetClick;
            // 
            // _buttonReadAbsPos
            // 
            _buttonReadAbsPos.Location = new Point(217, 19);
            _buttonReadAbsPos.Name = "_buttonReadAbsPos";
            _buttonReadAbsPos.Size = new Size(86, 32);
            _buttonReadAbsPos.TabIndex = 2;
            _buttonReadAbsPos.Text = "Read Abs&.";
            toolTip.SetToolTip(_buttonReadAbsPos, "Reads the absolute position from the EnDat encoder.");
            _buttonReadAbsPos.UseVisualStyleBackColor = true;
            _buttonReadAbsPos.Click += OnButtonReadAbsPosClick;
            // 
            // _textBoxSetPosition
            // 
            _textBoxSetPosition.Location = new Point(105, 26);
            _textBoxSetPosition.Name = "_textBoxSetPosition";
            _textBoxSetPosition.Size = new Size(84, 20);
            _textBoxSetPosition.TabIndex = 0;
            _textBoxSetPosition.Text = "0";
            _textBoxSetPosition.TextAlign = HorizontalAlignment.Right;
            toolTip.SetToolTip(_textBoxSetPosition, "Position to set within set position");
            // 
            // _dynamicVelUpDown
            // 
            _dynamicVelUpDown.DecimalPlaces = 1;
            _dynamicVelUpDown.Location = new Point(41, 19);
            _dynamicVelUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            _dynamicVelUpDown.Name = "_dynamicVelUpDown";
            _dynamicVelUpDown.Size = new Size(49, 20);
            _dynamicVelUpDown.TabIndex = 2;
            _dynamicVelUpDown.TextAlign = HorizontalAlignment.Right;
            toolTip.SetToolTip(_dynamicVelUpDown, "Specify the percentage of the maximum velocity to use.");
            _dynamicVelUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            _dynamicVelUpDown.ValueChanged += OnDynamicFractionChanged;
            // 
            // _numericUpDownTorqueLimit
            // 
            _numericUpDownTorqueLimit.DecimalPlaces = 2;
            _numericUpDownTorqueLimit.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            _numericUpDownTorqueLimit.Location = new Point(335, 22);
            _numericUpDownTorqueLimit.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            _numericUpDownTorqueLimit.Name = "_numericUpDownTorqueLimit";
            _numericUpDownTorqueLimit.Size = new Size(54, 20);
            _numericUpDownTorqueLimit.TabIndex = 15;
            _numericUpDownTorqueLimit.TextAlign = HorizontalAlignment.Right;
            toolTip.SetToolTip(_numericUpDownTorqueLimit, "Limit of the current supply, in Ampere.");
            _numericUpDownTorqueLimit.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            _numericUpDownTorqueLimit.ValueChanged += OnTorqueLimitValueChanged;
            // 
            // _numericUpDownPause
            // 
            _numericUpDownPause.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            _numericUpDownPause.Location = new Point(335, 51);
            _numericUpDownPause.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            _numericUpDownPause.Name = "_numericUpDownPause";
            _numericUpDownPause.Size = new Size(54, 20);
            _numericUpDownPause.TabIndex = 8;
            _numericUpDownPause.TextAlign = HorizontalAlignment.Right;
            toolTip.SetToolTip(_numericUpDownPause, "Wait time at A and B, in milliseconds.");
            _numericUpDownPause.ValueChanged += OnNumericUpDownPauseValueChanged;
            // 
            // labelS
            // 
            labelS.AutoSize = true;
            labelS.Location = new Point(85, 28);
            labelS.Name = "labelS";
            labelS.Size = new Size(14, 13);
            labelS.TabIndex = 8;
            labelS.Text = "S";
            // 
            // dynamicAccUnitLabel
            // 
            dynamicAccUnitLabel.AutoSize = true;
            dynamicAccUnitLabel.Location = new Point(96, 48);
            dynamicAccUnitLabel.Name = "dynamicAccUnitLabel";
            dynamicAccUnitLabel.Size = new Size(15, 13);
            dynamicAccUnitLabel.TabIndex = 11;
            dynamicAccUnitLabel.Text = "%";
            // 
            // dynamicVelLabel
            // 
            dynamicVelLabel.AutoSize = true;
            dynamicVelLabel.Location = new Point(6, 21);
            dynamicVelLabel.Name = "dynamicVelLabel";
            dynamicVelLabel.Size = new Size(25, 13);
            dynamicVelLabel.TabIndex = 11;
            dynamicVelLabel.Text = "Vel.";
            // 
            // dynamicAccLabel
            // 
            dynamicAccLabel.AutoSize = true;
            dynamicAccLabel.Location = new Point(6, 48);
            dynamicAccLabel.Name = "dynamicAccLabel";
            dynamicAccLabel.Size = new Size(29, 13);
            dynamicAccLabel.TabIndex = 11;
            dynamicAccLabel.Text = "Acc.";
            // 
            // dynamicGroupBox
            // 
            dynamicGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dynamicGroupBox.Controls.Add(_dynamicAccUpDown);
            dynamicGroupBox.Controls.Add(_dynamicVelUpDown);
            dynamicGroupBox.Controls.Add(dynamicAccUnitLabel);
            dynamicGroupBox.Controls.Add(dynamicAccLabel);
            dynamicGroupBox.Controls.Add(dynamicVelLabel);
            dynamicGroupBox.Controls.Add(dynamicVelUnitLabel);
            dynamicGroupBox.Location = new Point(430, 100);
            dynamicGroupBox.MinimumSize = new Size(117, 0);
            dynamicGroupBox.Name = "dynamicGroupBox";
            dynamicGroupBox.Size = new Size(162, 73);
            dynamicGroupBox.TabIndex = 20;
            dynamicGroupBox.TabStop = false;
            dynamicGroupBox.Text = "Dynamic";
            // 
            // _dynamicAccUpDown
            // 
            _dynamicAccUpDown.DecimalPlaces = 1;
            _dynamicAccUpDown.Location = new Point(41, 46);
            _dynamicAccUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            _dynamicAccUpDown.Name = "_dynamicAccUpDown";
            _dynamicAccUpDown.Size = new Size(49, 20);
            _dynamicAccUpDown.TabIndex = 12;
            _dynamicAccUpDown.TextAlign = HorizontalAlignment.Right;
            _dynamicAccUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
            _dynamicAccUpDown.ValueChanged += OnDynamicFractionChanged;
            toolTip.SetToolTip(_dynamicAccUpDown, "Specify the percentage of the maximum acceleration to use.");
            // 
            // _labelMoveToUnit
            // 
            _labelMoveToUnit.AutoSize = true;
            _labelMoveToUnit.Location = new Point(194, 24);
            _labelMoveToUnit.Name = "_labelMoveToUnit";
            _labelMoveToUnit.Size = new Size(17, 13);
            _labelMoveToUnit.TabIndex = 11;
            _labelMoveToUnit.Text = "SI";
            // 
            // _labelBUnit
            // 
            _labelBUnit.AutoSize = true;
            _labelBUnit.Location = new Point(194, 53);
            _labelBUnit.Name = "_labelBUnit";
            _labelBUnit.Size = new Size(17, 13);
            _labelBUnit.TabIndex = 12;
            _labelBUnit.Text = "SI";
            // 
            // _groupBoxEnable
            // 
            _groupBoxEnable.Controls.Add(activityPanel);
            _groupBoxEnable.Controls.Add(_activityPictureBox);
            _groupBoxEnable.Controls.Add(_activityLed);
            _groupBoxEnable.Location = new Point(3, 3);
            _groupBoxEnable.Name = "_groupBoxEnable";
            _groupBoxEnable.Size = new Size(370, 57);
            _groupBoxEnable.TabIndex = 0;
            _groupBoxEnable.TabStop = false;
            _groupBoxEnable.Text = "Activation";
            // 
            // _activityPictureBox
            // 
            _activityPictureBox.Dock = DockStyle.Right;
            _activityPictureBox.Location = new Point(291, 16);
            _activityPictureBox.Name = "_activityPictureBox";
            _activityPictureBox.Size = new Size(38, 38);
            _activityPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            _activityPictureBox.TabIndex = 9;
            _activityPictureBox.TabStop = false;
            _activityPictureBox.Visible = false;
            // 
            // _activityLed
            // 
            _activityLed.Dock = DockStyle.Right;
            _activityLed.Location = new Point(329, 16);
            _activityLed.Name = "_activityLed";
            _activityLed.OffColor = SystemColors.ButtonFace;
            _activityLed.OnColor = SystemColors.ButtonFace;
            _activityLed.Size = new Size(38, 38);
            _activityLed.TabIndex = 0;
            _activityLed.TabStop = false;
            _activityLed.Value = true;
            // 
            // _axisLabel
            // 
            _axisLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _axisLabel.Location = new Point(379, 3);
            _axisLabel.Name = "_axisLabel";
            _axisLabel.Size = new Size(213, 25);
            _axisLabel.TabIndex = 6;
            _axisLabel.Text = "0";
            _axisLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBoxMotion
            // 
            groupBoxMotion.Controls.Add(_numericUpDownTorqueLimit);
            groupBoxMotion.Controls.Add(_labelTorqueLimit);
            groupBoxMotion.Controls.Add(_checkBoxTorqueLimit);
            groupBoxMotion.Controls.Add(_buttonJogRightHold);
            groupBoxMotion.Controls.Add(_numericUpDownPause);
            groupBoxMotion.Controls.Add(labelMilliseconds);
            groupBoxMotion.Controls.Add(_buttonJogLeftHold);
            groupBoxMotion.Controls.Add(_checkBoxLoop);
            groupBoxMotion.Controls.Add(_buttonJogRight);
            groupBoxMotion.Controls.Add(_buttonStop);
            groupBoxMotion.Controls.Add(_buttonJogLeft);
            groupBoxMotion.Controls.Add(_buttonCouple);
            groupBoxMotion.Controls.Add(_buttonMove);
            groupBoxMotion.Controls.Add(_textBoxMove);
            groupBoxMotion.Controls.Add(buttonMemorizeB);
            groupBoxMotion.Controls.Add(_buttonMoveAB);
            groupBoxMotion.Controls.Add(buttonMemorizeA);
            groupBoxMotion.Controls.Add(_textBoxB);
            groupBoxMotion.Controls.Add(labelB);
            groupBoxMotion.Controls.Add(_labelMoveToUnit);
            groupBoxMotion.Controls.Add(_labelBUnit);
            groupBoxMotion.Controls.Add(labelA);
            groupBoxMotion.Location = new Point(3, 66);
            groupBoxMotion.Name = "groupBoxMotion";
            groupBoxMotion.Size = new Size(421, 107);
            groupBoxMotion.TabIndex = 1;
            groupBoxMotion.TabStop = false;
            groupBoxMotion.Text = "Motion";
            // 
            // _labelTorqueLimit
            // 
            _labelTorqueLimit.AutoSize = true;
            _labelTorqueLimit.Location = new Point(395, 24);
            _labelTorqueLimit.Name = "_labelTorqueLimit";
            _labelTorqueLimit.Size = new Size(14, 13);
            _labelTorqueLimit.TabIndex = 99;
            _labelTorqueLimit.Text = "A";
            // 
            // _errorProvider
            // 
            _errorProvider.ContainerControl = this;
            // 
            // _groupBoxSetPosition
            // 
            _groupBoxSetPosition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _groupBoxSetPosition.Controls.Add(_buttonSetToInternalEncoder);
            _groupBoxSetPosition.Controls.Add(_buttonSetToEndatEncoder);
            _groupBoxSetPosition.Controls.Add(_buttonRetrieveOffset);
            _groupBoxSetPosition.Controls.Add(buttonSetPosition);
            _groupBoxSetPosition.Controls.Add(_buttonSaveCommOffset);
            _groupBoxSetPosition.Controls.Add(_buttonReadAbsPos);
            _groupBoxSetPosition.Controls.Add(labelS);
            _groupBoxSetPosition.Controls.Add(_textBoxSetPosition);
            _groupBoxSetPosition.Controls.Add(_labelSetPosUnit);
            _groupBoxSetPosition.Location = new Point(3, 179);
            _groupBoxSetPosition.Name = "_groupBoxSetPosition";
            _groupBoxSetPosition.Size = new Size(589, 67);
            _groupBoxSetPosition.TabIndex = 3;
            _groupBoxSetPosition.TabStop = false;
            _groupBoxSetPosition.Text = "Set Position";
            // 
            // _labelSetPosUnit
            // 
            _labelSetPosUnit.AutoSize = true;
            _labelSetPosUnit.Location = new Point(194, 28);
            _labelSetPosUnit.Name = "_labelSetPosUnit";
            _labelSetPosUnit.Size = new Size(17, 13);
            _labelSetPosUnit.TabIndex = 9;
            _labelSetPosUnit.Text = "SI";
            // 
            // _stateLabel
            // 
            _stateLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _stateLabel.Location = new Point(379, 28);
            _stateLabel.Name = "_stateLabel";
            _stateLabel.Size = new Size(213, 20);
            _stateLabel.TabIndex = 6;
            _stateLabel.Text = "-";
            _stateLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _positionLabel
            // 
            _positionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _positionLabel.Location = new Point(379, 48);
            _positionLabel.Name = "_positionLabel";
            _positionLabel.Size = new Size(213, 25);
            _positionLabel.TabIndex = 6;
            _positionLabel.Text = "-";
            _positionLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _buttonOverrideControlSystem
            // 
            _buttonOverrideControlSystem.Location = new Point(3, 3);
            _buttonOverrideControlSystem.Name = "_buttonOverrideControlSystem";
            _buttonOverrideControlSystem.Size = new Size(75, 32);
            _buttonOverrideControlSystem.TabIndex = 21;
            _buttonOverrideControlSystem.Text = "Atta&ch";
            _buttonOverrideControlSystem.TextAlign = ContentAlignment.MiddleCenter;
            toolTip.SetToolTip(_buttonOverrideControlSystem, "Using this button, overwrite the control system and take control over the axis.");
            _buttonOverrideControlSystem.UseVisualStyleBackColor = true;
            _buttonOverrideControlSystem.Click += OnButtonOverrideControlSystemClick;
            _buttonOverrideControlSystem.GotFocus += OnButtonOverrideControlSystemGotFocus;
            // 
            // activityPanel
            // 
            activityPanel.Controls.Add(_buttonOverrideControlSystem);
            activityPanel.Controls.Add(_buttonReset);
            activityPanel.Controls.Add(_buttonEnable);
            activityPanel.Controls.Add(_buttonHoming);
            activityPanel.Dock = DockStyle.Fill;
            activityPanel.Location = new Point(3, 16);
            activityPanel.Name = "activityPanel";
            activityPanel.Size = new Size(288, 38);
            activityPanel.TabIndex = 10;
            activityPanel.WrapContents = false;
            // 
            // _stateReader
            // 
            _stateReader.Axis = null;
            _stateReader.Marshal = this;
            _stateReader.UpdateState += OnAxisUpdateState;
            // 
            // AxisControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(dynamicGroupBox);
            Controls.Add(_groupBoxEnable);
            Controls.Add(_stateLabel);
            Controls.Add(_axisLabel);
            Controls.Add(_groupBoxSetPosition);
            Controls.Add(groupBoxMotion);
            Controls.Add(_positionLabel);
            MinimumSize = new Size(550, 260);
            Name = "AxisControl";
            Size = new Size(595, 322);
            ((ISupportInitialize)_dynamicVelUpDown).EndInit();
            ((ISupportInitialize)_numericUpDownTorqueLimit).EndInit();
            ((ISupportInitialize)_numericUpDownPause).EndInit();
            dynamicGroupBox.ResumeLayout(false);
            dynamicGroupBox.PerformLayout();
            ((ISupportInitialize)_dynamicAccUpDown).EndInit();
            _groupBoxEnable.ResumeLayout(false);
            ((ISupportInitialize)_activityPictureBox).EndInit();
            ((ISupportInitialize)_activityLed).EndInit();
            groupBoxMotion.ResumeLayout(false);
            groupBoxMotion.PerformLayout();
            ((ISupportInitialize)_errorProvider).EndInit();
            _groupBoxSetPosition.ResumeLayout(false);
            _groupBoxSetPosition.PerformLayout();
            activityPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
