using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.Tam.Schedules;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using static Melbenex.TamConstants;

namespace Melbenex.Tam {
    /// <summary>
    /// Unified interface for intelligent TAM controllers.
    /// A TAM device model derives its data model from the entire platform.
    /// The registers describe the level of compatibility between the firmware components
    /// and give informative data about logical and physical topology.
    /// The request- and topic-based architecture allows to address sub-systems
    /// data-/control-driven.
    /// </summary>
    /// <remarks>
    /// This object implements all other interfaces defined for TAM device managements
    /// and as it works with all intelligent TAM devices and requires no additional data
    /// and there considered a configuration, it is supposed to be working all time and
    /// without any further external infrastructure.
    /// </remarks>
    public interface ITamDevice : IRegisterParent, ITamNodeComposite, ITamRequestDestination, IModuleComponentParent {
        /// <summary>
        /// Notifies about all state transitions.
        /// </summary>
        event EventHandler<StateTransition> AnyTransition;

        /// <summary>
        /// Gets schedules the TAM device engages in.
        /// </summary>
        IList<TamSchedule> Schedules { get; }

        /// <summary>
        /// Gets the layout id of the register file on the TAM slave.
        /// </summary>
        /// <value>A 24 bit layout identifier.</value>
        UInt32 RegisterLayoutId { get; }

        /// <summary>
        /// Identifier of the Tama virtual machine on the device, kept next to the register layout
        /// id.
        /// </summary>
        UInt32 TamaVirtualMachineId { get; }


        /// <summary>
        /// Gets the register files provided on the device.
        /// </summary>
        RegisterComposite Register { get; }

        /// <summary>
        /// Gets the TAM isochronous base cycle time.
        /// </summary>
        TimeSpan IsochronousBasePeriod { get; }

        /// <summary>
        /// Gets the TAM fast task cycle time.
        /// </summary>
        TimeSpan FastTaskPeriod { get; }

        /// <summary>
        /// Gets the number of state observers that are attached to this node.
        /// </summary>
        /// <remarks>
        /// If there are no state observers registered, the <see cref="TamProcessingStates.StateObserver"/> is not performed during execution time.
        /// </remarks>
        int StateObserverCount { get; }

        #region Requests

        /// <summary>
        /// Returns a node request to reset drive faults.
        /// </summary>
        TamRequest ResetFault();

        /// <summary>
        /// Returns a node request to configure the drive.
        /// </summary>
        TamRequest SetMotorBaseConfiguration(MotorBaseConfiguration motorBaseConfiguration);

        /// <summary>
        /// Returns a node request to control the bridge power switch.
        /// </summary>
        TamRequest SwitchOn();

        /// <summary>
        /// Returns a node request to control the bridge power switch.
        /// </summary>
        TamRequest SwitchOff();

        /// <summary>
        /// Bridge power is switched unconditionally on. If required
        /// hardware is not available or enabled the network node goes
        /// into the faulted state.
        /// </summary>
        [Obsolete("Use the SwitchOn and SwitchOff methods.")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        TamRequest SwitchBridgePower(BridgePowerSwitch powerSwitch);

        /// <summary>
        /// Returns a compound node request.
        /// </summary>
        /// <param name="commands">Requested control commands.</param>
        /// <param name="motorBaseConfiguration">Requested motor base configuration.</param>
        /// <param name="powerSwitch">Controls the bridge power.</param>
        /// <returns>A <see cref="TamRequest"/> that may be sent to a <see cref="ITamRequestDestination"/>.</returns>
        TamRequest Control(DriveControlCommands commands, MotorBaseConfiguration motorBaseConfiguration, BridgePowerSwitch powerSwitch);

        /// <summary>
        /// Reads the current <see cref="TriaLink.MotorBaseConfiguration"/>.
        /// </summary>
        /// <returns>The current MotorBase configuration.</returns>
        MotorBaseConfiguration ReadMotorBaseConfiguration();

        /// <summary>
        /// Reads the current <see cref="TriaLink.DeviceState"/>.
        /// </summary>
        /// <returns>The current state of the TAM.</returns>
        DeviceState ReadDeviceState();

        /// <summary>
        /// Reads the current <see cref="TriaLink.DeviceErrorIdentification"/>.
        /// This can be a different module if the MotorBase was powered on and
        /// a fault on the bridge occurred.
        /// </summary>
        /// <returns>The device error.</returns>
        DeviceErrorIdentification ReadDeviceError();

        #endregion

        /// <summary>
        /// Enables the observation of the device state.
        /// When a further client calls this method the observation process is increased. The <see cref="ITamDevice.AnyTransition"/>
        /// is fired for every observed state transition.
        /// </summary>
        /// <param name="clientIdentification">An identification for the instance which calls this methods.</param>
        /// <returns>The observer count.</returns>
        Int32 AddStateObserver(Object clientIdentification);

        /// <summary>
        /// Disables the observation of the device state if the observation count reaches zero.
        /// The <see cref="ITamDevice.AnyTransition"/> are not fired anymore.
        /// </summary>
        /// <param name="clientIdentification">An identification for the instance which calls this methods.</param>
        /// <returns>The observer count.</returns>
        Int32 RemoveStateObserver(Object clientIdentification);

        /// <summary>
        /// Used to allow write access to the drive before changing the configuration.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void PrepareForChangingMotorBaseConfiguration();

        /// <summary>
        /// Disables the bridge power.
        /// </summary>
        void SetReadyToSwitchOn();

        /// <summary>
        /// Enables the bridge power to switch it on.
        /// </summary>
        void SetOperational();

        /// <summary>
        /// Configure the device for standalone multi-role operation.
        /// </summary>
        void ActivateStandAloneStartup(StartupSettings startupSettings);

        /// <summary>
        /// Configure the device for network multi-role operation.
        /// </summary>
        void DeactivateStandAloneStartup();

        /// <summary>
        /// Reads the startup settings of the device.
        /// </summary>
        ResponseStartupSettings ReadStartupSettings();

        /// <summary>
        /// Re-loads the factory parameters for the device bus (only used in typical calibration mode).
        /// </summary>
        void ReloadParameters();

        /// <summary>
        /// Get the bridge module sample counter for this axis state.
        /// </summary>
        UInt16[] GetStatistics(StatisticSelector selector, bool resetCounters);

        #region Obsolete methods are for internal use only!

        /// <summary>
        /// [Obsolete] Use the firmware info instead.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the FirmwareInfo.Name properties.")]
        HardwareIdentification HardwareIdDetails { get; }

        /// <summary>
        /// [Obsolete] Use the firmware info instead.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the FirmwareInfo.HardwareCompatibility properties.")]
        UInt16 HardwareRevision { get; }

        /// <summary>
        /// [Obsolete] Do not use.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the FirmwareInfo.Release properties.")]
        UInt32 FirmwareId { get; }

        #endregion

        /// <summary>
        /// Gets whether the modules of the device are currently changing.
        /// </summary>
        bool IsModuleChanging { get; }

        /// <summary>
        /// [Obsolete] Use the parent station's Disposed event.
        /// </summary>
        [Obsolete("Use the parent station's Disposed event, instead", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        event EventHandler Disposed;
    }

    /// <summary>
    /// Provides an object that addresses a child <see cref="ITamNode"/> of a <see cref="ITamDevice"/>.
    /// </summary>
    public interface ITamDeviceComponent : ITamNode{
        /// <summary>
        /// The device the object belongs to.
        /// </summary>
        ITamDevice Device { get; }
    }
}
