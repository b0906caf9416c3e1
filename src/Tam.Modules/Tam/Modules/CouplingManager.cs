/*
 * Keeps a slave axis in step with a master drive. It subscribes the master's position, velocity
 * and acceleration registers into the slave's registers and then asks the slave to couple in. One
 * lock guards a state machine held in _state: the setters for master, axis index, style and the
 * three source registers work only while Disabled or Decoupled, and setting the last of the three
 * source registers while a master is set moves Disabled to Decoupled. Couple walks Decoupled,
 * Coupling, SubscriptionEstablished, Coupled; Decouple walks back through Decoupling and
 * DisposingSubscription. Both catch TamException at their steps, roll the state back and rethrow.
 * Every setter mirrors its value into the persisted Configuration, and OnParameterApplied replays
 * a stored Configuration through the same setters in an order the state rules accept.
 */
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Firmware;
using Melbenex.Tam.Modules.UI;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Melbenex.Tam.Modules {
    /// <summary>
    /// <para>Represents a coupling manager module.</para>
    /// </summary>
    [Description("Governs the coupling between a master and a slave axis")]
    public class CouplingManager : ModuleComponent, IModuleStateMachine {
        /// <summary>
        /// Activity level passed to Activate when Trigger moves Decoupled to Coupling.
        /// </summary>
        private const int DefaultActivityLevel = 1;

        /// <summary>
        /// Master station. It is non-null whenever the state is Decoupled, because the register
        /// setters trigger Decoupled only with a master set, and clearing the master in Decoupled
        /// drops back to Disabled.
        /// </summary>
        private TamStation _master;
        /// <summary>
        /// MasterAxis yields an axis only when the master module's AxisIndex equals this value.
        /// </summary>
        private int _masterAxisIndex;
        /// <summary>
        /// Chooses which slave registers the subscription writes into, whether Couple starts the
        /// isochronous Tama machine, and which coupled-motion state Decouple stops.
        /// </summary>
        private CouplingStyle _coupling;
        /// <summary>
        /// Changed only inside Trigger, which throws for any transition its table does not list.
        /// </summary>
        private CouplingState _state;
        /// <summary>
        /// Master-side sources of the coupling. All three must sit on one station, which is the
        /// master once it is set, on the link of this device's station. Having all three plus a
        /// master is what lets Disabled advance to Decoupled.
        /// </summary>
        private ISubscribable _positionRegister;
        private ISubscribable _velocityRegister;
        private ISubscribable _accelerationRegister;

        /// <summary>
        /// Persisted parameter behind Configuration; OnParameterApplied reacts when exactly this
        /// parameter object is applied.
        /// </summary>
        private readonly TamRefParameter<CouplingManagerConfiguration> _parameterConfiguration;

        /// <summary>
        /// Set by Couple once Subscribe succeeds and released by DisposeCouplingSubscription.
        /// </summary>
        private ISubscription _subscription;
        /// <summary>
        /// Guards _state and the configuration fields. Monitor locks are re-entrant, so Couple,
        /// Decouple, Dispose and the CouplingState getter can call Trigger, CanCouple and
        /// DisposeCouplingSubscription, which lock it again, from inside their own lock.
        /// </summary>
        private readonly object _lockObject = new object();

        internal CouplingManager(Axis parentSlaveAxis, string parentPropertyName)
            : base(parentSlaveAxis, parentPropertyName, "Coupling Manager", "Governs the coupling between a master and a slave axis") {
            // SlaveAxis is get-only, so the slave is fixed for the lifetime of the manager.
            SlaveAxis = parentSlaveAxis ?? throw new ArgumentNullException(nameof(parentSlaveAxis));

            InitializeParameters(parentSlaveAxis.AxisRegisters);

            // Starts from a configuration in Direct style, with null and zero for the other
            // constructor arguments; the Configuration setter would ignore a null here.
            Configuration = new CouplingManagerConfiguration(null, 0, CouplingStyle.Direct, null, null, null);

            // Dispose removes this observer only on the call that first moves the state to
            // Disposed.
            parentSlaveAxis.CachedTamAxis.Drive.AddStateObserver(this);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the device and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                bool dispose;
                // Only the first Dispose does this work; a later call finds Disposed, sets dispose
                // to false and does not remove the observer again.
                lock (_lockObject) {
                    if (_state != CouplingState.Disposed) {
                        // These three states hold a live subscription. A TamException while
                        // releasing it is logged rather than thrown, so disposal still reaches
                        // Disposed; if the release fails part way the state can be
                        // DisposingSubscription, which Trigger also accepts as a source for
                        // Disposed.
                        if (_state == CouplingState.Coupled || _state == CouplingState.SubscriptionEstablished || _state == CouplingState.Decoupling) {
                            try {
                                DisposeCouplingSubscription();
                            } catch (TamException tamException) {
                                Log.Complain("Could not dispose coupling subscription.", tamException);
                            }
                        }
                        // Entering Disposed calls Inactivate, and afterwards the Master, axis
                        // index, style and register setters throw ObjectDisposedException.
                        Trigger(CouplingState.Disposed);
                        dispose = true;
                    } else {
                        dispose = false;
                    }
                }

                if (dispose) {
                    // Done outside the lock, after the state is already Disposed.
                    SlaveAxis.CachedTamAxis.Drive.RemoveStateObserver(this);
                }
            }

            // Runs on every call, including repeat calls and calls with disposing false.
            base.Dispose(disposing);
        }

        // === Properties ==================================================================================================

        private Axis MasterAxis {
            get {
                // Example: if the master module's axis index is 1 while _masterAxisIndex is 0, the
                // result is null, which makes CanCouple false. It is only reached through
                // CanCouple after the Decoupled check, where _master is set.
                var axis = _master.Device.Module as Axis;
                if (axis != null && axis.AxisIndex != _masterAxisIndex) {
                    axis = null;
                }

                return axis;
            }
        }

        internal CouplingState CouplingState {
            get {
                // The state is read before taking the lock, and this snapshot is what the getter
                // returns even when the check below decouples; a caller sees Decoupled only on the
                // next read.
                var state = _state;
                lock (_lockObject) {
                    // Only the two states that hold a live subscription are checked. Tama coupled
                    // motion is accepted as well as direct coupled motion, because a Tama-style
                    // coupling moves the slave axis by the Tama program (see Decouple).
                    if (state == CouplingState.Coupled || state == CouplingState.SubscriptionEstablished) {
                        // Any state other than the two coupled motions counts as a lost coupling.
                        var slaveState = SlaveAxis.Listener.States.GetAxisState(SlaveAxis.AxisIndex);
                        if (slaveState != AxisState.DirectCoupledMotion && slaveState != AxisState.TamaCoupledMotion) {
                            try {
                                // Decouple reads the slave state again; while it is still outside
                                // coupled motion no stop is sent and only the subscription is
                                // released. A TamException is logged, so reading the state does
                                // not throw for it.
                                Decouple();
                            } catch (TamException tamException) {
                                Log.Complain("Could not decouple after error.", tamException);
                            }
                        }
                    }
                }
                return state;
            }
        }

        /// <summary>
        /// The slave whose registers receive the master data and whose drive this manager observes.
        /// </summary>
        internal Axis SlaveAxis { get; }

        /// <summary>
        /// Gets or sets the master station of the coupling.
        /// </summary>
        [Browsable(false)]
        public TamStation Master {
            get => _master;

            set {
                bool areConfigurationsChanged = false;
                // Values written to Configuration when the master is cleared: the default product
                // name and a default serial number.
                string stationType = ProductSpec.Default.Name;
                UniqueDeviceId serialNumber = default;
                lock (_lockObject) {
                    switch (_state) {
                        case CouplingState.Disabled:
                            // Exchanging the master while Disabled requires all three registers to
                            // be null, because they were validated against the old master's
                            // station. So Master must be set before the registers, and the
                            // registers cleared before it changes.
                            if (!ReferenceEquals(value, _master)) {
                                if (_positionRegister != null || _velocityRegister != null || _accelerationRegister != null) {
                                    throw new ArgumentException("Path planner sources must not be specified when exchanging the master", nameof(value));
                                }
                                if (value != null) {
                                    // The new master must be on the same link as this device, must
                                    // be a drive, and must not be this device's own station.
                                    if (!ReferenceEquals(value.Link, Device.Station.Link)) {
                                        throw new ArgumentException("Cannot use a station from another link as master", nameof(value));
                                    }
                                    if (value.Device == null || value.Device is not ITamDrive) {
                                        throw new ArgumentException("The specified station is not a drive", nameof(value));
                                    }
                                    if (ReferenceEquals(value, Device.Station)) {
                                        throw new ArgumentException("Expect another station than itself.", nameof(value));
                                    }
                                    stationType = value.ProductInfo.Name;
                                    serialNumber = value.HardwareSerialNumber;
                                }
                                _master = value;
                                areConfigurationsChanged = true;
                            }
                            break;
                        // In Decoupled the master can only be cleared, which first drops to
                        // Disabled; assigning the same master again does nothing and any other
                        // station throws. Clearing leaves the three registers set, so they must be
                        // cleared before a different master is accepted in Disabled.
                        case CouplingState.Decoupled:
                            if (value == null) {
                                Trigger(CouplingState.Disabled);
                                _master = value;
                                areConfigurationsChanged = true;
                            } else if (!ReferenceEquals(value, _master)) {
                                throw new InvalidOperationException("Cannot exchange master in this state");
                            }
                            break;
                        // Every state from Coupling through DisposingSubscription blocks the
                        // change.
                        case CouplingState.Coupling:
                        case CouplingState.SubscriptionEstablished:
                        case CouplingState.Decoupling:
                        case CouplingState.Coupled:
                        case CouplingState.DisposingSubscription:
                            throw new InvalidOperationException("Cannot change master when coupled");
                        case CouplingState.Disposed:
                            throw new ObjectDisposedException(GetType().Name);
                        default:
                            throw new NotImplementedException("unknown state " + _state.ToString());
                    }
                }

                // Runs outside the lock, so the change event handlers and ApplyParameters do not
                // execute while this setter holds _lockObject. A repeated assignment of the
                // current value skips this block entirely.
                if (areConfigurationsChanged) {
                    Configuration.StationType = stationType;
                    Configuration.StationSerialNumber = serialNumber.ToString();

                    RaiseModuleComponentChangedEvent();
                    ApplyParameters(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets the axis index of the drive that governs the master station of the coupling.
        /// </summary>
        [Browsable(false)]
        public int MasterAxisIndex {
            get => _masterAxisIndex;

            set {
                bool areConfigurationsChanged = false;
                lock (_lockObject) {
                    switch (_state) {
                        case CouplingState.Disabled:
                        case CouplingState.Decoupled:
                            // Negative indices are rejected; any other value is accepted and is
                            // only checked when MasterAxis compares it with the master module's
                            // AxisIndex. Unlike Master, the index can change in Decoupled without
                            // leaving that state.
                            if (value < 0) {
                                throw new ArgumentOutOfRangeException(nameof(value), "The index is negative");
                            }
                            if (_masterAxisIndex != value) {
                                areConfigurationsChanged = true;
                                _masterAxisIndex = value;
                            }
                            break;
                        case CouplingState.Coupling:
                        case CouplingState.SubscriptionEstablished:
                        case CouplingState.Decoupling:
                        case CouplingState.Coupled:
                        case CouplingState.DisposingSubscription:
                            throw new InvalidOperationException("Cannot change master index when coupled");
                        case CouplingState.Disposed:
                            throw new ObjectDisposedException(GetType().Name);
                        default:
                            throw new NotImplementedException("unknown state " + _state.ToString());
                    }
                }

                if (areConfigurationsChanged) {
                    Configuration.MasterAxisIndex = _masterAxisIndex;
                    RaiseModuleComponentChangedEvent();
                    ApplyParameters(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets the coupling style of the coupling.
        /// </summary>
        [Browsable(false)]
        public CouplingStyle Coupling {
            get => _coupling;

            set {
                bool areConfigurationsChanged = false;
                lock (_lockObject) {
                    switch (_state) {
                        case CouplingState.Disabled:
                        case CouplingState.Decoupled:
                            // Changing the style while Decoupled stays in Decoupled; the new style
                            // takes effect at the next Couple.
                            if (value != _coupling) {
                                areConfigurationsChanged = true;
                                _coupling = value;
                            }
                            break;
                        case CouplingState.Coupling:
                        case CouplingState.SubscriptionEstablished:
                        case CouplingState.Decoupling:
                        case CouplingState.Coupled:
                        case CouplingState.DisposingSubscription:
                            throw new InvalidOperationException("Cannot change coupling when coupled");
                        case CouplingState.Disposed:
                            throw new ObjectDisposedException(GetType().Name);
                        default:
                            throw new NotImplementedException("unknown state " + _state.ToString());
                    }
                }

                if (areConfigurationsChanged) {
                    Configuration.Coupling = _coupling;
                    RaiseModuleComponentChangedEvent();
                    ApplyParameters(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets the source of the gantry position.
        /// </summary>
        [Browsable(false)]
        public ISubscribable PositionRegister {
            get => _positionRegister;

            set {
                bool areConfigurationsChanged = false;
                lock (_lockObject) {
                    switch (_state) {
                        case CouplingState.Disabled:
                            // The same reference is ignored, so reassigning the current register
                            // never changes the state.
                            if (!ReferenceEquals(value, _positionRegister)) {
                                if (value != null) {
                                    // The new register must be on the master station when one is
                                    // set, on the same station as any register already set, and on
                                    // this device's link, so the three sources share one station.
                                    if ((_master != null && !ReferenceEquals(value.Station, _master)) ||
                                        (_velocityRegister != null && !ReferenceEquals(_velocityRegister.Station, value.Station)) ||
                                        (_accelerationRegister != null && !ReferenceEquals(_accelerationRegister.Station, value.Station)) ||
                                        !ReferenceEquals(value.Station.Link, Device.Station.Link)) {
                                        throw new ArgumentException("Subscribable has illegal station", nameof(value));
                                    }

                                    // Automagically enable disabled coupling if the slave is well parameterized.
                                    // This statement also changes the state.
                                    if (_master != null && _velocityRegister != null && _accelerationRegister != null) {
                                        Trigger(CouplingState.Decoupled);
                                    }
                                }
                                _positionRegister = value;
                                areConfigurationsChanged = true;
                            }
                            break;
                        case CouplingState.Decoupled:
                            // Clearing any source drops Decoupled to Disabled. A non-null
                            // replacement only has to match the master station, because Decoupled
                            // already implies a master on this link.
                            if (value == null) {
                                Trigger(CouplingState.Disabled);
                            } else if (!ReferenceEquals(value.Station, _master)) {
                                throw new ArgumentException("Station of the subscribable must match the master", nameof(value));
                            }

                            if (!ReferenceEquals(value, _positionRegister)) {
                                _positionRegister = value;
                                areConfigurationsChanged = true;
                            }
                            break;
                        case CouplingState.Coupling:
                        case CouplingState.SubscriptionEstablished:
                        case CouplingState.Decoupling:
                        case CouplingState.Coupled:
                        case CouplingState.DisposingSubscription:
                            throw new InvalidOperationException("Cannot change position source when coupled");
                        case CouplingState.Disposed:
                            throw new ObjectDisposedException(GetType().Name);
                        default:
                            throw new NotImplementedException("unknown state " + _state.ToString());
                    }
                }

                if (areConfigurationsChanged) {
                    // Persists the register through GetRelativeAddress, which is also called with
                    // null when the register was cleared.
                    Configuration.PositionRegister = CouplingManagerConfiguration.GetRelativeAddress(_positionRegister);
                    RaiseModuleComponentChangedEvent();
                    ApplyParameters(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets the source of the gantry velocity.
        /// </summary>
        [Browsable(false)]
        public ISubscribable VelocityRegister {
            get => _velocityRegister;

            set {
                bool areConfigurationsChanged = false;
                lock (_lockObject) {
                    switch (_state) {
                        case CouplingState.Disabled:
                            // Same rules as PositionRegister, with position and acceleration as
                            // the other two sources that must share the station.
                            if (!ReferenceEquals(value, _velocityRegister)) {
                                if (value != null) {
                                    if ((_master != null && !ReferenceEquals(value.Station, _master)) ||
                                        (_positionRegister != null && !ReferenceEquals(_positionRegister.Station, value.Station)) ||
                                        (_accelerationRegister != null && !ReferenceEquals(_accelerationRegister.Station, value.Station)) ||
                                        !ReferenceEquals(value.Station.Link, Device.Station.Link)) {
                                        throw new ArgumentException("Subscribable has illegal station", nameof(value));
                                    }

                                    // Automagically enable disabled coupling if the slave is well parameterized.
                                    // This statement also changes the state.
                                    if (_master != null && _positionRegister != null && _accelerationRegister != null) {
                                        Trigger(CouplingState.Decoupled);
                                    }
                                }
                                _velocityRegister = value;
                                areConfigurationsChanged = true;
                            }
                            break;
                        case CouplingState.Decoupled:
                            if (value == null) {
                                Trigger(CouplingState.Disabled);
                            } else if (!ReferenceEquals(value.Station, _master)) {
                                throw new ArgumentException("Station of the subscribable must match the master", nameof(value));
                            }

                            if (!ReferenceEquals(value, _velocityRegister)) {
                                _velocityRegister = value;
                                areConfigurationsChanged = true;
                            }
                            break;
                        case CouplingState.Coupling:
                        case CouplingState.SubscriptionEstablished:
                        case CouplingState.Decoupling:
                        case CouplingState.Coupled:
                        case CouplingState.DisposingSubscription:
                            throw new InvalidOperationException("Cannot change position source when coupled");
                        case CouplingState.Disposed:
                            throw new ObjectDisposedException(GetType().Name);
                        default:
                            throw new NotImplementedException("unknown state " + _state.ToString());
                    }
                }

                if (areConfigurationsChanged) {
                    Configuration.VelocityRegister = CouplingManagerConfiguration.GetRelativeAddress(_velocityRegister);
                    RaiseModuleComponentChangedEvent();
                    ApplyParameters(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets the source of the gantry acceleration.
        /// </summary>
        [Browsable(false)]
        public ISubscribable AccelerationRegister {
            get => _accelerationRegister;

            set {
                bool areConfigurationsChanged = false;
                lock (_lockObject) {
                    switch (_state) {
                        case CouplingState.Disabled:
                            // Same rules as PositionRegister, with position and velocity as the
                            // other two sources that must share the station.
                            if (!ReferenceEquals(value, _accelerationRegister)) {
                                if (value != null) {
                                    if ((_master != null && !ReferenceEquals(value.Station, _master)) ||
                                        (_positionRegister != null && !ReferenceEquals(_positionRegister.Station, value.Station)) ||
                                        (_velocityRegister != null && !ReferenceEquals(_velocityRegister.Station, value.Station)) ||
                                        !ReferenceEquals(value.Station.Link, Device.Station.Link)) {
                                        throw new ArgumentException("Subscribable has illegal station", nameof(value));
                                    }

                                    // Automagically enable disabled coupling if the slave is well parameterized.
                                    // This statement also changes the state.
                                    if (_master != null && _positionRegister != null && _velocityRegister != null) {
                                        Trigger(CouplingState.Decoupled);
                                    }
                                }
                                _accelerationRegister = value;
                                areConfigurationsChanged = true;
                            }
                            break;
                        case CouplingState.Decoupled:
                            if (value == null) {
                                Trigger(CouplingState.Disabled);
                            } else if (!ReferenceEquals(value.Station, _master)) {
                                throw new ArgumentException("Station of the subscribable must match the master", nameof(value));
                            }

                            if (!ReferenceEquals(value, _accelerationRegister)) {
                                _accelerationRegister = value;
                                areConfigurationsChanged = true;
                            }
                            break;
                        case CouplingState.Coupling:
                        case CouplingState.SubscriptionEstablished:
                        case CouplingState.Decoupling:
                        case CouplingState.Coupled:
                        case CouplingState.DisposingSubscription:
                            throw new InvalidOperationException("Cannot change position source when coupled");
                        case CouplingState.Disposed:
                            throw new ObjectDisposedException(GetType().Name);
                        default:
                            throw new NotImplementedException("unknown state " + _state.ToString());
                    }
                }

                if (areConfigurationsChanged) {
                    Configuration.AccelerationRegister = CouplingManagerConfiguration.GetRelativeAddress(_accelerationRegister);
                    RaiseModuleComponentChangedEvent();
                    ApplyParameters(false);
                }
            }
        }

        /// <summary>
        /// Summarizes the coupling configuration.
        /// </summary>
        /// <seealso cref="PositionRegister"/>
        /// <seealso cref="VelocityRegister"/>
        /// <seealso cref="AccelerationRegister"/>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [TamParameter("-", Hide = true, Description = "Persistent data")]
        public CouplingManagerConfiguration Configuration {
            get => _parameterConfiguration.Value;

            set {
                // A null value is ignored, keeping the current configuration object.
                if (value != null) {
                    _parameterConfiguration.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the configured master station can be coupled.
        /// </summary>
        [DisplayName("Ready to couple")]
        [Category("Behavior")]
        [Description("True if coupling can be enabled")]
        [NonAdvanced]
        public bool CanCouple {
            get {
                bool result;
                lock (_lockObject) {
                    // The && order means MasterAxis is evaluated only in Decoupled, where a master
                    // is set. The master axis with the matching index must either be at standstill
                    // or have Tama control enabled.
                    result = _state == CouplingState.Decoupled &&
                        MasterAxis is Axis axis && (axis.State.Equals(AxisState.Standstill) || axis.State.Equals(TamaControlState.Enabled));
                }
                return result;
            }
        }

        // === State machine management ====================================================================================

        /// <summary>
        /// Triggers the specified state transition and changes the state.
        /// </summary>
        /// <param name="newState">The state to change into.</param>
        private void Trigger(CouplingState newState) {
            // These flags defer Activate and Inactivate until after this method's lock block. When
            // the caller already holds _lockObject, the events still run under that outer lock.
            bool raiseNonActivatedEvent = false;
            bool raiseActivatedEvent = false;
            lock (_lockObject) {
                switch (newState) {
                    // Disabled is reachable only from Decoupled.
                    case CouplingState.Disabled:
                        switch (_state) {
                            case CouplingState.Decoupled:
                                _state = newState;
                                break;
                            default:
                                throw new InvalidOperationException("Cannot disable in state " + _state.ToString());
                        }
                        break;
                    // From Disabled the move raises no event. From Coupling, which is a failed
                    // couple, or from DisposingSubscription, which is a finished release, it also
                    // inactivates the module.
                    case CouplingState.Decoupled:
                        switch (_state) {
                            case CouplingState.Disabled:
                                _state = newState;
                                break;
                            case CouplingState.Coupling:
                            case CouplingState.DisposingSubscription:
                                _state = newState;
                                raiseNonActivatedEvent = true;
                                break;
                            default:
                                throw new InvalidOperationException("Cannot become decoupled in state " + _state.ToString());
                        }
                        break;
                    // Only Decoupled can start a coupling, and that move activates the module at
                    // DefaultActivityLevel.
                    case CouplingState.Coupling:
                        switch (_state) {
                            case CouplingState.Decoupled:
                                _state = newState;
                                raiseActivatedEvent = true;
                                break;
                            default:
                                throw new InvalidOperationException("Cannot couple in state " + _state.ToString());
                        }
                        break;
                    // Reached once the subscription is created and enabled, before the couple
                    // request is sent.
                    case CouplingState.SubscriptionEstablished:
                        switch (_state) {
                            case CouplingState.Coupling:
                                _state = newState;
                                break;
                            default:
                                throw new InvalidOperationException("Cannot send couple command in state " + _state.ToString());
                        }
                        break;
                    // Coupled is reached from SubscriptionEstablished after the couple request, or
                    // back from Decoupling when stopping the slave fails.
                    case CouplingState.Coupled:
                        switch (_state) {
                            case CouplingState.SubscriptionEstablished:
                            case CouplingState.Decoupling:
                                _state = newState;
                                break;
                            default:
                                throw new InvalidOperationException("Cannot become coupled in state " + _state.ToString());
                        }
                        break;
                    case CouplingState.Decoupling:
                        // Decoupling may be entered again from itself and is ignored in
                        // DisposingSubscription. A Decouple after a release that failed part way
                        // therefore goes on to retry the release.
                        switch (_state) {
                            case CouplingState.SubscriptionEstablished:
                            case CouplingState.Decoupling:
                            case CouplingState.Coupled:
                                _state = newState;
                                break;
                            case CouplingState.DisposingSubscription:
                                break;
                            default:
                                throw new InvalidOperationException("Cannot decouple in state " + _state.ToString());
                        }
                        break;
                    case CouplingState.DisposingSubscription:
                        // Also ignored when already releasing, so the release steps can be retried
                        // from DisposingSubscription.
                        switch (_state) {
                            case CouplingState.SubscriptionEstablished:
                            case CouplingState.Decoupling:
                                _state = newState;
                                break;
                            case CouplingState.DisposingSubscription:
                                break;
                            default:
                                throw new InvalidOperationException("Cannot dispose coupling subscription in state " + _state.ToString());
                        }
                        break;
                    case CouplingState.Disposed:
                        // Any state but Disposed can be disposed, and doing so inactivates the
                        // module. A second Trigger to Disposed throws, which Dispose avoids by
                        // checking the state first.
                        switch (_state) {
                            case CouplingState.Disabled:
                            case CouplingState.Decoupled:
                            case CouplingState.Coupling:
                            case CouplingState.SubscriptionEstablished:
                            case CouplingState.Decoupling:
                            case CouplingState.Coupled:
                            case CouplingState.DisposingSubscription:
                                raiseNonActivatedEvent = true;
                                _state = newState;
                                break;
                            case CouplingState.Disposed:
                                throw new InvalidOperationException("Cannot become disposed in state " + _state.ToString());
                            default:
                                throw new NotImplementedException("internal error: unknown state " + _state.ToString());
                        }
                        break;
                    default:
                        throw new NotImplementedException("internal error: unknown state " + newState.ToString());
                }
            }
            // Activation and inactivation are mutually exclusive here, since each transition sets
            // at most one flag.
            if (raiseActivatedEvent) {
                Activate(DefaultActivityLevel);
            }
            if (raiseNonActivatedEvent) {
                Inactivate();
            }
        }

        /// <summary>
        /// Disables the current subscription and deallocates the data structures of the current subscription.
        /// </summary>
        private void DisposeCouplingSubscription() {
            // Walks Coupled, Decoupling, DisposingSubscription, Decoupled, skipping the first step
            // when not Coupled. In a state other than SubscriptionEstablished, Decoupling, Coupled
            // or DisposingSubscription, Trigger throws before the subscription is touched.
            lock (_lockObject) {
                if (_state == CouplingState.Coupled) {
                    Trigger(CouplingState.Decoupling);
                }
                Trigger(CouplingState.DisposingSubscription);

                // Release recent subscription resources.
                _subscription.Disable();
                _subscription.Unsubscribe();
                _subscription.Dispose();

                // Reaching Decoupled from DisposingSubscription inactivates the module.
                Trigger(CouplingState.Decoupled);
            }
        }

        // === Methods =====================================================================================================

        /// <summary>
        /// Requests the slave axis to activate the coupling.
        /// </summary>
        internal TamRequest Couple() {
            TamRequest request;
            lock (_lockObject) {
                // CanCouple takes the same lock again, which the re-entrant lock allows. The check
                // and the move to Coupling happen under one lock hold, so no other thread can
                // change the state between them.
                if (!CanCouple) {
                    throw new InvalidOperationException("The master axis is not prepared");
                }
                Trigger(CouplingState.Coupling);

                var directCoupling = _coupling switch {
                    CouplingStyle.Direct => true,
                    CouplingStyle.Tama => false,
                    _ => throw new NotImplementedException("internal error: unknown coupling " + _coupling.ToString()),
                };
                // Tama style needs the isochronous virtual machine: it is initialized only when
                // its state register reads NoStack, then enabled and verified. A TamException here
                // returns to Decoupled, inactivating the module, and is rethrown.
                if (!directCoupling) {
                    try {
                        if (Device.TamaManager.IsochronousVM.StateRegister.Read() == TamaVirtualMachineState.NoStack) {
                            Device.TamaManager.IsochronousVM.Initialize();
                        }

                        Device.TamaManager.IsochronousVM.EnableAndVerify();
                    } catch (TamException) {
                        Trigger(CouplingState.Decoupled);
                        throw;
                    }
                }

                // Establish the coupling subscription.
                var position = PositionRegister;
                var velocity = VelocityRegister;
                var acceleration = AccelerationRegister;
                // Example: sizes 4, 4 and 4 give false; sizes 4, 8 and 4 give true. The flag is
                // passed to both Publisher and Subscriber.
                var requestConfiguration = position.Size != 4
                    || velocity.Size != 4
                    || acceleration.Size != 4;

                var publisher = new Publisher(requestConfiguration, position, velocity, acceleration);
                // Direct style writes into the slave's position, velocity and acceleration
                // registers, Tama style into the dedicated ones; the coupling timestamp register
                // is used in both cases.
                var subscriber = new Subscriber(SlaveAxis.CouplingTimestampRegister, requestConfiguration,
                    directCoupling ? SlaveAxis.SlavePositionRegister : SlaveAxis.SlaveDedicatedPositionRegister,
                    directCoupling ? SlaveAxis.SlaveVelocityRegister : SlaveAxis.SlaveDedicatedVelocityRegister,
                    directCoupling ? SlaveAxis.SlaveAccelerationRegister : SlaveAxis.SlaveDedicatedAccelerationRegister);
                try {
                    // A failed Subscribe leaves no subscription to release, so only the state is
                    // rolled back.
                    _subscription = Device.Station.Link.SubscriptionManager.Subscribe(publisher, subscriber);
                } catch (TamException) {
                    Trigger(CouplingState.Decoupled);
                    throw;
                }

                try {
                    _subscription.Enable();
                } catch (TamException) {
                    // An Enable failure unsubscribes first. The finally returns to Decoupled even
                    // if Unsubscribe throws, in which case that exception propagates instead of
                    // the original one.
                    try {
                        _subscription.Unsubscribe();
                    } finally {
                        Trigger(CouplingState.Decoupled);
                    }
                    throw;
                }
                Trigger(CouplingState.SubscriptionEstablished);

                // Launch the couple request.
                try {
                    // CoupleIn gets true for Direct and false for Tama.
                    request = SlaveAxis.CachedTamAxis.CoupleIn(directCoupling);
                    request.WaitForExecuting();
                    // A request still executing after the wait is the running coupling. One that ended
                    // within the wait must end as Successful; any other termination is turned into a
                    // TamException so that the cleanup below runs.
                    if (request.WaitForTermination(10) && request.Termination != TamRequestResolution.Successful) {
                        throw new TamException("Coupling failed. Termination is " + request.Termination.ToString());
                    }
                } catch (TamException) {
                    // From SubscriptionEstablished this disables, unsubscribes and disposes the
                    // subscription and ends in Decoupled before the exception is rethrown.
                    DisposeCouplingSubscription();
                    throw;
                }
                // The returned request may still be executing; the caller can follow its
                // termination.
                Trigger(CouplingState.Coupled);
            }
            return request;
        }

        /// <summary>
        /// Requests the slave axis to deactivate the coupling.
        /// </summary>
        internal void Decouple() {
            lock (_lockObject) {
                // Throws InvalidOperationException unless the state is SubscriptionEstablished,
                // Decoupling, Coupled or DisposingSubscription. In DisposingSubscription the state
                // stays as it is and only the release is retried.
                Trigger(CouplingState.Decoupling);

                // Stop the slave axis.
                var slaveState = SlaveAxis.Listener.States.GetAxisState(SlaveAxis.AxisIndex);
                // The slave is stopped only when it is in the state its coupling style leaves it
                // in: direct coupled motion for Direct, Tama coupled motion for Tama.
                if ((_coupling == CouplingStyle.Direct && slaveState == AxisState.DirectCoupledMotion) ||
                    (_coupling == CouplingStyle.Tama && slaveState == AxisState.TamaCoupledMotion)) {
                    try {
                        // The link's maximum round trip in whole milliseconds, truncated by the
                        // cast: 12.7 ms gives 12.
                        var timeout = (int)SlaveAxis.CachedTamAxis.Drive.Station.Link.MaxRoundtrip.TotalMilliseconds;
                        if (!SlaveAxis.CachedTamAxis.Stop().WaitForTermination(timeout)) {
                            throw new TimeoutException("The decouple request failed");
                        }
                    } catch (TamException) {
                        // A failed stop restores Coupled and keeps the subscription, so the
                        // coupling stays in place.
                        Trigger(CouplingState.Coupled);
                        throw;
                    }
                }

                // Runs whether or not a stop was sent, for example when the slave has already left
                // coupled motion.
                DisposeCouplingSubscription();
            }
        }

        // === IModuleStateMachine implementation ==========================================================================

        object IModuleStateMachine.State {
            get {
                // Goes through the CouplingState getter, so reading the state can itself decouple
                // a lost coupling.
                return CouplingState;
            }
        }

        bool IModuleStateMachine.Done {
            get {
                // Compares underlying enum values, so the result depends on the declaration order
                // of CouplingState; it also runs the getter's lost-coupling check.
                return CouplingState <= CouplingState.Decoupled;
            }
        }

        int IModuleStateMachine.Level {
            get {
                return 2;
            }
        }

        void IModuleStateMachine.Cancel() {
            // Decouple throws InvalidOperationException from Trigger when nothing is coupled, for
            // example in Disabled or Decoupled.
            Decouple();
        }

        // === ModuleComponent overrides ===================================================================================

        /// <summary>
        /// Gets a value indicating whether this module provides a control.
        /// </summary>
        /// <value><c>true</c> if the module provides a control; otherwise, <c>false</c>.</value>
        public override bool ProvidesControl {
            get {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the module needs polling.
        /// </summary>
        /// <value><c>true</c> if the module requires periodic polling by the framework; otherwise, <c>false</c>.</value>
        public override bool RequiresPolling {
            get {
                return true;
            }
        }

        /// <summary>
        /// Creates the module control.
        /// </summary>
        /// <returns>The newly created module control.</returns>
        public override Control CreateControl() {
            // Each call creates a new control bound to this manager.
            return new CouplingManagerControl(this);
        }

        /// <summary>
        /// Retrieves this module's activity level.
        /// </summary>
        /// <param name="currentLevel">The current level.</param>
        protected override void OnRetrieveActivityLevel(int currentLevel) {
            // The read runs the CouplingState getter's check; if that decouples, Trigger calls
            // Inactivate before the base method runs.
            _ = CouplingState; // Inactivate when lost coupling

            base.OnRetrieveActivityLevel(currentLevel);
        }

        /// <summary>
        /// Applies the persisted configuration once its parameter has been applied.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="appliedValue">The applied value.</param>
        protected override void OnParameterApplied(TamComponentParameter parameter, object appliedValue) {
            // Only the configuration parameter is handled here; every parameter still reaches the
            // base method below.
            if (ReferenceEquals(parameter, _parameterConfiguration)) {
                // Extract all parameters before touching the subscribables.
                var link = Device.Station.Link;
                // The setters below write their values back into Configuration; Master = null, for
                // example, resets the station type. So every stored value is read into locals
                // before any setter runs.
                var configuration = Configuration;
                var station = configuration.GetStation(link);
                var position = configuration.GetPosition(link);
                var velocity = configuration.GetVelocity(link);
                var acceleration = configuration.GetAcceleration(link);

                BeginUpdate();
                try {
                    // Modify all without bringing state machines to an illegal state.
                    PositionRegister = null;
                    VelocityRegister = null;
                    AccelerationRegister = null;
                    // Clearing and then setting the master makes the setter see a change even when
                    // the stored station equals the current one, so the station type and serial
                    // number are rewritten.
                    Master = null;
                    Master = station;
                    MasterAxisIndex = configuration.MasterAxisIndex;
                    Coupling = configuration.Coupling;
                    PositionRegister = position;
                    VelocityRegister = velocity;
                    AccelerationRegister = acceleration;
                } finally {
                    // EndUpdate runs even when one of the setters throws.
                    EndUpdate();
                }
            }

            base.OnParameterApplied(parameter, appliedValue);
        }
    }
}
