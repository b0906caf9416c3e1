namespace Melbenex.Tam
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using Melbenex.Configuration;
    using Melbenex.ComponentModel;
    using Melbenex.Firmware;
    using Melbenex.Tam.Configuration;
    using Melbenex.Tam.Firmware;
    using Melbenex.Tam.Registers;
    using Melbenex.Tam.Requests;
    using Melbenex.Threading;
    using Melbenex.TriaLink;
    using Melbenex.Tam.Modules;
    using Melbenex.Tam.Periphery;
    using Melbenex.Tam.Schedules;
    using System.Collections;
    using static System.Convert;

    /// <summary>
    /// Represents a Tama-capable device within the TriaLink link.
    /// </summary>
    public partial class TamDevice : TamNodeComposite<TamStation, ITamDeviceComponent>, ITamDevice, IRegisterParent, ITamFlashArea
    {
        #region private fields and methods

        /// <summary>
        /// The shared instance cache for frequent device information queries (for example during parameter change).
        /// </summary>
        internal DeviceStateObserver StateObserver { get; }

        /// <summary>
        /// Builds the device and checks its register layout ID and Tama virtual machine ID against
        /// the values this library expects. A mismatch does not fail creation: the device is still
        /// returned, and the mismatch is reported through registerLayoutException for the caller to
        /// decide on.
        /// </summary>
        static TamDevice? CreateDevice(Uri address, TamStation parent, out RegisterLayoutException? registerLayoutException)
        {
            // Cleared first, so a device that matches on both IDs comes back with no exception.
            registerLayoutException = null;
            var device = new TamDevice(address, parent);
            try
            {
                // The reason we see the register layout exception here is because 
                // the register layout ID is stable on the device, at this point.
                if (parent.Link.RegisterLayoutId != device.Reg.ParameterLayoutId.Value)
                {
                    // Records the layout mismatch, but does not return yet. The VM check below may
                    // still combine this with a second mismatch.
                    registerLayoutException = new RegisterLayoutException(
                        device,
                        parent.Link.RegisterLayoutId,
                        device.Reg.ParameterLayoutId.Value,
                        Description.InvalidRegisterLayoutId(device.Name));
                }
                // Checked even after a layout mismatch, so that a device failing both checks is
                // described in full.
                if (RuntimeInformation.TamaVirtualMachineId != device.Reg.VmInstructionSetId.Value)
                {
                    if (registerLayoutException == null)
                    {
                        // Only the VM ID differs, so the message covers that mismatch alone.
                        registerLayoutException = new RegisterLayoutException(
                            device,
                            RuntimeInformation.TamaVirtualMachineId,
                            device.Reg.VmInstructionSetId.Value,
                            Description.InvalidTamaVirtualMachineId(device.Name));
                    }
                    else
                    {
                        // If both errors are present we say so in the error message.
                        var message = Description.RegisterLayoutInformationMismatch(device.Name) + "\r\n"
                            + Description.InvalidTamaVirtualMachineId(device.Name);
                        // Replaces the layout exception with one that names both mismatches. The
                        // expected and actual values carried are the VM IDs, not the layout IDs.
                        registerLayoutException = new RegisterLayoutException(
                            device,
                            RuntimeInformation.TamaVirtualMachineId,
                            device.Reg.VmInstructionSetId.Value,
                            message);
                    }
                }

                // Returned even when registerLayoutException is set. Callers have to inspect the
                // out value, not only the null check.
                return device;
            }
            catch (RegisterException)
            {
            }
            catch (DeviceErrorException)
            {
            }
            // A register or device error while reading the IDs yields null instead of a device. In
            // that case registerLayoutException is still null.
            return null;
        }

        /// <summary>
        /// Virtual method called by <see cref="PeriphLayout.DisposeModuleComponent"/> before disposing
        /// all nodes which are part of a configured option module.
        /// </summary>
        protected virtual void OnDisposeAfterModule() { }
        #endregion

        #region internal members

        internal static TamDevice? Create(TamStation parent, out RegisterLayoutException? registerLayoutException)
        {
            // The address is built from the URL scheme and the fixed device node name. Every
            // device created this way therefore shares the same relative address under its
            // station.
            var address = new Uri(UriUtilities.UrlSchemeName + ":" + AddressNames.DeviceNodeAddress);

            return CreateDevice(address, parent, out registerLayoutException);
        }

        /// <summary>
        /// Library privileged access.
        /// </summary>
        internal TamRegister Reg => TamRegister;

        /// <summary>
        /// True if either the other ESI source is present or the NVM address replace register
        /// exists.
        /// </summary>
        internal bool HasEsiRegister => HasEsiOther || TamRegister.NvmAddressReplace.Exists;

        /// <summary>
        /// Virtual method called by <see cref="ITamDevice.ChangeMotorBaseConfiguration(MotorBaseConfiguration)"/> before processing the actual change.
        /// </summary>
        protected virtual bool OnBeforeMotorBaseConfigurationChangeNodes() => false;

        /// <summary>
        /// Virtual method called by <see cref="ITamDevice.ChangeMotorBaseConfiguration(MotorBaseConfiguration)"/> before disposing any nodes (but after
        /// <see cref="OnBeforeMotorBaseConfigurationChangeNodes"/>).
        /// </summary>
        protected virtual void OnBeforeMotorBaseConfigurationDisposeNodes() { }

        /// <summary>
        /// Virtual method called by <see cref="ITamDevice.ChangeMotorBaseConfiguration(MotorBaseConfiguration)"/> after disposing any nodes.
        /// </summary>
        protected virtual void OnAfterMotorBaseConfigurationCreateNodes(MotorBaseConfiguration motorBaseConfiguration) { }

        /// <summary>
        /// Virtual method called by <see cref="ITamDevice.ChangeMotorBaseConfiguration(MotorBaseConfiguration)"/> after processing the actual change.
        /// </summary>
        /// <param name="childrenRemoved">Whether children are removed through a change of hardware motor base components.</param>
        protected virtual void OnAfterMotorBaseConfigurationChangeNodes(bool childrenRemoved) { }

        /// <summary>
        /// Helper for internal classes that already have the <see cref="DriveControlCommands"/> available.
        /// </summary>
        /// <returns>The Tam request.</returns>
        internal TamRequest ControlInternal(
            DriveControlCommands commands,
            DriveStopCommand driveStopCommand,
            MotorBaseConfiguration motorBaseConfiguration,
            BridgePowerSwitch powerSwitch)
        {
            // A switch-off command always forces the Stop bit into the quick-stop write, whatever
            // stop command the caller passed.
            if (commands.DeviceCommand == DeviceCommand.SwitchOff)
            {
                driveStopCommand |= DriveStopCommand.Stop;
            }
            // The control word is written first. The writes chained after it follow in order as
            // one request.
            var request = Reg.ApiControl.RequestWrite(commands.AsInt32);
            // The quick-stop register is written on every call, even when no stop bits are set.
            // This clears any earlier stop request.
            request = request.Chain(Reg.QuickStop.RequestWrite(driveStopCommand));

            // The Global/Global combination acts as "leave unchanged". The motor base register is
            // written only for any other value.
            if (motorBaseConfiguration != (MotorBaseType.Global | MotorBaseCount.Global))
            {
                request = request.Chain(Reg.MotorBaseConfiguration.RequestWrite(motorBaseConfiguration));
            }

            // None means the bridge power register is not touched at all.
            if (powerSwitch != BridgePowerSwitch.None)
            {
                request = request.Chain(Reg.BridgePowerSwitch.RequestWrite(powerSwitch));
            }
            return request;
        }

        /// <summary>
        /// Gets whether a given error needs to be acknowledged while it is still active.
        /// </summary>
        /// <param name="error">The error of the device.</param>
        /// <returns><see langword="true"/> if the error needs to be acknowledged.</returns>
        internal static bool ErrorNeedsToBeAcknowledgedWhileActive(DeviceErrorIdentification error) =>
            error != DeviceErrorIdentification.Ok;

        /// <summary>
        /// Gets whether a device currently indicates an error.
        /// </summary>
        /// <param name="device">The device to poll.</param>
        /// <returns><see langword="true"/> if the device indicates an error.</returns>
        internal static bool PollForTemporaryErrors(ITamDevice device) =>
            device.ReadDeviceError() != DeviceErrorIdentification.Ok;

        /// <summary>
        /// Acknowledges the faults of this device.
        /// </summary>
        /// <param name="all">Whether to acknowledge the faults of the whole station.</param>
        /// <returns>A description of the acknowledged faults, or an empty string.</returns>
        internal string AcknowledgeFaults(bool all = false)
        {
            // With all set, the fault check and reset are delegated to the station, which checks
            // its main device and resets any fault found.
            if (all)
            {
                return Station.QueryMonitors(true);
            }
            // The latched error is read before any reset, so the returned text names the fault
            // that was acknowledged.
            var error = ReadDeviceError();
            if (error == DeviceErrorIdentification.Ok)
            {
                // Nothing is latched, so no reset request is sent.
                return string.Empty;
            }
            // The returned request is not awaited here; the text is returned as soon as the reset
            // has been requested.
            ResetFault();
            return error.ToString();
        }

        /// <summary>
        /// Acknowledges the faults of this device asynchronously.
        /// </summary>
        /// <param name="all">Whether to acknowledge the faults of the whole station.</param>
        /// <returns>A description of the acknowledged faults, or an empty string.</returns>
        internal async Task<string> AcknowledgeFaultsAsync(bool all = false) =>
            await Task.Run(() => AcknowledgeFaults(all)).ConfigureAwait(false);

        /// <summary>
        /// Gets the current time of the station of this device.
        /// </summary>
        /// <returns>The current time stamp.</returns>
        internal Timestamp GetCurrentTime() => Station.CurrentTime;

        #endregion

        #region public members

        /// <summary>
        /// Should be triggered if any transition between states happen.
        /// </summary>
        public event EventHandler<StateTransition>? AnyTransition;

        /// <summary>
        /// Gets the station associated with <see cref="ITamDevice.DestinationStation"/>.
        /// </summary>
        [Browsable(false)]
        public TamStation Station => Parent;

        /// <summary>
        /// Gets the TamaNode node of the device.
        /// </summary>
        [Browsable(false)]
        public TamaNode TamaManager => TamRegister.TamaManager;

        /// <summary>
        /// Gets the list of schedules of the device.
        /// </summary>
        [Browsable(false)]
        public IList<TamSchedule> Schedules { get; }

        /// <summary>
        ///  The RegisterLayoutID is a unique number for a particular implementation
        ///  stored in several DSP memory locations of the device.
        /// </summary>
        [Category("Behavior")]
        [DisplayName("Register Layout ID")]
        [Description("The identification of a particular register layout."
        + " Register handling is located in the DSP. Registers are accessible both from client applications and from embedded Tama programs.")]
        public uint RegisterLayoutId => Reg.ParameterLayoutId.Value;

        /// <summary>
        /// Gets the TamaVirtualMachineId. Tama code can be executed only on a matching TamaVirtualMachine.
        /// </summary>
        [Category("Behavior")]
        [DisplayName("Tama Virtual Machine ID")]
        [Description("The revision identification of the Tama virtual machine."
        + " Tama code can only be executed when compiled for the correct register layout id and Tama virtual machine id.")]
        public uint TamaVirtualMachineId => Reg.VmInstructionSetId.Value;

        /// <summary>
        /// Gets the number of currently enabled state observers.
        /// </summary>
        [Browsable(false)]
        public int StateObserverCount => StateObserver.Count;

        #region Communication Task

        /// <summary>
        /// The period at which isochronous packets are delivered.
        /// </summary>
        [Category("Behavior")]
        [Magnitude("μs")]
        [DisplayName("Period of communication task")]
        [Description("The base period isochronous packets are delivered.")]
        [TypeConverter("Melbenex.ComponentModel.TimeConverter, Tam.UI")]
        [NonAdvanced]
        public TimeSpan IsochronousBasePeriod => TamRegister.ExcitationPeriod.Value;



        #endregion

        #region Fast Task

        /// <summary>
        /// The fast task period as <see cref="TimeSpan"/>.
        /// </summary>
        [Category("Behavior")]
        [Magnitude("μs")]
        [DisplayName("Period of fast task")]
        [Description("The duration of one cycle of the fast task of a device.")]
        [TypeConverter("Melbenex.ComponentModel.TimeConverter, Tam.UI")]
        [NonAdvanced]
        public TimeSpan FastTaskPeriod => TamRegister.FastControllerMode.Value == FastControllerMode.Standard ||
            TamRegister.RegisterLayoutCompatibility.Value < RegisterLayoutCompatibility.FastControllerModeRegister ?
            TamRegister.ControlPeriod.Value :
            TamRegister.ControlPeriodOut.Value;

        #endregion

        /// <summary>
        /// Triggers transmission of measurement values from device to application.
        /// </summary>
        /// <param name="clientIdentification">A client identification, arbitrary but unique.</param>
        /// <returns>The number of currently enabled device states.</returns>
        /// <remarks>
        /// Equivalent to enabling the state observer by using <see cref="ITamDevice.EnableStateObserver(object)"/>.
        /// The primary use are devices operating as modules without user interface.
        /// </remarks>
        /// <seealso cref="ITamDevice.EnableStateObserver(object)"/>
        public int AddStateObserver(object clientIdentification) => StateObserver.Enable(clientIdentification);

        /// <summary>
        /// Releases a state observer.
        /// </summary>
        /// <param name="clientIdentification">An identification which is unique to the outstanding call.</param>
        /// <returns>The number of remaining state observers.</returns>
        /// <seealso cref="ITamDevice.DisableStateObserver(object)"/>
        public int RemoveStateObserver(object clientIdentification) => StateObserver.Disable(clientIdentification);

        /// <summary>
        /// Returns a Motor Base configuration currently active on a device.
        /// </summary>
        /// <returns>The Motor Base configuration.</returns>
        public MotorBaseConfiguration ReadMotorBaseConfiguration() => TamRegister.MotorBaseConfiguration.Value;

        /// <summary>
        /// Returns the actual state of the device.
        /// </summary>
        /// <returns>The actual state of the device state machine.</returns>
        public DeviceState ReadDeviceState() => Reg.App.DeviceState.Value;

        /// <summary>
        /// Gets the current device error state.
        /// </summary>
        /// <returns>The error state of the device.</returns>
        public DeviceErrorIdentification ReadDeviceError() => Reg.App.LatchedError.Value;

        /// <summary>
        /// Resets a latched error.
        /// </summary>
        /// <returns>The Tam request to acknowledge the fault.</returns>
        /// <remarks>
        /// Not all faults are resettable in general, and not all faults can be reset in every state.
        /// See the error register of the hardware for details.
        /// </remarks>
        public TamRequest ResetFault()
        {
            // Writing Ok to the latched error register is the acknowledgement. Whether the device
            // accepts it depends on the fault and the current state.
            return Reg.App.LatchedError.RequestWrite(DeviceErrorIdentification.Ok);
        }

        /// <summary>
        /// Sets a Motor Base configuration to the device.
        /// </summary>
        /// <param name="motorBaseConfiguration">A Motor Base configuration.</param>
        /// <returns>The Tam request to set the Motor Base layout.</returns>
        public TamRequest SetMotorBaseConfiguration(MotorBaseConfiguration motorBaseConfiguration)
        {
            return Reg.MotorBaseConfiguration.RequestWrite(motorBaseConfiguration);
        }

        /// <summary>
        /// Switches on the device.
        /// </summary>
        /// <returns>The Tam request to switch on.</returns>
        public TamRequest SwitchOn()
        {
            // Only the control word is written. Quick-stop, motor base and power registers are
            // left as they are.
            return Reg.ApiControl.RequestWrite(DeviceCommand.SwitchOn.AsInt32);
        }

        /// <summary>
        /// Switches off the device.
        /// </summary>
        /// <returns>The Tam request to switch off.</returns>
        public TamRequest SwitchOff()
        {
            // Mirrors ControlInternal for SwitchOff: the Stop bit is chained after the control
            // word.
            return Reg.ApiControl.RequestWrite(DeviceCommand.SwitchOff.AsInt32).Chain(Reg.QuickStop.RequestWrite(DriveStopCommand.Stop));
        }

        /// <summary>
        /// Passes high level commands to a device when it is in the Operational state.
        /// </summary>
        /// <param name="commands">Device commands.</param>
        /// <param name="motorBaseConfiguration">A Motor Base configuration.</param>
        /// <param name="powerSwitch">A bridge power switch command.</param>
        /// <returns>The Tam request to control in the operational state.</returns>
        public TamRequest Control(DriveControlCommands commands, MotorBaseConfiguration motorBaseConfiguration, BridgePowerSwitch powerSwitch)
        {
            // The request is made weak; any stop bits from earlier calls are cleared because
            // DriveStopCommand.None is passed.
            return ControlInternal(commands, DriveStopCommand.None, motorBaseConfiguration, powerSwitch).AsWeak();
        }

        /// <summary>
        /// Idles the device state machine in <see cref="DeviceState.SwitchOn"/> state.
        /// </summary>
        /// <remarks>
        /// After calling this function the motor base configuration may changed, also after a Tama reset.
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void PrepareForChangingMotorBaseConfiguration()
        {
            // This is a synchronous register assignment, not a request. The state is written
            // directly.
            Reg.App.DeviceState.Value = DeviceState.SwitchOn;
        }

        /// <summary>
        /// Switches on the device state machine without enabling the bridge.
        /// </summary>
        /// <remarks>
        /// After calling this function the motor base configuration may changed, also after a Tama reset.
        /// </remarks>
        public void SetReadyToSwitchOn() => Reg.App.DeviceState.Value = DeviceState.ReadyToSwitchOn;

        /// <summary>
        /// Idles the device state machine in <see cref="DeviceState.Operational"/> state.
        /// </summary>
        /// <remarks>
        /// Calling this function is fast, the actual transition connot be observed by the state observer.
        /// </remarks>
        public void SetOperational() => Reg.App.DeviceState.Value = DeviceState.Operational;

        /// <summary>
        /// Activates the stand alone startup feature for this device.
        /// </summary>
        /// <param name="startupSettings">The startup settings.</param>
        public void ActivateStandAloneStartup(StartupSettings startupSettings) =>
            Reg.App.StartupSettings.Value = startupSettings.WithValidation.Enable;

        /// <summary>
        /// Deactivates the stand alone startup feature for this device.
        /// </summary>
        public void DeactivateStandAloneStartup() => Reg.App.StartupSettings.Value = new StartupSettingsInt32(0);

        /// <summary>
        /// Returns the startup settigns of a device.
        /// </summary>
        /// <returns>The startup settings of the device.</returns>
        public ResponseStartupSettings ReadStartupSettings()
        {
            // Startup settings are read first; a failed firmware location read does not stop the
            // result being built.
            var setting = Reg.App.StartupSettings.Value;
            // If TryReadActiveFirmware fails, loaded is left at whatever value it sets, so
            // IsFailsafeLoaded is then false unless that value is Failsafe.
            FirmwareLocation loaded;
            // The success flag is ignored; only the location value is used.
            TryReadActiveFirmware(out loaded);
            // Foreign image access is always reported as not denied for this device.
            return new ResponseStartupSettings
            {
                IsActive = setting.Enable,
                IsFirmwareIntegrityVerificationActive = setting.Verification == ImageVerification.FullVerification,
                IsForeignImageAccessDenied = false,
                IsFailsafeLoaded = loaded == FirmwareLocation.Failsafe,
            };
        }

        /// <summary>
        /// Reloads the controller parameters from NV-RAM.
        /// </summary>
        public void ReloadParameters() => Reg.App.LoadRetainedFromSram.Value = Reg.App.LoadRetainedFromSram.Value.Wrap();

        /// <summary>
        /// Gets the device statistics.
        /// </summary>
        /// <param name="selector">The selector.</param>
        /// <param name="resetCounters">Whether to reset the counters.</param>
        /// <returns>An array with the device statistics.</returns>
        public ushort[] GetStatistics(StatisticSelector selector, bool resetCounters) => Reg.App.GetStatistics(selector, resetCounters);

        #endregion

        #region ITamDevice implementations

        /// <summary>
        /// Same object as the internal Reg and TamRegister, exposed through the interface type.
        /// </summary>
        [Browsable(false)]
        public RegisterComposite Register => TamRegister;

        /// <summary>
        /// This event is raised for each packet which indicates a transition.
        /// </summary>
        /// <remarks>
        /// Likely, several successive packets indicate the same transitions.
        /// The later transition time is from the first packet.
        /// </remarks>
        public event EventHandler<StateTransition>? Transition;

        /// <summary>
        /// The <see cref="TamStation"/> where this <see cref="ITamDevice"/> is mapped into.
        /// This property is functionally a parent-relationship.
        /// </summary>
        [Browsable(false)]
        public TamStation DestinationStation => Station;

        /// <summary>
        /// Aborts pending requests and cleans up resources.
        /// </summary>
        public void AbortTamRequests() => TamRegister.Wash();

        /// <summary>
        /// Aborts pending requests of all devices and cleans up resources.
        /// </summary>
        public void AbortAllTamRequests() => Parent.Link.Register.Wash();
        #endregion

        #region overrides

        /// <summary>
        /// Gets the firmware downloader providing additional functions for downloading or verifying the firmware.
        /// </summary>
        [Browsable(false)]
        public FirmwareDownloader? FirmwareDownloader => null;

        /// <summary>
        /// Gets the firmware identification.
        /// </summary>
        [Category("Behavior")]
        [DisplayName("CPU firmware")]
        [Description("The firmware identification.")]
        public FirmwareInfo FirmwareInfo => FirmwareInfo.DefaultCpu;

        /// <summary>
        /// The default name comes from the generic CPU firmware info, so it is the same for every
        /// device of this class.
        /// </summary>
        internal override string DefaultName => FirmwareInfo.DisplayName;

        #endregion
        /// <summary>
        /// Sealed so that derived devices cannot change how they are serialized. The serializer
        /// decides the configuration object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public sealed override object? CreateConfiguration(TamSerializer serializer) => serializer(this);

        /// <summary>
        /// Gets the short description of this object.
        /// </summary>
        /// <remarks>
        /// The short description contains the name and the address, if applicable.
        /// </remarks>
        public override string ShortDescription => "Tam Device " + DisplayName + " @ " + AddressString;

        /// <summary>
        /// Maps the old bridge power call onto SwitchOn or SwitchOff, so the same quick-stop
        /// handling applies.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the SwitchOn and SwitchOff methods.", false)]
        public TamRequest SwitchBridgePower(BridgePowerSwitch powerSwitch)
        {
            // Only On and Off are accepted; None and any other value throw.
            switch (powerSwitch)
            {
                case BridgePowerSwitch.On:
                    return SwitchOn();
                case BridgePowerSwitch.Off:
                    return SwitchOff();
                default:
                    // None is rejected here, although Control accepts it as "leave unchanged".
                    throw new ArgumentOutOfRangeException(nameof(powerSwitch));
            }
        }

        #region obsolete members

        /// <summary>
        /// Explicit interface member, reachable only through ITamDevice, not through TamDevice.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the FirmwareInfo.HardwareCompatibility properties.", false)]
        ushort ITamDevice.HardwareRevision => FirmwareInfo.HardwareCompatibility.Revision;

        #endregion
    }
}
