/*
 * Models one device on a station: it builds the register tree, a TAMA node and a state observer,
 * and exposes drive control, fault acknowledgement, stand-alone startup, statistics, firmware
 * identification and timing values taken from registers or link sessions. Creation goes through
 * the static factory, which picks this type, a drive subtype or no device at all from the
 * station's hardware identification. Drive control commands run under a private lock and then the
 * observer's lock, and motor base configuration changes are bracketed by virtual hooks that
 * derived classes use to tear down and rebuild nodes. A firmware downloader is built on a
 * background task once the parent station raises its created event, and later readers block on
 * that task. Homepage, schedules, firmware info and both periods are computed once and then
 * cached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.ComponentModel;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Firmware;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter.Net;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;
using Melbenex.Properties;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Firmware;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.Tam.Schedules;
using Melbenex.Threading;

namespace Melbenex.Tam {

    /// <summary>
    /// Representation of a Triadyn device.
    /// </summary>
    public class TamDevice : TamNodeComposite<TamStation, ITamDeviceComponent>, ITamDevice, ITamFlashArea, IModuleComponentParent {
        #region Constructors
        /// <summary>
        /// Builds the register layout first, because the time helper, the register children and
        /// both period values all read from it. A layout problem is passed out to the caller
        /// instead of being thrown. The two periods are read here while their fields are still
        /// default, so each getter goes to the registers this once and afterwards returns the
        /// cached value.
        /// </summary>
        internal TamDevice(TamStation parent, out RegisterLayoutException registerLayoutException) : base(parent, null, EditorBrowsableState.Always) {
            var station = Station;
            Reg = new TamRegister(this, out registerLayoutException);
            _etherCatTime = new EtherCatTime(Reg);

            // The TAMA node is added as a child before the register tree, which is then inserted
            // at index 0, so the register tree ends up first in the child list.
            TamaManager = new TamaNode(this, EditorBrowsableState.Always);
            AddChild(TamaManager);
            StateObserver = new DeviceStateObserver(this);

            InsertChildren(0, Register);
            _basePeriod = IsochronousBasePeriod;
            _fastTaskPeriod = FastTaskPeriod;
            // The firmware downloader is not built in the constructor; the station's created event
            // starts its background creation, and until then FirmwareDownloader is null.
            parent.Created += OnStationCreated;
        }

        /// <summary>
        /// Returns a TamDrive for new-generation drives, a plain TamDevice for devices, or null
        /// with a null exception when the product's station type is neither. For older hardware the
        /// station type comes from the product spec in the firmware database. An unknown product
        /// (the default spec) counts as a drive. A spec whose type string does not parse is logged
        /// and counted as a plain station, which yields null.
        /// </summary>
        internal static TamDevice Create(TamStation parent, out RegisterLayoutException registerLayoutException) {
            var stationIdentification = parent.HardwareIdDetails;
            var isNewGenerationDrive = stationIdentification.IsNewGenerationDrive;
            if (!isNewGenerationDrive) {
                StationType stationType;

                ProductSpec productSpec;
                // The database connection is held only for the single product query and is
                // disposed right after it.
                using (var database = FirmwareDatabase.Connect()) {
                    productSpec = ProductSpec.Query((uint)parent.HardwareIdDetails.TypeWithoutOptions, database);
                }

                if (productSpec != ProductSpec.Default) {
                    if (!Enum.TryParse(productSpec.StationType, out stationType)) {
                        Log.Complain("Failed to parse station type \"" + productSpec.StationType + "\" of product \""
                            + productSpec.Name + "\".");
                        stationType = StationType.Station;
                    }
                } else {
                    stationType = StationType.Drive;
                }

                // Device goes on to the plain TamDevice; both drive types are moved onto the drive
                // path; every other type, including the Station fallback from a failed parse,
                // means the station gets no device.
                switch (stationType) {
                    case StationType.Device:
                        break;
                    case StationType.Drive:
                    case StationType.DriveOnLocalNode1:
                        isNewGenerationDrive = true;
                        break;
                    default:
                        registerLayoutException = null;
                        return null;
                }
            }

            // If the drive's register layout cannot be built, the exception is swallowed and a
            // plain TamDevice is created instead, and that constructor supplies its own out
            // exception.
            if (isNewGenerationDrive) {
                try {
                    return new TamDrive(parent, out registerLayoutException);
                } catch (RegisterLayoutException) {
                }
            }

            return new TamDevice(parent, out registerLayoutException);
        }

        #endregion

        /// <summary>
        /// Reads the global time and timestamp registers together; built from Reg in the
        /// constructor.
        /// </summary>
        private readonly EtherCatTime _etherCatTime;
        private Uri _homepage;
        /// <summary>
        /// Set once a lookup has run, even when it found no address, so later reads return the
        /// cached result without pinging again.
        /// </summary>
        private bool _homepageDetermined;
        /// <summary>
        /// Background task that yields the firmware downloader, or null for unsupported link
        /// realizations; FirmwareDownloader reads its Result.
        /// </summary>
        private Task<FirmwareDownloader> _firmwareDownloadFactory;
        private const string CpuTsdFirmwareNamePrefix = "TSD";

        /// <summary>
        /// The layout counts as stable when an ESI register provider exists or the link is not
        /// TdBus; only a TdBus device without ESI registers is unstable.
        /// </summary>
        internal bool RegisterLayoutIsStable => HasEsiRegister || Station.Link.Realization != DataLinkRealization.TdBus;

        /// <summary>
        /// The identification of the firmware image currently running on the device.
        /// </summary>
        [Category("Behavior")]
        [Description("The identification of the firmware image currently running on the device.")]
        [DisplayName("Active Firmware")]
        [NonAdvanced]
        public FirmwareLocation ActiveFirmware {
            // Only a staged downloader can report which image is running; any other downloader, or
            // none, gives Unknown. Reading FirmwareDownloader can block until its creation task
            // finishes, and firmware read errors are wrapped into a TamException.
            get {
                FirmwareLocation location;
                if (FirmwareDownloader is StagedFirmwareDownloader stagedDownloader) {
                    try {
                        location = stagedDownloader.ReadActiveFirmware();
                    } catch (FirmwareException ex) {
                        throw new TamException("The active firmware location could not be read out.", ex);
                    }
                } else {
                    location = FirmwareLocation.Unknown;
                }
                return location;
            }
        }

        /// <summary>
        /// The network address where this device provides a Blueprint-based web page.
        /// </summary>
        [Category("Identification")]
        [Description("The address where this device provides a web page.")]
        [DisplayName("Network address")]
        public Uri Homepage {
            // Computed lazily, and only for adapter stations on a network adapter; other stations
            // get null. The result, found or not, is fixed after the first call because the
            // determined flag is set in every case.
            get {
                var homepage = _homepage;
                if (homepage == null && !_homepageDetermined) {
                    var station = Station;
                    var link = station.Link;
                    if (station.IsAdapterStation && link.Adapter.IsNetworkAdapter) {
                        bool fullyResolved;

                        var address = link.Name;
                        // A literal IP address is used as it is. A host name is pinged first, and
                        // a failed ping or a PingException both count as not resolved.
                        if (!IPAddress.TryParse(address, out _)) {
                            using var ping = new Ping();
                            try {
                                var result = ping.Send(address);
                                fullyResolved = (result.Status == IPStatus.Success);
                            } catch (PingException) {
                                fullyResolved = false;
                            }
                            // The fallback to the adapter's numeric address needs a
                            // TriaLinkNetAdapter. Without one the name stays unresolved, no
                            // homepage is stored, and null is returned from then on.
                            if (!fullyResolved) {
                                // DNS names with single label (w/o dots) are not accepted by browsers.
                                if (link.Protocol.Link.Adapter is TriaLinkNetAdapter netAdapter) {
                                    var ipAddress = netAdapter.Address.ToString();
                                    Log.Warn(FormattableString.Invariant($"DNS resolved {ipAddress} to {address} which is unreachable by a browser. This is causing startup delays."));
                                    address = ipAddress;
                                    fullyResolved = true;
                                }
                            }
                        } else {
                            fullyResolved = true;
                        }

                        if (fullyResolved) {
                            // The address is formed from the http scheme, the scheme delimiter and
                            // the host or IP, with no port or path.
                            _homepage = new Uri(FormattableString.Invariant($"{Uri.UriSchemeHttp}{Uri.SchemeDelimiter}{address}"));
                            homepage = _homepage;
                        }
                    }
                    _homepageDetermined = true;
                }
                return homepage;
            }

            // Assigning a different address also marks the homepage as determined, disposes the
            // current downloader (waiting for its creation task if needed) and starts building a
            // new one. Assigning the same value changes nothing.
            internal set {
                if (value != _homepage) {
                    _homepage = value;
                    _homepageDetermined = true;
                    FirmwareDownloader?.Dispose();
                    CreateFirmwareDownloaderAsync();
                }
            }
        }

        /// <summary>
        /// Runs on the thread pool. A BuiltIn link gets a mass-storage downloader, TdBus gets an
        /// STM downloader, and any other realization gives null. Each call replaces the stored
        /// task.
        /// </summary>
        private void CreateFirmwareDownloaderAsync() => _firmwareDownloadFactory = Task.Run<FirmwareDownloader>(() => {
            switch (Station.Link.Realization) {
                case DataLinkRealization.BuiltIn:
                    return MassStorageFirmwareDownloader.Create(this);

                case DataLinkRealization.TdBus:
                    return new StmFirmwareDownloader(this);
            }
            return null;
        });

        private void OnStationCreated(object sender, EventArgs e) => CreateFirmwareDownloaderAsync();

        #region Firmware Work (Fault reset)

        /// <summary>
        /// Makes at most three passes. In each pass it reads the device state, and either resets a
        /// fault and retries with continue, or sets i to 3 to leave the loop after the current
        /// pass. The returned message lists only the pending errors acknowledged through the all
        /// path.
        /// </summary>
        private string AcknowledgeFaultsCore(bool all) {
            string message = null;

            for (int i = 0; i < 3; i++) {
                switch (ReadDeviceState()) {
                    case DeviceState.FaultReactionActive:
                        var errorActive = ReadDeviceError();
                        // In FaultReactionActive a reset is sent only when all is true and the
                        // error lies in the range that must be acknowledged while active. Any
                        // other case stops the loop and leaves the device in that state.
                        if (all && ErrorNeedsToBeAcknowledgedWhileActive(errorActive) ) {
                            lock (Station.FirmwareDownloadLock) {
                                ResetFault();
                                // Each reset runs under the station's firmware download lock so it
                                // cannot interleave with a download. The 400 ms pause gives the
                                // device time to change state before the next pass reads it.
                                Thread.Sleep(400);
                            }
                            continue;
                        }

                        i = 3;
                        break;

                    case DeviceState.FaultPending:
                        var errorPending = ReadDeviceError();
                        switch (errorPending) {
                            // These four pending errors are always reset, whatever all says. A
                            // CommandRejectedException is ignored, as when the bridge power is
                            // off, and the loop retries until the three passes are used up.
                            case DeviceErrorIdentification.I2tLimitMotorOrDrive:
                            case DeviceErrorIdentification.LifeControlTimeoutInOperational:
                            case DeviceErrorIdentification.LifeControlTimeout:
                            case DeviceErrorIdentification.MonitorIsNotRunning:
                                try {
                                    // If a bridge power is not switched on, an exception will occur.
                                    lock (Station.FirmwareDownloadLock) {
                                        ResetFault();
                                        Thread.Sleep(400);
                                    }
                                } catch (CommandRejectedException) {
                                }
                                continue;
                            default:
                                // Other pending errors are reset only when all is true, with a
                                // short 10 ms pause, and each one is added to the message, for
                                // example "Acknowledged A. Acknowledged B. ". Without all the loop
                                // ends and the fault stays.
                                if (all) {
                                    lock (Station.FirmwareDownloadLock) {
                                        ResetFault();
                                        Thread.Sleep(10);
                                    }
                                    message += "Acknowledged " + errorPending.ToString() + ". ";
                                    continue;
                                } else {
                                    i = 3;
                                    break;
                                }
                        }
                        // Reached only after the inner default branch has set i to 3, so the outer
                        // loop ends.
                        break;

                    default:
                        i = 3;
                        break;
                }
            }

            // Null when nothing was acknowledged through the all path, including when only the
            // four always-reset errors or active faults were reset.
            return message;
        }

        /// <summary>
        /// Depends on the enum's declaration order: every error value from the first named member
        /// through the second, both included, counts as one that must be acknowledged while active.
        /// </summary>
        internal static bool ErrorNeedsToBeAcknowledgedWhileActive(DeviceErrorIdentification error)
            => error >= DeviceErrorIdentification.InconsistentCoilDataAccess
            && error <= DeviceErrorIdentification.UnexpectedSingularityInClosedLoopInitialization;

        private static readonly TimeSpan PllNotLockedTimeout = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Waits only for PllNotLocked. It polls the state every 10 ms for up to 5 seconds while
        /// the device stays in FaultReactionActive, then returns true if it has left that state. A
        /// timeout, or any other error, gives false; SetReadyToSwitchOn uses a true result to go on
        /// to fault-pending handling.
        /// </summary>
        internal static bool PollForTemporaryErrors(ITamDevice device) {
            if (device.ReadDeviceError() == DeviceErrorIdentification.PllNotLocked) {
                Log.Inform("{0}: Wait up to {1} seconds for PLL to settle.", device.ShortDescriptionOrName, PllNotLockedTimeout.TotalSeconds);
                var start = DateTime.Now;
                while (device.ReadDeviceState() == DeviceState.FaultReactionActive && DateTime.Now - start < PllNotLockedTimeout) {
                    Thread.Sleep(10);
                }
                return device.ReadDeviceState() != DeviceState.FaultReactionActive;
            }
            return false;
        }

        /// <summary>
        /// Acknowledges drive-down faults.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The fault reset can be done if the device is in the FaultReactionActive or in the FaultPending state.
        /// However, the device can't react on a fault reset if it is in the FaultReactionActive state.
        /// Therefore this method wait till the device leaves the FaultReactionActive state.
        /// When it is in this state on entry of this method <paramref name="all"/> has to be set to <see langword="true"/>.
        /// </para>
        /// <para>
        /// In case of drive up errors (e.g. DeviceErrorIdentification.LifeControlTimeoutInOperational and
        /// DeviceErrorIdentification.MonitorIsNotRunning) a bridge power restart is needed.
        /// </para>
        /// </remarks>
        /// <param name="all">The all</param>
        /// <returns>a message.</returns>
        internal string AcknowledgeFaults(bool all = false) {
            // Holds an access scope of the flash erase lock for the whole acknowledgement; the
            // synchronous and asynchronous variants share the same core.
            using (FlashEraseLock.CreateAccessScope()) {
                return AcknowledgeFaultsCore(all);
            }
        }

        internal async Task<string> AcknowledgeFaultsAsync(bool all = false) {
            // Only the lock is awaited; the core then runs its blocking sleeps on whatever thread
            // resumes after the await.
            using (await FlashEraseLock.CreateAccessScopeAsync().ConfigureAwait(false)) {
                return AcknowledgeFaultsCore(all);
            }
        }

        #endregion

        #region Device library

        /// <summary>
        /// Handles both signed and unsigned 32-bit timestamp registers. A signed value keeps its
        /// bit pattern when cast, so -1 becomes 0xFFFFFFFF, and any other register type or a null
        /// register gives a default timestamp.
        /// </summary>
        private static Timestamp GetCurrentTime(ITamReadonlyRegister timestampRegister) {
            // To only have the timestamp for drives, where the timestamp is a uint32 (like on TAMs)
            // It is not possible to use SwitchBridgePowerAndPollTime()
            if (timestampRegister is ITamReadonlyRegister<uint> timestampUIntRegister) {
                return new Timestamp((TamValue32)timestampUIntRegister.Read());
            } else if (timestampRegister is ITamReadonlyRegister<int> timestampIntRegister) {
                return new Timestamp((TamValue32)(uint)timestampIntRegister.Read());
            } else {
                return default;
            }
        }

        internal Timestamp GetCurrentTime() => GetCurrentTime(Reg.Timestamp);

        /// <summary>
        /// Returns the global time and the matching timestamp from one combined read when both
        /// registers exist; otherwise see the nested helper.
        /// </summary>
        internal DateTime GetGlobalTime(out Timestamp timestamp) => _etherCatTime.GetGlobalTime(out timestamp);
        #endregion

        #region TAMA methods

        /// <summary>
        /// Gets or sets the Path Planner module.
        /// </summary>
        [Browsable(false)]
        public TamModule Module {
            // Read without locking; only the setter takes the private lock.
            get => _module;
            set {
                // The swap runs under the same private lock as ControlInternal, so a module change
                // and a drive control command never overlap.
                lock (_privateLock) {
                    if (_module != value) {
                        IsModuleChanging = true;
                        var existingModule = _module;
                        if (existingModule != null) {
                            // All operations are locked.
                            existingModule.Lock(true);
                            // If all locking operations are succeeded, there should be no active operations.
                            Log.WarnIf(existingModule.CountDescending(ActivityState.Locked, false) > 0, "{0}: Module is still active before disposal.", existingModule.Address);
                            _module = null;

                            var index = IndexOfChild(existingModule);
                            if (index >= 0) {
                                RemoveChildAt(index);
                            }

                            existingModule.Dispose();
                        }
                        _module = value;
                        if (_module != null) {
                            AddChild(_module);
                        }
                        // IsModuleChanging is true only during the swap, so observers can tell the
                        // module is being replaced; assigning the current module again does
                        // nothing.
                        IsModuleChanging = false;
                    }
                }
            }
        }
        /// <summary>
        /// Held as an access scope by fault acknowledgement and disposed first during disposal.
        /// </summary>
        internal BlockLock FlashEraseLock { get; } = new BlockLock();

        [Browsable(false)]
        public bool IsModuleChanging { get; private set; }

        #endregion

        #region Implementation

        private readonly object _privateLock = new();

        #region IFlashArea Members
        /// <summary>
        /// The flash area has no name of its own; Ping, Position, MajorRevision and ProductInfo all
        /// come from the station.
        /// </summary>
        string IFlashArea.FlashName => null;

        bool IFlashArea.Ping() => Station.Ping();

        ProductInfo ITamFlashArea.ProductInfo => Station.ProductInfo;

        string IFlashArea.Position => ((IFlashArea)Station).Position;

        ushort IFlashArea.MajorRevision => ((IFlashArea)Station).MajorRevision;

        #endregion

        #region IModuleComponentParent Members

        ITamDevice IModuleComponentParent.Device => this;

        #endregion

        [Browsable(false)]
        public override TamNodeImage PredefinedImage => TamNodeImage.TamDevice;

        /// <summary>
        /// The cached periods, fixed in the constructor; the period getters read registers only
        /// while these are still default.
        /// </summary>
        readonly TimeSpan _basePeriod;
        readonly TimeSpan _fastTaskPeriod;
        private TamModule _module;
        private FirmwareInfo _firmwareInfo;
        /// <summary>
        /// Lazily built schedule wrappers, created on the first read of Schedules.
        /// </summary>
        private TamSchedule[] _schedules;
        /// <summary>
        /// Makes disposal run once and is checked by the control and startup methods, which throw
        /// ObjectDisposedException once it is set.
        /// </summary>
        private bool _disposed;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                DisposeCore();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The flag makes this run once. The flash lock, module and downloader are released first,
        /// then the derived hook runs, then the TAMA manager. Outstanding requests are aborted
        /// before the state observer is disposed, because the abort goes through that observer.
        /// </summary>
        private void DisposeCore() {
            if (!_disposed) {
                _disposed = true;

                DisposeNonCf();

                OnDisposeAfterModule();
                TamaManager.Dispose();
                AbortAllTamRequests();
                StateObserver.Dispose();
            }
        }

        /// <summary>
        /// Hook for derived classes, run after the module and downloader are disposed but while the
        /// TAMA manager and state observer still exist.
        /// </summary>
        protected virtual void OnDisposeAfterModule() {
        }

        #region Register accessors

        internal TamRegister Reg { get; }

        #endregion

        #region StateObserver

        internal DeviceStateObserver StateObserver { get; private set; }

        #endregion

        internal bool HasEsiRegister => Register is Registers.Esi.IEsiProvider;

        /// <summary>
        /// Disposing the downloader reads the creation task's Result, so this can block until the
        /// background creation ends.
        /// </summary>
        private void DisposeNonCf() {
            FlashEraseLock.Dispose();
            _module?.Dispose();
            FirmwareDownloader?.Dispose();
        }

        // Method sets the device state to "Ready To Switch On".
        // Works at least from Devices-States: StartUp, NotReadyToSwitchOn, Operational, FaultReactionActive, FaultPending, 
        private void SetReadyToSwitchOn(bool acceptNotReady) {
            // A fresh object serves as the observer key, so each add is matched by the remove for
            // this call only.
            var identification = new object();
            // Every wait in this method is bounded by the link's maximum round trip.
            var time = Station.Link.MaxRoundtrip;
            // Wait for the device to become ready
            var state = ReadDeviceState();
            // A small state machine built from goto case, which ends either in ReadyToSwitchOn or
            // in a TamException. StartUp polls; NotReadyToSwitchOn is accepted or polled;
            // Operational switches the bridge power off; FaultReactionActive waits for the PLL and
            // goes to FaultPending; FaultPending resets and goes to NotReadyToSwitchOn. For
            // example, FaultPending resets to NotReadyToSwitchOn and, with acceptNotReady false,
            // then polls until ReadyToSwitchOn.
            switch (state) {
                case DeviceState.StartUp: {
                        var watch = Stopwatch.StartNew();
                        // Polls every 10 ms until the device reports ReadyToSwitchOn or the
                        // round-trip time has passed; any other final state throws.
                        while ((state = ReadDeviceState()) != DeviceState.ReadyToSwitchOn
                            && watch.Elapsed < time) {
                            Thread.Sleep(10);
                        }
                        if (state == DeviceState.ReadyToSwitchOn) {
                            goto case DeviceState.ReadyToSwitchOn;
                        }
                        throw new TamException("Device is not ready to switch on, its state is " + state + ".");
                    }
                case DeviceState.NotReadyToSwitchOn:
                    // acceptNotReady is true only when called from
                    // PrepareForChangingMotorBaseConfiguration, where NotReadyToSwitchOn is
                    // already good enough.
                    if (acceptNotReady) {
                        goto case DeviceState.ReadyToSwitchOn;
                    }
                    goto case DeviceState.StartUp;
                case DeviceState.Operational:
                    // An observer is held while the bridge-off request is waited on, so its state
                    // transitions are tracked; it is removed even when the wait throws.
                    AddStateObserver(identification);
                    try {
                        ControlInternal(DriveControlCommands.SwitchBridgePower, DriveStopCommand.None, MotorBaseConfiguration.Unknown, BridgePowerSwitch.Off).WaitForSuccess(time);
                    } finally {
                        RemoveStateObserver(identification);
                    }
                    state = ReadDeviceState();
                    if (state == DeviceState.ReadyToSwitchOn) {
                        goto case DeviceState.ReadyToSwitchOn;
                    }
                    throw new TamException("Failed to switch off the bridge power, device in state " + state);
                case DeviceState.FaultReactionActive: {
                        // Only a PLL error that clears within its wait lets this state move on to
                        // a fault reset; every other case throws.
                        if (PollForTemporaryErrors(this)) {
                            goto case DeviceState.FaultPending;
                        }

                        throw new TamException("Can't change motor base configuration while device is in state " + state);
                    }
                case DeviceState.FaultPending: {
                        AddStateObserver(identification);
                        try {
                            ResetFault().WaitForSuccess(time);
                        } finally {
                            RemoveStateObserver(identification);
                        }
                        state = ReadDeviceState();
                        // A device still in either fault state after the reset counts as a
                        // failure; any other state is handled like NotReadyToSwitchOn.
                        if (state != DeviceState.FaultPending && state != DeviceState.FaultReactionActive) {
                            goto case DeviceState.NotReadyToSwitchOn;
                        }
                        throw new TamException("Failed to reset device fault, device in state " + state);
                    }
                case DeviceState.ReadyToSwitchOn:
                    // Nothing to do
                    break;
                default:
                    throw new TamException("Unknown device state: " + state);
            }
        }

        /// <summary>
        /// Notifies the device about to switch the motor base configuration.
        /// </summary>
        /// <remarks>Derived classes may prepare themselves. If true is returned, OnMotorBaseConfigurationChanged must follow.</remarks>
        protected virtual bool OnBeforeMotorBaseConfigurationChangeNodes() => false;

        /// <summary>
        /// Notifies the device that a motor base configuration is being switched.
        /// </summary>
        /// <remarks>Derived classes may dispose any device resources.</remarks>
        protected virtual void OnBeforeMotorBaseConfigurationDisposeNodes() {
        }

        /// <summary>
        /// Notifies the device that a motor base configuration is being switched.
        /// </summary>
        /// <param name="motorBaseConfiguration">The new configuration</param>
        protected virtual void OnAfterMotorBaseConfigurationCreateNodes(MotorBaseConfiguration motorBaseConfiguration) {
        }

        /// <summary>
        /// Notifies the device that a motor base configuration was switched.
        /// </summary>
        /// <param name="childrenRemoved">Last result of OnMotorBaseConfigurationChanging</param>
        protected virtual void OnAfterMotorBaseConfigurationChangeNodes(bool childrenRemoved) {
        }

        /// <summary>
        /// Sends one drive control command and returns a request that tracks its completion. For a
        /// motor base configuration change it runs the before hooks, sends the command and checks
        /// the response, then always runs the create hook and the change hook in finally blocks,
        /// even when the command fails.
        /// </summary>
        internal TamRequest ControlInternal(DriveControlCommands commands, DriveStopCommand driveStopCommand, MotorBaseConfiguration motorBaseConfiguration, BridgePowerSwitch powerSwitch) {
            if (_disposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            TamRequest result;
            // True only when the SetMotorBaseConfiguration bit is among the requested commands.
            var isSettingMotorBaseConfiguration = (commands & DriveControlCommands.SetMotorBaseConfiguration) == DriveControlCommands.SetMotorBaseConfiguration;
            var notifySettingMotorBaseConfiguration = false;
            // Unknown is rejected before any lock is taken or hook is run.
            if (isSettingMotorBaseConfiguration && motorBaseConfiguration == MotorBaseConfiguration.Unknown) {
                ArgumentExceptionHelper.ThrowOutOfRange(nameof(motorBaseConfiguration), motorBaseConfiguration, "Setting the motor base configuration to unknown is not permitted.");
            }
            lock (_privateLock) {
                try {
                    if (isSettingMotorBaseConfiguration) {
                        // After the motorBaseConfigurationChanging event was sent, 
                        // DriveTypeChangedEvent MUST be sent also in failure-cases.
                        // Therefore no special handling is necessary on faults.
                        try {
                            // The hook's result is kept and handed to the change hook in the outer
                            // finally, so a preparation that happened is always followed by that
                            // notification.
                            notifySettingMotorBaseConfiguration = OnBeforeMotorBaseConfigurationChangeNodes();
                        } catch (TamException ex) {
                            throw new CommandRejectedException("Failed to change motor base configuration.", ex);
                        }
                    }

                    // Holds the observer's lock from the dispose hook through sending, waiting and
                    // building the request.
                    lock (StateObserver.ObserverLock) {
                        if (isSettingMotorBaseConfiguration) {
                            OnBeforeMotorBaseConfigurationDisposeNodes();
                        }

                        var station = Station.TriaLinkStation;
                        IDriveControlSession session;
                        try {
                            // Link errors while sending become TimeoutException.
                            session = station.Link.ControlDrive(null, null, station, true, commands,
                                driveStopCommand, motorBaseConfiguration, powerSwitch);
                        } catch (TriaLinkException ex) {
                            throw new TimeoutException("Failed to send the drive control command.", ex);
                        }

                        try {
                            var success = session.WaitResponse();
                            // The session is deactivated right after the wait, whether it
                            // succeeded or not.
                            session.Deactivate();

                            if (!success) {
                                // After a failed wait the actual configuration is read back, or
                                // Unknown if that read times out, so the create hook in finally
                                // builds nodes for what the device really has.
                                if (isSettingMotorBaseConfiguration) {
                                    try {
                                        motorBaseConfiguration = ReadMotorBaseConfiguration();
                                    } catch (TimeoutException) {
                                        motorBaseConfiguration = MotorBaseConfiguration.Unknown;
                                    }
                                }
                                throw new TimeoutException(string.Format(CultureInfo.InvariantCulture, "Failed to send the drive control command {0}.", commands), session, station);
                            }

                            
                            // Check commands in Response
                            var responseDriveControlCommand = session.DriveControlResponse.DriveControlCommands;
                            if (responseDriveControlCommand != commands) {
                                // The inverted response bits ANDed with the requested bits give
                                // the commands that were asked for but not confirmed. For example,
                                // if ResetFault and SwitchBridgePower were sent and only
                                // ResetFault came back, the refused set is SwitchBridgePower.
                                var commandsNotExecuted = (DriveControlCommands)(~(int)responseDriveControlCommand);

                                var additionalMessage = string.Format(CultureInfo.InvariantCulture, "The device refused to execute the commands {0}.", commandsNotExecuted & commands);
                                
                                // A refused drive stop, bridge power switch or configuration
                                // change is added to the message only when the echoed value
                                // differs from the requested one.
                                if ((commands & commandsNotExecuted & DriveControlCommands.DriveStop) == DriveControlCommands.DriveStop) {
                                    if (session.DriveControlResponse.DriveStopCommand != driveStopCommand) {
                                        additionalMessage += string.Format(CultureInfo.InvariantCulture, "{0}Failed to emergency {1}.", Environment.NewLine, driveStopCommand);
                                    }
                                }
                                if (isSettingMotorBaseConfiguration && (commandsNotExecuted & DriveControlCommands.SetMotorBaseConfiguration) == DriveControlCommands.SetMotorBaseConfiguration) {
                                    var reportedConfiguration = session.DriveControlResponse.MotorBaseConfigurationCommand;
                                    if (reportedConfiguration != motorBaseConfiguration) {
                                        additionalMessage += string.Format(CultureInfo.InvariantCulture, "{0}Failed to set motor base configuration {1}.", Environment.NewLine, motorBaseConfiguration);
                                        // The reported configuration replaces the requested one,
                                        // so the create hook in finally uses the device's value.
                                        motorBaseConfiguration = reportedConfiguration;
                                    }
                                }
                                if ((commands & commandsNotExecuted & DriveControlCommands.SwitchBridgePower) == DriveControlCommands.SwitchBridgePower) {
                                    if (session.DriveControlResponse.BridgePowerSwitch != powerSwitch) {
                                        additionalMessage += string.Format(CultureInfo.InvariantCulture, "{0}Failed to switch the bridge power {1}.", Environment.NewLine, powerSwitch);
                                    }
                                }
                                Debug.Fail("Add new command bits above.");
                                throw new CommandRejectedException(additionalMessage);
                            }

                            // The request is tied to the state observer, the link, this device and
                            // the session; the caller waits on it, as in WaitForSuccess.
                            result = TamRequest.Create(StateObserver, Station.Link, this, session);
                            return result;
                        } finally {
                            // After a restart command this waits 100 ms and then pings until the
                            // station answers, with no upper limit. It runs in finally, so it
                            // waits even when the command was refused.
                            if ((commands & DriveControlCommands.Restart) == DriveControlCommands.Restart) {
                                Thread.Sleep(100);
                                // Wait till station is reachable
                                // Do no not wait till StateObserver receives the "StartUp" event as this is sometimes not reported.
                                do {
                                } while (!Station.Ping());
                            }
                            // The create hook runs while the observer lock is still held; the
                            // change hook runs in the outer finally after that lock is released.
                            if (isSettingMotorBaseConfiguration) {
                                OnAfterMotorBaseConfigurationCreateNodes(motorBaseConfiguration);
                            }
                        }
                    }
                } finally {
                    if (isSettingMotorBaseConfiguration) {
                        OnAfterMotorBaseConfigurationChangeNodes(notifySettingMotorBaseConfiguration);
                    }
                }
            }
        }

        #region IDeviceStateObserver Members

        /// <summary>
        /// Notifies clients about incorrect observer configurations.
        /// </summary>
        public event EventHandler<StateTransition> AnyTransition {
            // Uses the Any transition mask, while Transition below uses the Device mask.
            add => StateObserver.AddHandler(value, TransitionMasks.Any);
            remove => StateObserver.RemoveHandler(value, TransitionMasks.Any);
        }

        #endregion

        /// <summary>
        /// Gets a reference to the station this device is connected to.
        /// </summary>
        [Browsable(false)]
        public TamStation Station => ParentNode;

        [Browsable(false)]
        public TamaNode TamaManager { get; private set; }

        /// <summary>
        /// Built once from the children of the first schedule root, one wrapper per child, and each
        /// child must be a RegisterComposite. With no roots, or a first root that is not composite,
        /// an empty array is cached.
        /// </summary>
        [Browsable(false)]
        public IList<TamSchedule> Schedules {
            get {
                if (_schedules == null) {
                    var first = Reg.ScheduleRoots;
                    TamSchedule[] schedules;
                    if (first.Count > 0 && first[0] is RegisterComposite firstRoot) {
                        var length = firstRoot.Count;
                        schedules = new TamSchedule[length];
                        for (var i = 0; i < length; i++) {
                            schedules[i] = new TamSchedule((RegisterComposite)firstRoot[i]);
                        }
                    } else {
                        schedules = Array.Empty<TamSchedule>();
                    }
                    _schedules = schedules;
                }
                return _schedules;
            }
        }

        /// <summary>
        /// The identification of the register layout.
        /// </summary>
        /// <remarks>This ID identifies the possible Tama programs.</remarks>
        [Category("Behavior")]
        [Description("The identification of a particular register layout. Register handling is located in the DSP. Registers are accessible both from client applications and from embedded Tama programs.")]
        [DisplayName("Register Layout ID")]
        public uint RegisterLayoutId {
            // Link errors while reading the ID become TimeoutException; the value is read from the
            // station on every call.
            get {
                try {
                    return Station.TriaLinkStation.RegisterLayoutId;
                } catch (TriaLinkException ex) {
                    throw new TimeoutException("The register layout ID could not be read out.", ex);
                }
            }
        }

        /// <summary>
        /// The identification of the Tama virtual machine.
        /// </summary>
        /// <remarks>
        /// This ID identifies the version of the Tama virtual machine running on the device. 
        /// Tama code can only be executed when compiled for the correct register layout id 
        /// and Tama virtual machine id.
        /// </remarks>
        [Category("Behavior")]
        [Description("The revision identification of the Tama virtual machine. Tama code can only be executed when compiled for the correct register layout id and Tama virtual machine id.")]
        [DisplayName("Tama Virtual Machine ID")]
        public uint TamaVirtualMachineId {
            get {
                try {
                    return Station.TriaLinkStation.TamaVirtualMachineId;
                } catch (TriaLinkException ex) {
                    throw new TimeoutException("The Tama virtual machine ID could not be read out.", ex);
                }
            }
        }

        /// <summary>
        /// Gets the number of observers that are currently attached to this device. 
        /// </summary>
        [Browsable(false)]
        public int StateObserverCount => StateObserver.ObserverCount;

        /// <summary>
        /// Gets or determines the reference timing of all Tama programs running on this device.
        /// </summary>
        [Category("Behavior")]
        [Description("The base period isochronous packets are delivered.")]
        [DisplayName("Period of communication task")]
        [TypeConverter("Melbenex.ComponentModel.TimeConverter, Tam.UI")]
        [Magnitude("μs")]
        public TimeSpan IsochronousBasePeriod {
            // After construction this returns the cached field. Before that the register is read
            // in seconds: a missing register, or a value below 1e-7 s, falls back to the link tick
            // period. For example, 0.0002 s rounds to 2000 ticks, which is 200 µs.
            get {
                var period = _basePeriod;
                if (period != default) {
                    return _basePeriod;
                } else {
                    var isochronousBasePeriodRegister = Reg.IsochronousBasePeriod;
                    float periodSeconds;
                    if (isochronousBasePeriodRegister != null) {
                        periodSeconds = isochronousBasePeriodRegister.Read();
                        if (periodSeconds < 1E-7f) {
                            // Legacy: Service pack for TL 5.0.x and TL 5.1.x irregular path planner cycle time.
                            Log.Warn("Station {0} reported irregular path planner cycle time. Fall back to Tria-Link tick time.", this.Station.StationAddress);
                            periodSeconds = -1f;
                        }
                    } else {
                        periodSeconds = -1f;
                    }
                    if (periodSeconds == -1f) {
                        periodSeconds = (float)Station.Link.TickPeriod.TotalSeconds;
                    }
                    return new TimeSpan((long)Math.Round(periodSeconds * TimeSpan.TicksPerSecond));
                }
            }
        }

        /// <summary>
        /// Gets the rate during which the fast task is running.
        /// </summary>
        [Category("Behavior")]
        [Description("The duration of one cycle of the fast task of a device.")]
        [DisplayName("Period of fast task")]
        [TypeConverter("Melbenex.ComponentModel.TimeConverter, Tam.UI")]
        [Magnitude("μs")]
        public TimeSpan FastTaskPeriod {
            // Same caching as the base period. A missing register, a zero value, or a value that
            // rounds to zero ticks falls back to the isochronous base period; for example, 0.00005
            // s gives 500 ticks, which is 50 µs.
            get {
                var period = _fastTaskPeriod;
                if (period != default) {
                    return _fastTaskPeriod;
                } else {
                    var fastTaskPeriodRegister = Reg.FastTaskPeriod;
                    float periodSeconds;
                    if (fastTaskPeriodRegister != null) {
                        periodSeconds = fastTaskPeriodRegister.Read();
                        if (periodSeconds == 0) {
                            periodSeconds = -1f;
                        }
                    } else {
                        periodSeconds = -1f;
                    }
                    if (periodSeconds == -1f) {
                        return IsochronousBasePeriod;
                    } else {
                        period = new TimeSpan((long)Math.Round(periodSeconds * TimeSpan.TicksPerSecond));
                        if (period == default) {
                            period = IsochronousBasePeriod;
                        }
                        return period;
                    }
                }
            }
        }

        public int AddStateObserver(object clientIdentification) => StateObserver.AddObserver(clientIdentification);

        public int RemoveStateObserver(object clientIdentification) => StateObserver.RemoveObserver(clientIdentification);

        /// <summary>
        /// Devices without a motor base configuration register report Unknown instead of failing.
        /// </summary>
        public MotorBaseConfiguration ReadMotorBaseConfiguration() {
            var configurationRegister = Reg.MotorBaseConfiguration;
            if (configurationRegister != null) {
                return configurationRegister.Read();
            }

            return MotorBaseConfiguration.Unknown;
        }

        public DeviceState ReadDeviceState() => Reg.DeviceState.Read();

        /// <summary>
        /// The error register is read untyped and cast, so the register's value type is not fixed
        /// here.
        /// </summary>
        public DeviceErrorIdentification ReadDeviceError() => (DeviceErrorIdentification)Reg.DeviceError.ReadAsObject();

        /// <summary>
        /// Acknowledges a drive-down fault.
        /// </summary>
        /// <remarks>
        /// <para>This command is successful only with certain states:</para>
        /// <list type="bullet">
        /// <item>FaultPending - Reset fault completes the fault reaction and transitions the device into NotReadyToSwitchOn.</item>
        /// <item>FaultReactionActive - Reset fault removes the fault condition. If necessary, the device memory is deleted which causes a transition into StartUp.</item>
        /// </list>
        /// </remarks>
        public TamRequest ResetFault() => ControlInternal(DriveControlCommands.ResetFault, DriveStopCommand.None, MotorBaseConfiguration.Unknown, BridgePowerSwitch.Off);

        public TamRequest SetMotorBaseConfiguration(MotorBaseConfiguration motorBaseConfiguration)
            => ControlInternal(DriveControlCommands.SetMotorBaseConfiguration, DriveStopCommand.None, motorBaseConfiguration, BridgePowerSwitch.Off);

        public TamRequest SwitchOn() => ControlInternal(DriveControlCommands.SwitchBridgePower, DriveStopCommand.None, MotorBaseConfiguration.Unknown, BridgePowerSwitch.On);

        public TamRequest SwitchOff() => ControlInternal(DriveControlCommands.SwitchBridgePower, DriveStopCommand.None, MotorBaseConfiguration.Unknown, BridgePowerSwitch.Off);

        /// <summary>
        /// The DriveStop bit is cleared and the stop command is None, so this public entry point
        /// can never request a drive stop.
        /// </summary>
        public TamRequest Control(DriveControlCommands commands, MotorBaseConfiguration motorBaseConfiguration, BridgePowerSwitch powerSwitch)
            => ControlInternal(commands & ~DriveControlCommands.DriveStop, DriveStopCommand.None, motorBaseConfiguration, powerSwitch);

        /// <summary>
        /// Changes the device state to Ready-To-Switch-On.
        /// </summary>
        /// <remarks>
        /// <para>In ready to switch on nodes are deleted.</para>
        /// <para>This method is not allowed in the following device states:</para>
        /// <list type="bullet">
        /// <item>FaultPending</item>
        /// <item>FaultReactionActive</item>
        /// </list>
        /// </remarks>
        /// <exception cref="TamException">This method failed to switch the device to ready-to-switch-on.</exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void PrepareForChangingMotorBaseConfiguration() => SetReadyToSwitchOn(true);

        /// <summary>
        /// Changes the device state to Ready-To-Switch-On.
        /// </summary>
        /// <remarks>
        /// <para>In ready to switch on nodes are deleted.</para>
        /// <para>This method is not allowed in the following device states:</para>
        /// <list type="bullet">
        /// <item>FaultPending</item>
        /// <item>FaultReactionActive</item>
        /// </list>
        /// </remarks>
        /// <exception cref="TamException">This method failed to switch the device to ready-to-switch-on.</exception>
        public void SetReadyToSwitchOn() => SetReadyToSwitchOn(false);

        /// <summary>
        /// Does nothing when the device is already Operational. Otherwise it brings the device to
        /// ReadyToSwitchOn and switches the bridge power on, with one observer held across both
        /// steps and removed even on failure.
        /// </summary>
        public void SetOperational() {
            var state = ReadDeviceState();
            if (state != DeviceState.Operational) {
                var id = new object();
                try {
                    AddStateObserver(id);
                    SetReadyToSwitchOn();
                    var time = Station.Link.MaxRoundtrip;
                    SwitchOn().WaitForSuccess(time);
                } finally {
                    RemoveStateObserver(id);
                }
            }
        }

        /// <summary>
        /// Marks the caller's own settings object as stand-alone active before sending it, so the
        /// passed instance is changed. The wait uses the configured flash sector erase timeout
        /// rather than the default.
        /// </summary>
        public void ActivateStandAloneStartup(StartupSettings startupSettings) {
            if (_disposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            if (startupSettings == null) {
                throw new ArgumentNullException(nameof(startupSettings));
            }

            startupSettings.StandAloneActive = true;

            // This method turns of the bridge power.

            IStartupControlSession session;
            var station = Station.TriaLinkStation;
            try {
                session = station.Link.ActivateStartupSettings(null, null, station, startupSettings);
            } catch (TriaLinkException ex) {
                throw new TimeoutException("Could not activate the stand-alone mode.", ex);
            }
            var success = session.WaitResponse(Settings.Instance.FlashSectorEraseTimeout);
            session.Deactivate();

            if (!success) {
                throw new TimeoutException("Could not activate the stand-alone mode.", session, station);
            }

            // The response does not contain a diffente state than success which is not very helpful
            // especially if the device refuses because the application is running.
            var response = session.StartupControlResponse;
            var config = response.StartupSettings;
            // The response reports success without a reason, so a refusal is found by comparing
            // every echoed field with the requested one.
            if (!response.IsStartupActive
                || config.StartAsynchronousTamaVM != startupSettings.StartAsynchronousTamaVM
                || config.StartIsochronousTamaVM != startupSettings.StartIsochronousTamaVM
                || config.UseStaticAddresses != startupSettings.UseStaticAddresses
                || config.UseLocalClock != startupSettings.UseLocalClock
                || config.StationAddress != startupSettings.StationAddress
                || config.Group1Address != startupSettings.Group1Address
                || config.Group2Address != startupSettings.Group2Address
                || config.Group3Address != startupSettings.Group3Address) {
                throw new CommandRejectedException("The device refused to activate the stand-alone mode.");
            }
        }

        /// <summary>
        /// Success needs both a response in time and the device confirming that its startup range
        /// was deleted.
        /// </summary>
        public void DeactivateStandAloneStartup() {
            if (_disposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            IStartupControlSession session;
            // This method turns of the bridge power as it effects stand alone.
            // The TAMA VM is stopped and the bridge power switched off by the firmware.
            var station = Station.TriaLinkStation;
            try {
                session = station.Link.DeactivateStartupSettings(null, null, station);
            } catch (TriaLinkException ex) {
                throw new TimeoutException("Could not to deactivate the stand-alone mode.", ex);
            }
            var success = session.WaitResponse(Settings.Instance.FlashSectorEraseTimeout);
            session.Deactivate();

            if (!success) {
                throw new TimeoutException("Could not deactivate the stand-alone mode.", session, station);
            }

            if (!session.StartupControlResponse.IsStartupRangeDeleted) {
                throw new CommandRejectedException("Failed to deactivate the stand-alone mode.");
            }
        }

        /// <summary>
        /// Reads the settings twice, first with the local flag set and then without it. It returns
        /// the first result carrying the MD5 checksum taken from the second, and either read
        /// failing raises TimeoutException.
        /// </summary>
        public ResponseStartupSettings ReadStartupSettings() {
            if (_disposed) {
                throw new ObjectDisposedException(GetType().Name);
            }
 
            IStartupControlSession session;
            var local = true;
            var station = Station.TriaLinkStation;
            try {
                session = station.Link.ReadStartupSettings(null, null, station, local);
            } catch (TriaLinkException ex) {
                throw new TimeoutException("Could not read the startup settings.", ex);
            }
            var success = session.WaitResponse();
            session.Deactivate();

            if (!success) {
                throw new TimeoutException("Could not read startup settings.", session, station);
            }

            var response = session.StartupControlResponse;
            var startupSettings = response.StartupSettings;

            try {
                // The second read goes through the link's protocol object instead of the link.
                session = Station.Link.Protocol.ReadStartupSettings(null, null, Station.TriaLinkStation, !local);
            } catch (TriaLinkException ex) {
                throw new TimeoutException("Could not read the startup settings.", ex);
            }
            success = session.WaitResponse();
            session.Deactivate();

            if (!success) {
                throw new TimeoutException("Could not read startup settings.", session, station);
            }
            startupSettings.SetMd5Checksum(session.StartupControlResponse.StartupSettings.GetMD5Checksum());

            return startupSettings;
        }

        /// <summary>
        /// Asks the device to load its persistent parameters; a response without the loaded flag
        /// means no current persistent parameters existed.
        /// </summary>
        public void ReloadParameters() {
            if (_disposed) {
                throw new ObjectDisposedException(GetType().Name);
            }

            IStartupControlSession session;
            var station = Station.TriaLinkStation;
            try {
                session = station.Link.LoadStartupParameters(null, null, station);
            } catch (TriaLinkException ex) {
                throw new TimeoutException("Could not reload the persistent parameters.", ex);
            }
            var success = session.WaitResponse();
            session.Deactivate();

            if (!success) {
                throw new TimeoutException("Could not reload the persistent parameters.", session, station);
            }

            if (!session.StartupControlResponse.IsStartupRangeLoaded) {
                throw new CommandRejectedException("Reloading register parameters presumes current persistent parameters.");
            }
        }

        /// <summary>
        /// Reads the statistics of the local sub-bus, optionally resetting the counters, and
        /// returns counters 0 through 9 as a ten-element array.
        /// </summary>
        public ushort[] GetStatistics(StatisticSelector selector, bool resetCounters) {
            IControlStatisticsSession session;
            var linkStation = Station.TriaLinkStation;
            try {
                session = linkStation.Link.ControlStatistics(linkStation, true, selector, resetCounters, SubBus.Local);
            } catch (TriaLinkException ex) {
                throw new TimeoutException("Could not read statistics counters.", ex);
            }
            var success = session.WaitResponse();
            session.Deactivate();

            if (!success) {
                throw new TimeoutException("Could not read statistics counters.", session, linkStation);
            }

            var result = new ushort[10];
            for (int i = 0; i < 10; i++) {
                result[i] = session.ControlStatisticsResponse.GetStatisticsCount(i);
            }
            return result;
        }

        #region ITamDevice Members

        [Browsable(false)]
        public RegisterComposite Register => Reg.Root;

        /// <summary>
        /// Invoked every time when device reports a state transition.
        /// </summary>
        /// <remarks>
        /// Use the <see cref="IDeviceStateObserver"/> to restrict events to certain occurences.
        /// Using events is the only way to guarantee the detection of the "FaultPending" state.
        /// </remarks>
        public event EventHandler<StateTransition> Transition {
            add => StateObserver.AddHandler(value, TransitionMasks.Device);
            remove => StateObserver.RemoveHandler(value, TransitionMasks.Device);
        }

        #endregion

        #region ITamRequestDestination Members

        [Browsable(false)]
        public TamStation DestinationStation => Station;

        /// <summary>
        /// Aborts only this device's requests; AbortAllTamRequests aborts every request known to
        /// the observer.
        /// </summary>
        public void AbortTamRequests() => StateObserver.AbortTamRequests(this);

        public void AbortAllTamRequests() => StateObserver.AbortAllTamRequests();

        #endregion

        [Browsable(false)]
        public FirmwareDownloader FirmwareDownloader => _firmwareDownloadFactory?.Result;

        [Category("Behavior")]
        [Description("The firmware identification.")]
        [DisplayName("CPU firmware")]
        public FirmwareInfo FirmwareInfo {
            // Computed once and cached. The name, hardware compatibility and release come either
            // from a firmware tag string or from separate registers, and the name is then
            // normalized.
            get {
                if (_firmwareInfo == null) {
                    var station = Station;

                    var productInfo = station.ProductInfo;
                    // Which tag register is read depends on the factory-image flag; a missing flag
                    // register counts as not factory.
                    var isFactoryImage = Reg.GetFactoryImage()?.Read() == true;
                    var cpuFirmwareTag = isFactoryImage
                        ? Reg.GetFactoryFirmwareTag()
                        : Reg.GetAlternativeFirmwareTag();
                    var firmwareCoordinates = (string)cpuFirmwareTag?.Converter.Read();

                    string name;
                    IFirmwareRelease release;
                    byte hardwareCompatibility;
                    
                    if (!string.IsNullOrEmpty(firmwareCoordinates)) {
                        // For example, "TSD451-HC2-1.4.0" splits into name "TSD451", compatibility
                        // 2 from "HC2" without its first two characters, and version "1.4.0". A
                        // missing second segment becomes "HC0", so compatibility 0, and a missing
                        // third becomes version "0".
                        var segments = firmwareCoordinates.Split('-');
                        name = segments[0];
                        // A failed parse leaves hardwareCompatibility at 0, because TryParse sets
                        // its out value to zero.
                        byte.TryParse((segments.ElementAtOrDefault(1) ?? "HC0").Substring(2), out hardwareCompatibility);
                        var parsedVersion = segments.ElementAtOrDefault(2) ?? "0";
                        parsedVersion.TryParseBackwardsCompatible(out var semVersion);
                        release = FirmwareRelease.Create(semVersion, productInfo.Family);
                    } else {
                        name = null;
                        int parsedVersion;
                        var cpuFirmwareRelease = Reg.GetCpuFirmareRelease();
                        // Without a release register the DSP firmware ID from the link is used,
                        // and link errors become TimeoutException.
                        if (cpuFirmwareRelease == null) {
                            try {
                                parsedVersion = (int)station.TriaLinkStation.DspFirmwareId;
                            } catch (TriaLinkException ex) {
                                throw new TimeoutException("The firmware release could not be read out.", ex);
                            }
                            // For TL products whose base period is 2000 ticks (200 µs), bit 24 of
                            // the version is set before the release is created.
                            if (productInfo.Name.StartsWith("TL", StringComparison.Ordinal) && IsochronousBasePeriod == new TimeSpan(2000)) {
                                // Incompatible hardware boards. Show TL-firmware with TL2-boards.
                                parsedVersion |= 1 << 24;
                            }
                        } else {
                            parsedVersion = cpuFirmwareRelease.Read();
                        }
                        release = FirmwareRelease.Create(parsedVersion, productInfo.Family);

                        var id = Reg.GetCpuFirmareId();

                        uint firmwareId;
                        if (id != null) {
                            firmwareId = (uint)id.Read();
                        } else {
                            // Without a firmware ID register the station's hardware ID selects the
                            // firmware name.
                            firmwareId = station.HardwareId;
                        }

                        name = TamStation.GetFirmwareName(firmwareId);

                        // Hardware compatibility comes from the register when present, otherwise 0
                        // off TdBus, otherwise the station's internal hardware revision.
                        var cpuFirmareHardwareCompatibility = Reg.GetCpuFirmareHardwareCompatibility();
                        if (cpuFirmareHardwareCompatibility != null) {
                            hardwareCompatibility = (byte)cpuFirmareHardwareCompatibility.Read();
                        } else if (Station.Link.Realization != DataLinkRealization.TdBus) {
                            hardwareCompatibility = 0;
                        } else {
                            // Raw firmware has a hardware compatibility of 0.
                            hardwareCompatibility = (byte)station.HardwareRevisionInternal;
                        }
                    }

                    // Collapses variant names into one family name; for example "TSD451" becomes
                    // "TSD", while a TSD name ending in 'E' such as "TSDE2" becomes "TSDE".
                    if (name.StartsWith(CpuTsdFirmwareNamePrefix, StringComparison.Ordinal)) {
                        if (name.Last() == 'E') {
                            // TSDE1, TSDE2
                            name = "TSDE";
                        } else {
                            // TSD151, TSD451...
                            name = CpuTsdFirmwareNamePrefix;
                        }
                    } else if (name == "TLOC100") {
                        // The TL_OC100 firmware is used for TAM5-STC100. Otherwise handled like TSD firmware.
                        name = "TLC100";
                    } else if (name == "TS151_1") {
                        name = "TS151";
                    } else if (name == "TS351_1") {
                        name = "TS351";
                    } else if (name == "FpgaTsdLV") {
                        // Raw firmware supports for all current TSD hardware revisions.
                        // Always expect the latest hardware revision.
                        name = CpuTsdFirmwareNamePrefix;
                    }

                    _firmwareInfo = new FirmwareInfo(name, hardwareCompatibility, release);
                }

                return _firmwareInfo;
            }
        }

        internal override string DefaultName => "Device";

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public sealed override object CreateConfiguration(TamSerializer serializer) => new TamDeviceConfiguration(null, this, serializer);

        public override string ShortDescription {
            get {
                // The device address made relative to the link address, unescaped, with its last
                // character removed.
                var relativeUri = Station.Link.Address.MakeRelativeUri(Address).ToString();
                var name = Uri.UnescapeDataString(relativeUri);
                return name.Substring(0, name.Length - 1);
            }
        }

        #endregion
        #region Obsolete

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This constant is no longer exposed.")]
        public const int DEVICE_IN_FAULT_PENDING_AFTER_BOOT_DURATION = 5000;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the SwitchOn and SwitchOff methods.")]
        public TamRequest SwitchBridgePower(BridgePowerSwitch powerSwitch)
            => ControlInternal(DriveControlCommands.SwitchBridgePower, DriveStopCommand.None, MotorBaseConfiguration.Unknown, powerSwitch);

        HardwareIdentification ITamDevice.HardwareIdDetails => Station.HardwareIdDetails;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the FirmwareInfo.HardwareCompatibility properties.")]
        ushort ITamDevice.HardwareRevision => Station.HardwareRevision;

        uint ITamDevice.FirmwareId {
            get {
                try {
                    // Link errors while reading the DSP firmware ID become TimeoutException.
                    return Station.TriaLinkStation.DspFirmwareId;
                } catch (TriaLinkException ex) {
                    throw new TimeoutException("The DSP firmware ID could not be read out.", ex);
                }
            }
        }

        /// <summary>
        /// Reads the global time and timestamp registers in one list read, so both values belong to
        /// the same moment.
        /// </summary>
        private sealed class EtherCatTime {
            private readonly ITamReadonlyRegister<long> _globalTimeReg;
            private readonly ITamReadonlyRegister _timestampReg;
            private readonly ITamReadonlyRegisterList _list;
            private readonly int _globalTimeIndex;
            private readonly int _timestampIndex;

            public EtherCatTime(TamRegister register) {
                _globalTimeReg = register.GlobalTime;
                _timestampReg = register.Timestamp;

                // The combined list exists only when both registers exist; otherwise reads fall
                // back to the timestamp alone.
                if (_globalTimeReg != null && _timestampReg != null) {
                    _list = RegisterComponent.CreateReadonlyRegisterListFrom(_globalTimeReg, _timestampReg);
                    _globalTimeIndex = _list.GetResultIndex(_globalTimeReg);
                    _timestampIndex = _list.GetResultIndex(_timestampReg);
                }
            }

            internal DateTime GetGlobalTime(out Timestamp timestamp) {
                DateTime time;
                if (_list != null) {
                    // One read returns both raw values; the stored result indices pick each one
                    // out, and the global time is converted from its raw form.
                    var values = _list.Read();
                    timestamp = new Timestamp(values[_timestampIndex]);
                    var rawGlobalTime = (long)_globalTimeReg.ConvertRawValue(_globalTimeIndex, values);
                    time = EtherCatTimeRegisterValueConverter.DeserializeEtherCatTime(rawGlobalTime);
                } else {
                    time = default;
                    // Without the combined list the global time stays default and only the
                    // timestamp is read, which is itself default when no timestamp register
                    // exists.
                    timestamp = GetCurrentTime(_timestampReg);
                }
                return time;
            }
        }
        #endregion
    }
}
