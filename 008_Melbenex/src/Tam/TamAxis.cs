using System;
using System.ComponentModel;
using System.Drawing;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam {
    /// <summary>
    /// An abstraction of a sub-axis of a TAM drive.
    /// </summary>
    public partial class TamAxis : ITamDeviceComponent, ITamNode, ITamRequestDestination, IDisposable {

        #region IDisposable Members

        /// <summary>
        /// This is the standard dispose pattern. SuppressFinalize stays correct even though
        /// Dispose(bool) does nothing here.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region DisposeBase
        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="TamAxis"/> and optionally releases the
        /// managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true"/> to release both managed and unmanaged resources;
        /// <see langword="false"/> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing) {
        }
        #endregion

        AxisNumbers axisNumbers;
        internal AxisNumbers AxisNumbers => axisNumbers;

        internal bool IsTorqueLimiterSupported { get; }

        #region ITamDeviceComponent Members

        [Browsable(false)]
        public ITamDrive Drive { get; }

        [Category("TAM Node")]
        [Description("The index of the axis within it's servo-drive.")]

        public int AxisIndex => (int)axisNumbers.AxisNumber;

        #endregion

        /// <summary>
        /// Gets the axis register of the TAM.
        /// </summary>
        public RegisterComposite Register {
            get {
                // The axis register is taken from the drive's axes array by AxisIndex. It is
                // looked up again on every access, not cached.
                return (RegisterComposite)Drive.Register.Axes.Element(AxisIndex);
            }
        }


        /// <summary>
        /// Gets the optional torque limiter of this axis.
        /// </summary>
        public TorqueLimiter TorqueLimiter { get; }


        #region Operations

        /// <summary>
        /// This is the single factory for every request the axis sends. Subclasses override it to
        /// change the request type.
        /// </summary>
        internal virtual TamRequest CreateRequest(ITimedSession session) {
            return new StandardTamRequest(this, session);
        }

        /// <summary>
        /// Reads the axis state.
        /// </summary>
        public AxisState ReadAxisState() {
            // A session is opened before the read, but a read that throws skips EndOperate.
            var session = Station.CreateSession();
            var result = Register.State.CurrentValue;
            session.EndOperate();
            return result;
        }

        /// <summary>
        /// Reads the identification of the first error.
        /// </summary>
        public AxisErrorIdentification ReadAxisError() {
            // The same session bracket is used as in ReadAxisState.
            var session = Station.CreateSession();
            var result = Register.ErrorRegisters.Identification.CurrentValue;
            session.EndOperate();
            return result;
        }

        /// <summary>
        /// Controls the axis state machine by writing the axis control register.
        /// </summary>
        public TamRequest Control(AxisControlCommands axisControlCommands) {
            // The default (zero) command set is rejected. That value is reported as
            // ArgumentNullException even though the type is a value type.
            if (axisControlCommands == default(AxisControlCommands))
                throw new ArgumentNullException(nameof(axisControlCommands));
            var request = CreateRequest(Station.CreateSession());
            request.Control(axisControlCommands);
            // The request is committed before it is returned. Callers receive a request that is
            // already in flight.
            request.CommitEndOperation();
            return request;
        }

        /// <summary>
        /// Moves to an absolute position with the axis's profile configuration.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis profile values.
        /// </remarks>
        public TamRequest MoveAbsolute(double position) {
            // Zeros for velocity and acceleration select the axis profile values, as the remarks
            // say. The position goes in the torque argument of Move.
            return Move(PathPlannerCommand.MoveAbsolute, PathPlannerDirection.StayShortest, (float)position, 0f, 0f, 0f);
        }

        /// <summary>
        /// Moves to an absolute position with the axis's profile configuration.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis profile values.
        /// </remarks>
        public TamRequest MoveAbsolute(double position, PathPlannerDirection direction) {
            return Move(PathPlannerCommand.MoveAbsolute, direction, (float)position, 0f, 0f, 0f);
        }

        /// <summary>
        /// Moves to an absolute position with the axis's profile configuration.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis's profile values for all parameters that are not provided.
        /// </remarks>
        public TamRequest MoveAbsolute(double position, float velocity) {
            return Move(PathPlannerCommand.MoveAbsolute, PathPlannerDirection.StayShortest, (float)position, 0f, velocity, 0f);
        }

        /// <summary>
        /// Moves to an absolute position with the axis's profile configuration.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis's profile values for all parameters that are not provided.
        /// </remarks>
        public TamRequest MoveAbsolute(double position, float velocity, PathPlannerDirection direction) {
            return Move(PathPlannerCommand.MoveAbsolute, direction, (float)position, 0f, velocity, 0f);
        }

        /// <summary>
        /// Moves to an absolute position with the axis's profile configuration.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis's profile values for all parameters that are not provided.
        /// </remarks>
        public TamRequest MoveAbsolute(double position, float velocity, float acceleration) {
            return Move(PathPlannerCommand.MoveAbsolute, PathPlannerDirection.StayShortest, (float)position, 0f, velocity, acceleration);
        }

        /// <summary>
        /// Moves to an absolute position with the axis's profile configuration.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis's profile values for all parameters that are not provided.
        /// </remarks>
        public TamRequest MoveAbsolute(double position, float velocity, float acceleration, PathPlannerDirection direction) {
            return Move(PathPlannerCommand.MoveAbsolute, direction, (float)position, 0f, velocity, acceleration);
        }

        /// <summary>
        /// Moves a distance relative to the current position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The profile default values are used for all parameters that are not provided.
        /// </summary>
        public TamRequest MoveRelative(double distance) {
            // Relative moves always pass Clockwise. The direction comes from the sign of the
            // distance.
            return Move(PathPlannerCommand.MoveRelative, PathPlannerDirection.Clockwise, (float)distance, 0f, 0f, 0f);
        }

        /// <summary>
        /// Moves a distance relative to the current position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The profile default values are used for all parameters that are not provided.
        /// </summary>
        public TamRequest MoveRelative(double distance, float velocity) {
            return Move(PathPlannerCommand.MoveRelative, PathPlannerDirection.Clockwise, (float)distance, 0f, velocity, 0f);
        }

        /// <summary>
        /// Moves a distance relative to the current position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The profile default values are used for all parameters that are not provided.
        /// </summary>
        public TamRequest MoveRelative(double distance, float velocity, float acceleration) {
            return Move(PathPlannerCommand.MoveRelative, PathPlannerDirection.Clockwise, (float)distance, 0f, velocity, acceleration);
        }

        /// <summary>
        /// Moves a distance relative to the current setpoint position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The profile default values are used for all parameters that are not provided.
        /// </summary>
        public TamRequest MoveAdditive(double distance) {
            // This works like MoveRelative but uses the setpoint position as its base. Clockwise
            // is fixed, and the sign gives the direction.
            return Move(PathPlannerCommand.MoveAdditive, PathPlannerDirection.Clockwise, (float)distance, 0f, 0f, 0f);
        }

        /// <summary>
        /// Moves a distance relative to the current setpoint position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The axis's profile values are used for all parameters that are not provided.
        /// </summary>
        public TamRequest MoveAdditive(double distance, float velocity) {
            return Move(PathPlannerCommand.MoveAdditive, PathPlannerDirection.Clockwise, (float)distance, 0f, velocity, 0f);
        }

        /// <summary>
        /// Moves a distance relative to the current setpoint position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The axis's profile values are used for all parameters that are not provided.
        /// </summary>
        public TamRequest MoveAdditive(double distance, float velocity, float acceleration) {
            return Move(PathPlannerCommand.MoveAdditive, PathPlannerDirection.Clockwise, (float)distance, 0f, velocity, acceleration);
        }

        /// <summary>
        /// Moves forever with the specified profile.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis's profile values.
        /// </remarks>
        public TamRequest MoveVelocity(float velocity) {
            // Position is zero. A velocity move uses only velocity, acceleration and direction.
            return Move(PathPlannerCommand.MoveVelocity, PathPlannerDirection.Clockwise, 0f, 0f, velocity, 0f);
        }

        /// <summary>
        /// Moves forever with the specified profile.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis's profile values.
        /// </remarks>
        public TamRequest MoveVelocity(float velocity, PathPlannerDirection direction) {
            return Move(PathPlannerCommand.MoveVelocity, direction, 0f, 0f, velocity, 0f);
        }

        /// <summary>
        /// Moves forever with the specified profile.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis's profile values.
        /// </remarks>
        public TamRequest MoveVelocity(float velocity, float acceleration) {
            return Move(PathPlannerCommand.MoveVelocity, PathPlannerDirection.Clockwise, 0f, 0f, velocity, acceleration);
        }

        /// <summary>
        /// Moves forever with the specified profile.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis's profile values.
        /// </remarks>
        public TamRequest MoveVelocity(float velocity, float acceleration, PathPlannerDirection direction) {
            return Move(PathPlannerCommand.MoveVelocity, direction, 0f, 0f, velocity, acceleration);
        }

        /// <summary>
        /// Stops the axis in its normal dynamic state using the axis's normal profile value of deceleration.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis's profile values.
        /// </remarks>
        public TamRequest Stop() {
            // Away is combined with Stop. The direction is KeepOnShortest and all values are zero,
            // so the profile deceleration applies.
            return Move(PathPlannerCommand.Stop | PathPlannerCommand.Away, PathPlannerDirection.KeepOnShortest, 0f, 0f, 0f, 0f);
        }

        /// <summary>
        /// Stops the axis in its normal dynamic state using the axis's normal profile value of deceleration.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis's profile values.
        /// </remarks>
        public TamRequest Stop(bool emergency) {
            // Break is always set. The emergency flag chooses Emergency over Stop.
            return Move(PathPlannerCommand.Break | (emergency ? PathPlannerCommand.Emergency : PathPlannerCommand.Stop) | PathPlannerCommand.Away, PathPlannerDirection.KeepOnShortest, 0f, 0f, 0f, 0f);
        }

        /// <summary>
        /// Stops the axis in its normal dynamic state using the specified profile value of deceleration.
        /// </summary>
        /// <remarks>
        /// This overload uses the axis's profile values for the parameters not provided.
        /// </remarks>
        public TamRequest Stop(float acceleration) {
            // Only acceleration is supplied, and it acts as the deceleration for the stop.
            return Move(PathPlannerCommand.Stop | PathPlannerCommand.Away, PathPlannerDirection.KeepOnShortest, 0f, 0f, 0f, acceleration);
        }

        /// <summary>
        /// Sets the position of the axis.
        /// </summary>
        public TamRequest SetPosition(double position) {
            // The default SetPositionMode is the enum's zero value.
            return SetPosition(position, default(SetPositionMode));
        }

        /// <summary>
        /// Sets the position of the axis using the specified <paramref name="mode"/>.
        /// </summary>
        public TamRequest SetPosition(double position, SetPositionMode mode) {
            var request = CreateRequest(Station.CreateSession());
            request.SetPosition(position, mode);
            request.CommitEndOperation();
            return request;
        }

        /// <summary>
        /// The torque argument also carries the target position or distance for move commands. A
        /// session is created per request and closed by CommitEndOperation.
        /// </summary>
        internal TamRequest Move(PathPlannerCommand command, PathPlannerDirection direction, float torque, float torqueRamp, float velocity, float acceleration) {
            var request = CreateRequest(Station.CreateSession());
            // The argument order must follow the PathPlannerParameters constructor: command,
            // direction, torque, torqueRamp, velocity, acceleration.
            var parameters = new PathPlannerParameters(command, direction, torque, torqueRamp, velocity, acceleration);
            request.Move(parameters);
            request.CommitEndOperation();
            return request;
        }

        /// <summary>
        /// Controls the KX axis to couple in or couple out from its master axis.
        /// </summary>
        public TamRequest CoupleIn(bool direct) {
            // direct chooses Away; otherwise Strict is used.
            return Move(PathPlannerCommand.CoupleIn | (direct ? PathPlannerCommand.Away : PathPlannerCommand.Strict), PathPlannerDirection.KeepOnShortest, 0f, 0f, 0f, 0f);
        }

        /// <summary>
        /// Controls the KX axis to couple in or couple out from its master axis.
        /// </summary>
        public TamRequest CoupleIn() {
            // This matches CoupleIn(true).
            return Move(PathPlannerCommand.CoupleIn | PathPlannerCommand.Away, PathPlannerDirection.KeepOnShortest, 0f, 0f, 0f, 0f);
        }

        #endregion

        #region ITamDeviceComponent Members
        ITamDevice ITamDeviceComponent.Device {
            get { return Drive; }
        }
        #endregion

        #region ITamNode Members
        /// <summary>
        /// Name is an auto-property, so the handlers of this event are never invoked by that
        /// setter.
        /// </summary>
        public event EventHandler NameChanged;

        #region ITamNode<> Members
        [Browsable(false)]
        public bool CanEditName {
            get { return false; }
        }

        [Category("TAM Node")]
        [Description("The name of the axis.")]
        [ReadOnly(true)]
        public string Name {
            get;
            set;
        }

        [Category("TAM Node")]
        [Description("A short description of the axis.")]
        [DisplayName("Short description")]
        public string ShortDescription { get; }

        [Browsable(false)]
        public string ShortDescriptionOrName => ShortDescription ?? Name;

        [Browsable(false)]
        public Uri Address => ParentNode.Address.Append(Name);

        [Browsable(false)]
        public ITamNodeComposite ParentNode => ((ITamRequestDestination)this).Drive;

        public ITamNode FindTamNode(Uri address) {
            // The search starts at this axis and then falls back through the drive and its
            // ancestors.
            return TamNodeComposite<ITamNodeComposite, TamAxis>.FindNode(this, address);
        }

        /// <summary>
        /// Load and Save do nothing for axes.
        /// </summary>
        public void Load(string path) {
        }

        public void Save(string path) {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object CreateConfiguration(TamSerializer serializer) {
            throw new NotSupportedException("TAM does not support this functionality");
        }
        #endregion
        #endregion

        #region Obsolete Methods
        /// <summary>
        /// The underlying TAM Device.
        /// </summary>
        [Obsolete("Use the Drive property")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public ITamDevice Device => Drive as ITamDevice;



        /// <summary>
        /// Moves a distance relative to the current position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The profile default values are used for all parameters that are not provided.
        /// </summary>
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TamRequest MoveRelative(double distance, PathPlannerDirection direction) {
            // The direction is ignored. The sign of the distance decides it.
            return MoveRelative(distance);
        }

        /// <summary>
        /// Moves a distance relative to the current position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The profile default values are used for all parameters that are not provided.
        /// </summary>
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TamRequest MoveRelative(double distance, float velocity, PathPlannerDirection direction) {
            return MoveRelative(distance, velocity);
        }

        /// <summary>
        /// Moves a distance relative to the current position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The profile default values are used for all parameters that are not provided.
        /// </summary>
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TamRequest MoveRelative(double distance, float velocity, float acceleration, PathPlannerDirection direction) {
            return MoveRelative(distance, velocity, acceleration);
        }

        /// <summary>
        /// Moves a distance relative to the current setpoint position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The profile default values are used for all parameters that are not provided.
        /// </summary>
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TamRequest MoveAdditive(double distance, PathPlannerDirection direction) {
            return MoveAdditive(distance);
        }

        /// <summary>
        /// Moves a distance relative to the current setpoint position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The axis's profile values are used for all parameters that are not provided.
        /// </summary>
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TamRequest MoveAdditive(double distance, float velocity, PathPlannerDirection direction) {
            return MoveAdditive(distance, velocity);
        }

        /// <summary>
        /// Moves a distance relative to the current setpoint position.
        /// The algorithm of the function block computes the absolute position and decays to an absolute movement.
        /// The axis's profile values are used for all parameters that are not provided.
        /// </summary>
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public TamRequest MoveAdditive(double distance, float velocity, float acceleration, PathPlannerDirection direction) {
            return MoveAdditive(distance, velocity, acceleration);
        }
        #endregion

        #region Register Node Properties


        #region IVisualized Members

        [Browsable(false)]
        public TamNodeImage PredefinedImage {
            // These members delegate to Identification, which must be non-null when they are read.
            get { return Identification.PredefinedImage; }
        }

        [Browsable(false)]
        public Image CustomImage {
            get { return Identification.CustomImage; }
        }

        [Browsable(false)]
        public EditorBrowsableState BrowsableState {
            get { return EditorBrowsableState.Advanced; }
        }

        #endregion

        #region IHasDisplayName Members

        public string DisplayName {
            get { return Identification.DisplayName; }
        }

        #endregion

        #endregion

        #region IHasTag Members

        /// <summary>
        /// Gets or sets an optional tag that can be used by GUIs or scripting engines.
        /// </summary>
        [Browsable(false)]
        public object Tag {
            get; set;
        }

        #endregion
        #region Generic registers

        /// <summary>
        /// Attempts find a readonly register of a certain type that is tagged with a key-value pair.
        /// </summary>
        /// <typeparam name="T">The type of value of the register.</typeparam>
        /// <param name="key">The key of the tag.</param>
        /// <param name="value">The value of the tag.</param>
        /// <exception cref="TamException">If the search is ambiguous or fails.</exception>
        /// <returns>The found register.</returns>
        public ITamReadonlyRegister<T> FindReadonlyRegister<T>(string key, string value) where T : struct, IConvertible {
            // These lookups search the axis register subtree, not the whole drive.
            return Melbenex.Tam.Registers.TamNode.FindReadonlyRegister<T>(Register, key, value);
        }

        /// <summary>
        /// Attempts find a readonly register of a certain type that is tagged with a specific key.
        /// </summary>
        /// <typeparam name="T">The type of value of the register.</typeparam>
        /// <param name="key">The key of the tag.</param>
        /// <exception cref="TamException">If the search is ambiguous or fails.</exception>
        /// <returns>The found register.</returns>
        public ITamReadonlyRegister<T> FindReadonlyRegister<T>(string key) where T : struct, IConvertible {
            return Melbenex.Tam.Registers.TamNode.FindReadonlyRegister<T>(Register, key);
        }

        /// <summary>
        /// Attempts find a writable register of a certain type that is tagged with a key-value pair.
        /// </summary>
        /// <typeparam name="T">The type of value of the register.</typeparam>
        /// <param name="key">The key of the tag.</param>
        /// <param name="value">The value of the tag.</param>
        /// <exception cref="TamException">If the search is ambiguous or fails.</exception>
        /// <returns>The found register.</returns>
        public ITamRegister<T> FindRegister<T>(string key, string value) where T : struct, IConvertible {
            return Melbenex.Tam.Registers.TamNode.FindRegister<T>(Register, key, value);
        }

        /// <summary>
        /// Attempts find a writable register of a certain type that is tagged with a specific key.
        /// </summary>
        /// <typeparam name="T">The type of value of the register.</typeparam>
        /// <param name="key">The key of the tag.</param>
        /// <exception cref="TamException">If the search is ambiguous or fails.</exception>
        /// <returns>The found register.</returns>
        public ITamRegister<T> FindRegister<T>(string key) where T : struct, IConvertible {
            return Melbenex.Tam.Registers.TamNode.FindRegister<T>(Register, key);
        }

        /// <summary>
        /// Gets the unit of the position of this axis.
        /// </summary>
        /// <param name="guess">If <see langword="true"/> attempts to guess the unit; if <see langword="false"/> returns <see langword="null"/> if the unit is unsupported.</param>
        public string GetPositionUnit(bool guess) {
            // guess false yields null for units that are not supported.
            return Register.ApplicationLoad.PositionUnit.CurrentValue.GetUnit(guess);
        }

        /// <summary>
        /// Gets the unit of the position of this axis.
        /// </summary>
        public string GetPositionUnit() {
            return GetPositionUnit(true);
        }


        #endregion
        /// <summary>
        /// Gets the station requests to this axis are sent to.
        /// </summary>
        [Browsable(false)]
        public TamStation DestinationStation => Station;

        /// <summary>
        /// Aborts all but the current TAM request sent to this axis.
        /// </summary>
        public void AbortTamRequests() {
            (Drive as ITamRequestDestination).AbortTamRequests(this);
        }

        /// <summary>
        /// Aborts all TAM requests sent to this axis.
        /// </summary>
        public void AbortAllTamRequests() {
            (Drive as ITamRequestDestination).AbortAllTamRequests(this);
        }

        /// <summary>
        /// Controls the internal signal generator. The parameters <paramref name="frequency"/>, <paramref name="amplitude"/>,
        /// <paramref name="frameSize"/> and <paramref name="waitSize"/> are valid for the start command
        /// (<see cref="CurrentControllerTestSignalCommand.Start"/>), all other commands overwrite them without separate transmission.
        /// </summary>
        /// <param name="testSignalCommand">Command to apply.</param>
        /// <param name="frequency">Shape (frame size in Frequency Values [Fw]).</param>
        /// <param name="amplitude">Amplitude.</param>
        /// <param name="frameSize">Number of frame periods. 0 = infinite</param>
        /// <param name="waitSize">Number of zeros appended to the signal frame.</param>
        public void ControlTestSignalGenerator(CurrentControllerTestSignalCommand testSignalCommand, float frequency, float amplitude, ushort frameSize, ushort waitSize) {
            // This always throws, whatever arguments are passed.
            throw new NotSupportedException();
        }

        #region Transition Event

        /// <summary>
        /// Signals transitions of the axis state.
        /// </summary>
        public event EventHandler<StateTransition> Transition;
        #endregion
    }
}
