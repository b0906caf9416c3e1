/*
 * Wraps a device's register layout and hands out its registers, such as device and axis state,
 * errors, Tama VM control, identification, firmware info and schedules. The constructor builds the
 * Root tree from the layout factory. When Root is an IEsiProvider, it also builds a typed Rlid1
 * layout, probes both trees over TriaLink to prune nodes the device does not answer, and resizes
 * sizable arrays; most getters then read from that typed layout. Otherwise _tamRegister stays null
 * and getters fall back to tag searches in Root. Probes go out in batches of six offsets per
 * ReadUris session, and their answers are paired back to nodes by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;
using Melbenex.Tam.Subscriptions;
using Melbenex.Tam.Registers.Esi;
using System.Numerics;
using Melbenex.Properties;

namespace Melbenex.Tam.Registers {
    /// <summary>
    /// Keeps two views of the same device: Root, built for every device, and _tamRegister, built
    /// only for ESI layouts. Each getter takes the typed path when _tamRegister is set and the
    /// tag-search path otherwise.
    /// </summary>
    sealed class TamRegister {
        /// <summary>
        /// Set once a station-name write is rejected; from then on SupportStationName reports
        /// false. Nothing resets it.
        /// </summary>
        private bool _stationNameIsReadOnly;
        /// <summary>
        /// Typed Rlid1 layout. It is null for non-ESI layouts, and that null is what selects the
        /// tag-search branches throughout the class.
        /// </summary>
        private readonly Rlid1.Register _tamRegister;
        /// <summary>
        /// Standalone flag found on either path; it is exposed untyped through IsStandalone.
        /// </summary>
        private readonly ITamRegister<bool> _isStandalone;

        /// <summary>
        /// Looks up three encoder registers under one axis by tag, on either layout. Each out value
        /// is null when the tag is absent or the found component has another type.
        /// </summary>
        public void GetEndatControlRegisters(int axisIndex, out ITamRegister<float> commutationToEncoderAngle, out ITamReadonlyRegister encoderPitch, out ITamReadonlyRegister<bool> invertEncoderDirection) {
            var component = new List<IRegisterComponent>(2);
            var axisRoot = GetAxisRegistersByTag(axisIndex);
            axisRoot.FindTaggedComponents("AxisSignals.CommutationToEncoderAngle", component);
            commutationToEncoderAngle = component.FirstOrDefault() as ITamRegister<float>;
            // The list is emptied before each search, so FirstOrDefault can only return a match
            // for the tag searched next.
            component.Clear();
            axisRoot.FindTaggedComponents("AxisParameters.EncoderPitch", component);
            encoderPitch = component.FirstOrDefault() as ITamReadonlyRegister;
            component.Clear();
            axisRoot.FindTaggedComponents("AxisParameters.EncoderInvertDirection", component);
            invertEncoderDirection = component.FirstOrDefault() as ITamReadonlyRegister<bool>;
        }

        /// <summary>
        /// True only when the typed layout has a StationName node and no earlier write was
        /// rejected, so tag-based layouts always report false.
        /// </summary>
        internal bool SupportStationName =>
            _tamRegister?.General?.Parameters?.StationName is not null && !_stationNameIsReadOnly;
        internal string StationName {
            // Reads through the node's converter and turns the value into text. It yields null
            // when any node on the path is missing.
            get => _tamRegister?.General?.Parameters?.StationName?.Converter.Read().ToString();
            set {
                // The setter dereferences without null checks, so it needs the typed layout and
                // the StationName node; SupportStationName tells callers whether both are there.
                var stationNameArray = _tamRegister.General.Parameters.StationName;
                try {
                    // A CommandRejectedException marks the name read-only and returns before the
                    // commit step.
                    stationNameArray.Converter.Write(value);
                } catch (CommandRejectedException) {
                    _stationNameIsReadOnly = true;
                    return;
                }
                // Runs only after a successful write. If Commands or CommitParameter is missing,
                // the commit is skipped silently.
                _tamRegister.General.Commands?.CommitParameter?.Write(true);
            }
        }
        /// <summary>
        /// Judged from the first axis only. With no typed layout, the ?. short-circuits the whole
        /// chain and the result is false.
        /// </summary>
        internal bool SupportAxisName => _tamRegister?.Axes[0].Information?.AxisName is not null;
        /// <summary>
        /// Null when there is no typed layout or the axis has no AxisName node.
        /// </summary>
        internal string GetAxisName(int axisIndex) => _tamRegister?.Axes[axisIndex].Information?.AxisName?.Converter.Read().ToString();

        /// <summary>
        /// Typed layout: one stream gap counter per axis that has one. Otherwise: a single general
        /// counter found by walking node names in Root.
        /// </summary>
        public ITamReadonlyRegister<int>[] GetStreamGapCounters() {
            if(_tamRegister is not null) {
                // Axes without a StreamGapCount are dropped, so an array position need not equal
                // the axis index. A missing Axes collection gives an empty array.
                return _tamRegister.Axes?
                    .Cast<Rlid1.Axis>()
                    .Select(axis => axis.Signals.StreamGapCount)
                    .Where(reg => reg is not null)
                    .ToArray()
                    ?? Array.Empty<ITamReadonlyRegister<int>>();
            }
            // Walks General, Signals, Internals, StreamGapCount by node name. Each step casts the
            // previous node to RegisterComposite.
            if(Root.TryGetNode("General", out IRegisterComponent composite) &&
               ((RegisterComposite)composite).TryGetNode("Signals", out composite) &&
               ((RegisterComposite)composite).TryGetNode("Internals", out composite) &&
               ((RegisterComposite)composite).TryGetNode("StreamGapCount", out composite)) {
                return new ITamReadonlyRegister<int>[] { composite as ITamReadonlyRegister<int> };
            }
            // Reached when any step of the path is missing.
            return Array.Empty<ITamReadonlyRegister<int>>();
        }

        /// <summary>
        /// Bounds-checked axis lookup: it returns null rather than throwing when there is no typed
        /// layout or axisIndex is at or past Axes.Length.
        /// </summary>
        private Rlid1.Axis GetAxis(int axisIndex) {
            if(_tamRegister?.Axes is not { } axes
                || axes.Length <= axisIndex) return null;
            return axes[axisIndex];
        }

        // Override Control System of Axis
        public ITamRegister<int> GetOverrideControlSystem(int axisIndex) {
            // Unlike GetAxis, this indexes Axes directly. The result is null when there is no
            // typed layout or the axis lacks the node.
            return _tamRegister?.Axes[axisIndex].Commands?.OverrideControlSystem;
        }

        /// <summary>
        /// Writes through the converter without null checks, so it needs the typed layout and the
        /// AxisName node (see SupportAxisName). Unlike the StationName setter, it sends no commit
        /// command.
        /// </summary>
        internal void SetAxisName(int axisIndex, string name) => _tamRegister.Axes[axisIndex].Information.AxisName.Converter.Write(name);

        /// <summary>
        /// Assigned only on the typed path in the constructor, so it stays null for tag-based
        /// layouts.
        /// </summary>
        public ITamReadonlyRegister<long> GlobalTime { get; }

        /// <summary>
        /// Shared node for the identification getters below. Each of them returns null when the
        /// typed layout or any node on the path is absent.
        /// </summary>
        private Rlid1.GeneralSignalsIdent ProdInfo => _tamRegister?.General?.Signals?.Identifications;

        public ITamReadonlyRegister<uint> GetProductId() => ProdInfo?.ProductId;
        public ITamReadonlyRegister<ulong> GetFeatureFlags() => ProdInfo?.FeatureFlags;
        public TamReadonlyArray<int> GetProductName() => ProdInfo?.ProductName;
        public TamReadonlyArray<int> GetProductRevision() => ProdInfo?.ProductRevision;
        public ITamReadonlyRegister<uint> GetProductMainRevision() => ProdInfo?.ProductMainRevision;
        public ITamReadonlyRegister<bool> GetFactoryImage() => ProdInfo?.FactoryImage;
        /// <summary>
        /// Reads FactoryImage from the device on every call and picks the release register by it:
        /// true gives FirmwareReleaseFactory, false gives FirmwareRelease.
        /// </summary>
        public ITamReadonlyRegister<uint> GetPackageRelease() {
            if(ProdInfo is { } info) {
                return info.FactoryImage.Read() ? info.FirmwareReleaseFactory : info.FirmwareRelease;
            }
            return null;
        }

        // TSD
        public ITamReadonlyRegister<uint> GetOptionModuleRevision(int slotIndex) => GetAxis(slotIndex)?.Signals?.OptionModule?.HardwareRev;
        /// <summary>
        /// Like the revision getter above, it uses slotIndex as an axis index through GetAxis, so
        /// an out-of-range slot gives null.
        /// </summary>
        public ITamReadonlyRegister<uint> GetOptionModuleSerialNumber(int slotIndex) => GetAxis(slotIndex)?.Signals?.OptionModule?.HardwareSerial;

        /// <summary>
        /// Node behind the CPU firmware getters below; they all return null without the typed
        /// layout.
        /// </summary>
        private Rlid1.GeneralSignalsInternalFirmware CpuInfo => _tamRegister?.General?.Signals?.FirmwareCpu;
        public ITamReadonlyRegister<int> GetCpuFirmareId() => CpuInfo?.Name;
        public ITamReadonlyRegister<int> GetCpuFirmareHardwareCompatibility() => CpuInfo?.Hc;
        public ITamReadonlyRegister<int> GetCpuFirmareRelease() => CpuInfo?.Release;
        public TamReadonlyArray<int> GetAlternativeFirmwareTag() => CpuInfo?.FirmwareTag;
        public TamReadonlyArray<int> GetFactoryFirmwareTag() => CpuInfo?.FirmwareTagFactory;
        public ITamReadonlyRegister<float> GetDownloadProgress() => CpuInfo?.Progress;
        /// <summary>
        /// Typed layout only; null for tag-based layouts.
        /// </summary>
        public ITamRegister<DeviceEvent> RebootRegister => _tamRegister?.General?.Commands?.Event;

        /// <summary>
        /// Returned as an untyped component, unlike its commit register next to it.
        /// </summary>
        public IRegisterComponent GetFeatureKey() => _tamRegister?.General?.Commands?.FeatureKey;
        public ITamRegister<bool> GetFeatureKeyCommit() => _tamRegister?.General?.Commands?.FeatureKeyCommit;

        /// <summary>
        /// Same Identifications node as ProdInfo, reached by its own path.
        /// </summary>
        public ITamReadonlyRegister<ulong> GetMacAddress() => _tamRegister?.General?.Signals?.Identifications?.MacAddress;
        public ITamRegister<bool> GetDiagnosticCounterReset() => _tamRegister?.General?.Commands?.ResetDiagnosticCounters;

        /// <summary>
        /// Builds Root from the factory for the device's layout id, then resolves registers on one
        /// of two paths. Afterwards it requires DeviceState, a DeviceError of enum or int type, and
        /// both Tama VM state registers, and throws TamException if any is missing. The
        /// register-size problem is returned through the out parameter instead of thrown, and it is
        /// always null for ESI providers.
        /// </summary>
        public TamRegister(ITamDevice device, out RegisterLayoutException registerLayoutException) {
            LayoutManager layoutManager = LayoutManager.Instance;
            IRegisterLayoutFactory layoutFactory = layoutManager.GetRegisterLayoutFactory(device.RegisterLayoutId);
            // Assigned first because AssertRegisterSize and the probing helpers both read Root.
            Root = layoutFactory.CreateRegisterLayout(device);

            if (Root is IEsiProvider) {
                // Newer TSDs do not report their memory size correctly, and support Esi enlarging.
                registerLayoutException = null;
            } else {
                // Null when no sentinel is found or its value matches; see AssertRegisterSize.
                registerLayoutException = AssertRegisterSize();
            }

            if (Root is IEsiProvider) {
                // On newer TSDs fetching uri sizes is expensive, as a lot of uris, which do not exist,
                // Need to be read over TriaLink. We execute this operation in parallel with the creation
                // of the Rlid1 register, which is already quite expensive.
                // The removal of unsupported nodes needs to be done in the main thread, because nodes can be moved.
                Task fastPath = Settings.Instance.RunInParallelWhenEnabled(() => {
                    // Pruning runs before resizing so that arrays already removed are not probed
                    // for their length.
                    RemoveUnsupportedUriRegisters(Root);
                    AdjustUriArraySizes(Root);
                });

                // We currently fetch the GeneralSignals (Rlid1) register in parallel but with a different client
                // than the one used for the Root register. This should not happen, but it currently works as there
                // are currently no parts of the register which are polled, that overlap...
                _tamRegister = (Rlid1.Register)new RegisterLayoutFactory().CreateRegisterLayout(device);
                // The same pruning and resizing, applied to the typed layout, which is a separate
                // tree from Root.
                RemoveUnsupportedUriRegisters(_tamRegister);
                AdjustUriArraySizes(_tamRegister);

                // If General or Signals is missing, all four properties stay null, and the checks
                // after the branch then throw for DeviceState and DeviceError.
                var dspSignals = _tamRegister.General?.Signals;
                if (dspSignals is not null) {
                    Timestamp = dspSignals.TriaLinkTimestamp;
                    GlobalTime = dspSignals.GlobalTime;
                    DeviceState = dspSignals.DeviceState;
                    DeviceError = dspSignals.DeviceError;
                }

                // MotorBaseConfiguration is never assigned on this path; only the tag path looks
                // it up.
                TamaAsyVmState = _tamRegister.Application?.TamaControl?.AsynchronousVirtualMachineState;
                TamaIsoVmState = _tamRegister.Application?.TamaControl?.IsochronousVirtualMachineState;
                _isStandalone = _tamRegister.General?.Parameters?.Standalone;

                // Wait for the (hopefully) complete execution of the fast path to finish.
                fastPath.GetAwaiter().GetResult();
            } else {
                // Tag path: each register is resolved by FindTaggedComponent, and the checks below
                // reject any mandatory one that ends up null.
                Timestamp = Root.FindTaggedComponent<ITamReadonlyRegister>("Timestamp");
                MotorBaseConfiguration = Root.FindTaggedComponent<ITamReadonlyRegister<MotorBaseConfiguration>>("GeneralParameters.MotorBaseConfiguration");

                DeviceState = Root.FindTaggedComponent<ITamReadonlyRegister<DeviceState>>("GeneralSignals.DeviceState");
                DeviceError = Root.FindTaggedComponent<ITamReadonlyRegister>("GeneralSignals.DeviceError");

                TamaAsyVmState = Root.FindTaggedComponent<ITamReadonlyRegister<TamaVirtualMachineState>>("Tama.TamaAsynchronousVMState");
                TamaIsoVmState = Root.FindTaggedComponent<ITamReadonlyRegister<TamaVirtualMachineState>>("Tama.TamaIsochronousVMState");
                _isStandalone = Root.FindTaggedComponent<ITamRegister<bool>>("Startup", "Standalone");
            }

            if (DeviceState is null) {
                throw new TamException("Device must expose its state.");
            }

            if (DeviceError is null) {
                throw new TamException("Device must expose it's current error.");
            }

            // DeviceError is untyped, so its value type is checked here: an enum or int passes,
            // anything else throws.
            if (!DeviceError.ValueType.IsEnum && DeviceError.ValueType != typeof(int)) {
                throw new TamException("Device error register has an unsupported type.");
            }

            if (TamaAsyVmState is null) {
                throw new TamException("Device must expose the Tama asynchronous virtual machine state.");
            }

            if (TamaIsoVmState is null) {
                throw new TamException("Device must expose the Tama isochronous virtual machine state.");
            }

            // Only ESI layouts get this probe read. Any exception other than TimeoutException
            // propagates unchanged.
            if (Root is IEsiProvider) {
                try {
                    // The TSD register layout can be very large and it is not nice to throw a time out, in this case...
                    DeviceState.Read();
                } catch (TimeoutException) {
                    // ... so we throw a nice TamException.
                    throw new TamException("TAM SDK > 6.6.2 doesn't support TSD firmware < 2073. Use an older TAM Software, and consider upgrading the firmware.");
                }
            }

        }

        /// <summary>
        /// Built in the constructor and used for every tag search; its Device also supplies the
        /// station for probe sessions.
        /// </summary>
        public RegisterComposite Root { get; }

        /// <summary>
        /// All six are set only in the constructor. After it returns, DeviceState, DeviceError and
        /// both VM states are non-null, while Timestamp and MotorBaseConfiguration may be null.
        /// </summary>
        public ITamReadonlyRegister Timestamp { get; }
        public ITamReadonlyRegister<MotorBaseConfiguration> MotorBaseConfiguration { get; }
        public ITamReadonlyRegister<DeviceState> DeviceState { get; }
        public ITamReadonlyRegister DeviceError { get; }
        public ITamReadonlyRegister<TamaVirtualMachineState> TamaIsoVmState { get; }
        public ITamReadonlyRegister<TamaVirtualMachineState> TamaAsyVmState { get; }

        /// <summary>
        /// The asy flag picks asynchronous or isochronous registers. The VM state comes from the
        /// constructor-checked properties. Program state and command come from TamaControl on the
        /// typed path, where both are null if it is missing, or from tag search otherwise.
        /// </summary>
        public void GetTamaAsyVmStates(bool asy, out ITamReadonlyRegister<TamaVirtualMachineState> vmState, out ITamRegister<int> programState, out ITamRegister<int> programCommand) {
            vmState = asy ? TamaAsyVmState : TamaIsoVmState;
            if (_tamRegister != null) {
                var tama = _tamRegister.Application?.TamaControl;
                if (tama == null) {
                    programState = null;
                    programCommand = null;
                } else {
                    programState = asy ? tama.AsynchronousMainState : tama.IsochronousMainState;
                    programCommand = asy ? tama.AsynchronousMainCommand : tama.IsochronousMainCommand;
                }
            } else {
                programState = Root.FindTaggedComponent<ITamRegister<int>>(asy ? "Tama.AsynchronousMainState" : "Tama.IsochronousMainState");
                programCommand = Root.FindTaggedComponent<ITamRegister<int>>(asy ? "Tama.AsynchronousMainCommand" : "Tama.IsochronousMainCommand");
            }
        }

        /// <summary>
        /// Counts the direct nodes of the axes composite, giving 0 when that composite is null. The
        /// tag path calls FindTaggedComposite, which GetAxisRegistersByTag guards against
        /// TamException but this getter does not.
        /// </summary>
        public int AxisCount {
            get {
                RegisterComposite axes;
                if (_tamRegister != null) {
                    axes = _tamRegister.Axes;
                } else {
                    axes = Root.FindTaggedComposite("Axes");
                }

                if (axes == null) {
                    return 0;
                }
                return axes.Count;
            }
        }
        /// <summary>
        /// The typed path reads IsochronousBasePeriod directly. The tag path searches
        /// GeneralParameters.CycleTime with PathPlanner as the second argument.
        /// </summary>
        public ITamReadonlyRegister<float> IsochronousBasePeriod {
            get {
                ITamReadonlyRegister<float> result;

                if (_tamRegister != null) {
                    result = _tamRegister.General?.Parameters?.IsochronousBasePeriod;
                } else {
                    result = Root.FindTaggedComponent<ITamReadonlyRegister<float>>("GeneralParameters.CycleTime", "PathPlanner");
                }

                return result;
            }
        }

        /// <summary>
        /// Same tag as IsochronousBasePeriod on the tag path; only the second argument,
        /// PositionController, tells the two periods apart.
        /// </summary>
        public ITamReadonlyRegister<float> FastTaskPeriod {
            get {
                ITamReadonlyRegister<float> result;

                if (_tamRegister != null) {
                    result = _tamRegister.General?.Parameters?.FastTaskPeriod;
                } else {
                    result = Root.FindTaggedComponent<ITamReadonlyRegister<float>>("GeneralParameters.CycleTime", "PositionController");
                }

                return result;
            }
        }

        /// <summary>
        /// Filter for the leaves that RemoveUnsupportedUriRegisters probes.
        /// </summary>
        private static bool IsUriToInvestigate(ITamNode node) => node is ISubscribable || node is ISizableTamArray;

        /// <summary>
        /// Starts one ReadUris request that always sends exactly six offsets, so the array must
        /// hold at least six entries. TriaLink and disposal errors are rethrown as
        /// TimeoutException, with the original as inner exception.
        /// </summary>
        internal static IUriReadSession PingUriAsync(ITamDevice device, uint[] offsets) {
            TriaLinkStation station = device.Station.TriaLinkStation;
            try {
                return station.Link.ReadUris(station, offsets[0], offsets[1], offsets[2], offsets[3], offsets[4], offsets[5]);
            } catch (Exception ex) when (ex is TriaLinkException or ObjectDisposedException) {
                throw new TimeoutException("Could not read the register.", ex);
            }
        }
        /// <summary>
        /// Instance shortcut that probes on Root's device.
        /// </summary>
        private IUriReadSession PingUriAsync(uint[] offsets) => PingUriAsync(Root.Device, offsets);

        /// <summary>
        /// Waits for the response, takes it, and deactivates the session before checking success,
        /// so the session is released even when it failed. Being an iterator, none of this runs
        /// until the caller enumerates it.
        /// </summary>
        internal static IEnumerable<TamValue32?> EndPingUri(IUriReadSession session) {
            var succeeded = session.WaitResponse();
            var response = session.Response;
            session.Deactivate();
            if (!succeeded) {
                throw new TimeoutException("Could not read the register.");
            }
            // Always yields six entries, null where the response has no value. This keeps each
            // session's results aligned with the six offsets it was sent.
            for (int i = 0; i < 6; i++) {
                bool hasValue = response.TryGetValue(i, out TamValue32 value);
                if (hasValue) {
                    yield return value;
                } else {
                    yield return default;
                }
            }
        }

        /// <summary>
        /// Flattens all sessions' results, six per session, and zips them with the registers in
        /// order until either runs out. Example: 8 registers give two sessions and 12 results; the
        /// last 4 come from stale offsets left in the reused array and are dropped. Sessions are
        /// waited on lazily as the pairs are enumerated.
        /// </summary>
        private IEnumerable<KeyValuePair<T, TamValue32?>> GetRegisterValues<T>(IEnumerable<T> registers, IList<IUriReadSession> sessions) {
            var results = sessions.SelectMany(EndPingUri);
            using (var registerIterator = registers.GetEnumerator())
            using (var resultIterator = results.GetEnumerator()) {
                while (registerIterator.MoveNext() && resultIterator.MoveNext()) {
                    yield return new KeyValuePair<T, TamValue32?>(registerIterator.Current, resultIterator.Current);
                }
            }
        }

        /// <summary>
        /// Keeps the registers whose slot came back with no value, that is, the ones the device did
        /// not answer.
        /// </summary>
        private IEnumerable<IRegisterComponent> GetUnsupportedUriRegisters(IEnumerable<ITamNode> registerQuery, IList<IUriReadSession> sessions) {
            return this.GetRegisterValues(registerQuery, sessions)
                .Where(pair => !pair.Value.HasValue)
                .Select(pair => (IRegisterComponent)pair.Key);
        }

        /// <summary>
        /// Probes every candidate leaf under root and removes those the device does not answer. It
        /// then removes each composite left empty, climbing until it reaches a non-empty parent or
        /// the top.
        /// </summary>
        private void RemoveUnsupportedUriRegisters(RegisterComposite root) {
            // The query is enumerated twice: once to send offsets, and again in
            // GetUnsupportedUriRegisters to pair results. Both passes must see the same nodes in
            // the same order, so no removal happens until both are done.
            var nodeQuery = root.AsDepthFirstLeavesNoLock(IsUriToInvestigate);

            // TriaLink tells us, if a 16 byte block was existent or not. On the Rlid2
            // subscriptions have a length of one 32 bit integer, so if a node is larger
            // than 4 bytes, it is either a subscription or an array. If it is larger, than
            // it cannot be asked with a single uri directly, because this would suggest
            // its existence, even if its parent is not supported...
            uint[] offsets = new uint[6];
            int cursor = 0;
            List<IUriReadSession> sessions = new();
            foreach (IRegisterComponent node in nodeQuery) {
                // A uri is marked as existing if its read by TriaLink.
                //
                // Subscribable nodes and Rlid arrays will never be identified
                // automatically using TriaLink.
                //
                // TriaLink status registers as well as the counter register will
                // (for example) never be recognized as supported.

                var offset = node.Offset;
                // For arrays and nodes wider than BYTES_PER_REGISTER_WORD, the probed offset is
                // decremented by one instead of using the node's own offset.
                if(node is ISizableTamArray || node.SingleSize > RegisterComponent.BYTES_PER_REGISTER_WORD) {
                    offset--;
                }
                offsets[cursor++] = offset;

                // A full batch of six is sent, and the same array is reused, so later batches
                // overwrite it in place.
                if (cursor == offsets.Length) {
                    cursor = 0;
                    sessions.Add(PingUriAsync(offsets));
                }
            }

            // Sends the last partial batch. Slots at and after cursor still hold offsets from the
            // previous batch, and their results are ignored by the pairing.
            if (cursor > 0) {
                sessions.Add(PingUriAsync(offsets));
            }

            // Materialized before any removal, so the tree is not changed while the lazy query is
            // still walking it.
            var failedOffsets = GetUnsupportedUriRegisters(nodeQuery, sessions).ToArray();

            foreach (var node in failedOffsets) {
                // The parent of a probed leaf is taken to be a RegisterComposite.
                var currentNode = (RegisterComposite)node.ParentNode;
                currentNode.Remove(node);
                // Climbs upward removing composites that became empty, stopping at the first
                // non-empty one or when Parent is null.
                while (currentNode is not null && currentNode.Nodes.Count == 0) {
                    var parent = currentNode.Parent;
                    parent?.Remove(currentNode);
                    currentNode = parent;
                }
            }
        }

        // Some arrays might be longer than the existing ones.
        private void AdjustUriArraySizes(RegisterComposite root) {
            // Starts a length search for every sizable array that is not inside a record, then
            // probes in rounds. Each round sends every unfinished search's Index in batches of
            // six, feeds each answer to its state, and drops the finished ones, until none remain.
            var arraysWithProblems = root.AsDepthFirstLeaves<ISizableTamArray>()
            // We cannot eat away arrays that are inside records.
            .Where(array => !array.Parent.IsRecord)
            .Select(array => new ArraySizeSearchState(array)).ToList();
            // Each round advances a search by one probe, so an array that needs n probes keeps the
            // loop going for n rounds.
            while (arraysWithProblems.Count > 0) {
                var sessions = new List<IUriReadSession>();
                int pos = 0;
                var offsets = new uint[6];
                foreach (ArraySizeSearchState arraySizeSearchState in arraysWithProblems) {
                    if (arraySizeSearchState.Terminated) {
                        continue;
                    }
                    offsets[pos++] = arraySizeSearchState.Index;
                    if (pos == offsets.Length) {
                        pos = 0;
                        sessions.Add(PingUriAsync(offsets));
                    }
                }
                if (pos > 0) {
                    sessions.Add(PingUriAsync(offsets));
                }

                // States and results pair by position. This holds because the list holds no
                // terminated entries at the start of a round: none exist before the first round,
                // and RemoveAll clears them after each round.
                foreach (var pair in GetRegisterValues(arraysWithProblems, sessions)) {
                    pair.Key.ProcessResponse(pair.Value);
                }

                arraysWithProblems.RemoveAll(state => state.Terminated);
            }
        }

        /// <summary>
        /// Length search for one array. It holds the probed offset, the element size and the
        /// running count of elements found.
        /// </summary>
        private sealed class ArraySizeSearchState {
            private readonly int _elementSize;
            private readonly ISizableTamArray _array;
            private int _accumulator;

            public ArraySizeSearchState(ISizableTamArray array) {
                _array = array;
                // The first probe is one below the array's offset, the same shift
                // RemoveUnsupportedUriRegisters uses for arrays.
                Index = array.Offset - 1;
                // Integer division of SingleSize by Length * 4. Example: SingleSize 64 and Length
                // 4 give 64 / 16 = 4.
                _elementSize = (int)(array.SingleSize / (array.Length * 4));
            }

            public uint Index { get; private set; }
            public bool Terminated { get; private set; }

            /// <summary>
            /// Applies the found count. A count above the declared length first enlarges the array
            /// in the ESI dictionary; a count of zero removes the array from its parent. Any
            /// differing count is then stored with SetLength, and an equal count changes nothing.
            /// </summary>
            private void Terminate() {
                var originalSize = _array.Length;
                if (_accumulator != originalSize) {
                    if (_accumulator > originalSize) {
                        var esiProvider = _array.GetEsiProvider();
                        var dictionary = esiProvider.GetEsi().Dictionary;
                        dictionary.EnlargeArray(_array.GetEsiAddress(), originalSize, _accumulator);
                    } else if (_accumulator == 0) {
                        _array.Parent.Remove(_array);
                    }
                    _array.SetLength(_accumulator);
                }
                Terminated = true;
            }

            /// <summary>
            /// Each answer is divided by the element size and added to the count. An answer of 0xfe
            /// also moves Index on by 0x100 for another round; any other value, or no value, ends
            /// the search. Example: with element size 2, answers 0xfe then 0x10 add 127 and 8,
            /// giving 135.
            /// </summary>
            public void ProcessResponse(TamValue32? response) {
                if (response.HasValue) {
                    var command = response.Value.AsInt32;
                    _accumulator += command / _elementSize;
                    if (command == 0xfe) {
                        Index += 0x100;
                    } else {
                        Terminate();
                    }
                } else {
                    Terminate();
                }
            }
        }

        /// <summary>
        /// Returns the composite at axisIndex under the tagged Axes node. It returns null if the
        /// Axes lookup throws TamException or the node is not a composite; Nodes is indexed
        /// directly.
        /// </summary>
        private RegisterComposite GetAxisRegistersByTag(int axisIndex) {
            RegisterComposite axesRoot;
            try {
                axesRoot = Root.FindTaggedComposite("Axes");
            } catch (TamException) {
                return null;
            }

            return axesRoot.Nodes[axisIndex] as RegisterComposite;
        }

        /// <summary>
        /// The typed path reads the axis's AxisState signal. The tag path searches the axis
        /// composite for AxisSignals.State and yields null if the match has another type.
        /// </summary>
        public ITamReadonlyRegister<AxisState> GetAxisState(int axisIndex) {
            ITamReadonlyRegister<AxisState> stateRegister;
            if (_tamRegister != null) {
                stateRegister = _tamRegister.Axes[axisIndex].Signals?.AxisState;
            } else {
                var axisRoot = GetAxisRegistersByTag(axisIndex);
                stateRegister = axisRoot.FindTaggedComponent("AxisSignals.State") as ITamReadonlyRegister<AxisState>;
            }

            return stateRegister;
        }

        /// <summary>
        /// Only the tag path checks that the untyped error register holds an enum or int, as the
        /// constructor does for DeviceError. The typed path returns the register as is.
        /// </summary>
        public ITamReadonlyRegister GetAxisError(int axisIndex) {
            ITamReadonlyRegister axisErrorRegister;
            if (_tamRegister != null) {
                axisErrorRegister = _tamRegister.Axes[axisIndex].Signals?.AxisError;
            } else {
                var axisRoot = GetAxisRegistersByTag(axisIndex);
                axisErrorRegister = axisRoot.FindTaggedComponent("AxisSignals.Error") as ITamReadonlyRegister;
                if(!axisErrorRegister.ValueType.IsEnum && axisErrorRegister.ValueType != typeof(int)) {
                    throw new InvalidOperationException("Axis error register must have an enum value type.");
                }
            }
            return axisErrorRegister;
        }

        /// <summary>
        /// Always uses tag search, whichever layout is active.
        /// </summary>
        public RegisterComposite GetAxisRegisters(int axisIndex) {
            return GetAxisRegistersByTag(axisIndex);
        }

        /// <summary>
        /// The typed path looks only at the first axis. The tag path reports support if any
        /// component carries the tag.
        /// </summary>
        public bool IsTorqueLimiterSupported {
            get {
                bool isSupported;
                if (_tamRegister != null) {
                    isSupported = _tamRegister.Axes[0].Commands?.PathPlanner?.TorqueLimitation?.MoveTorqueLimited is not null;
                } else {
                    var list = new List<IRegisterComponent>(1);
                    Root.FindTaggedComponents("AxisCommands.PathPlannerLimitTorque", list);
                    isSupported = list.Count > 0;
                }
                return isSupported;
            }
        }

        /// <summary>
        /// Exposed as object, so callers must cast it back to ITamRegister&lt;bool&gt;. It is null
        /// if neither path found a standalone node.
        /// </summary>
        public object IsStandalone => _isStandalone;

        /// <summary>
        /// The typed path uses CodeMemory under TamaControl; the tag path looks up
        /// Tama.TamaDownloadTarget.
        /// </summary>
        public TamArray<int> TamaDownloadTarget {
            get  {
                TamArray<int> result;

                if (_tamRegister != null) {
                    result = _tamRegister.Application?.TamaControl?.CodeMemory;
                } else {
                    result = Root.FindTaggedComponent<TamArray<int>>("Tama.TamaDownloadTarget");
                }

                return result;
            }
        }

        // Schedules
        public IList<IRegisterComponent> ScheduleRoots {
            // Always tag based: a fresh list of every component tagged Schedules.Schedules, empty
            // if there are none.
            get {
                var list = new List<IRegisterComponent>(1);
                Root.FindTaggedComponents("Schedules.Schedules", list);
                return list;
            }
        }

        /// <summary>
        /// Compares the layout against the device through a sentinel register. No sentinel, or a
        /// sentinel that is not an int register, passes. A rejected read reports a smaller device
        /// register, and a value other than the constant reports a larger one. The problem is
        /// returned, not thrown.
        /// </summary>
        private RegisterLayoutException AssertRegisterSize() {
            var sentinelList = new List<IRegisterComponent>();
            Root.FindTaggedComponents("__sentinel", sentinelList);
            if (sentinelList.Count > 0) {
                if (sentinelList[0] is ITamReadonlyRegister<int> sentinelRegister) {
                    uint sentinelValue;
                    try {
                        // unchecked reinterprets the int bits as uint so they can be compared with
                        // the constant.
                        sentinelValue = unchecked((uint)sentinelRegister.Read());
                    } catch (CommandRejectedException) {
                        return new RegisterLayoutException("The device's register is smaller than expected.");
                    }

                    const uint sentinelCorrect = 0x4C617374; // "Last" in ASCII (when interpreted as hex)
                    if (sentinelValue != sentinelCorrect) {
                        return new RegisterLayoutException("The device's register is larger than expected.");
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Prefers the typed node and falls back to tag search when the typed layout is absent or
        /// lacks the node.
        /// </summary>
        internal TamArray<int> GetDeviceFunction() =>
            _tamRegister?.General?.PersistentData?.Identifications?.DeviceFunction
            ?? Root.FindTaggedComponent<TamArray<int>>("Identification", "DeviceFunction");
        internal TamArray<int> GetModuleIdentification() =>
            _tamRegister?.General?.PersistentData?.Identifications?.ModuleIdentification
            ?? Root.FindTaggedComponent<TamArray<int>>("Identification", "ModuleIdentification");

        /// <summary>
        /// Schedules are read by position: child 0 holds entry count and entries, child 1 the
        /// commit switch and command, child 2 the state and index. A schedule composite shaped
        /// differently makes these casts throw.
        /// </summary>
        internal ITamRegister<int> GetScheduleEntryCount(RegisterComposite schedule) => (ITamRegister<int>)((RegisterComposite)schedule[0])[0];
        internal RegisterComposite GetScheduleEntries(RegisterComposite schedule) => (RegisterComposite)((RegisterComposite)schedule[0])[1];
        internal ITamRegister<bool> GetScheduleCommitSwitch(RegisterComposite schedule) => (ITamRegister<bool>)((RegisterComposite)schedule[1])[0];
        internal ITamRegister<SchedulerCommand> GetScheduleCommand(RegisterComposite schedule) => (ITamRegister<SchedulerCommand>)((RegisterComposite)schedule[1])[1];
        internal ITamReadonlyRegister<ScheduleState> GetScheduleState(RegisterComposite schedule) => (ITamReadonlyRegister<ScheduleState>)((RegisterComposite)schedule[2])[0];
        internal ITamReadonlyRegister<int> GetScheduleIndex(RegisterComposite schedule) => (ITamReadonlyRegister<int>)((RegisterComposite)schedule[2])[1];
        /// <summary>
        /// Within one entry, child 0 is the relative send time and child 1 is the packet array.
        /// </summary>
        internal static ITamRegister<int> GetScheduleEntryRelativeSendTime(RegisterComposite entry) => (ITamRegister<int>)entry[0];
        internal static TamArray<int> GetScheduleEntryPacket(RegisterComposite entry) => (TamArray<int>)entry[1];

        /// <summary>
        /// Yields, in order, the merged states, merged errors and device request registers, then
        /// each axis's request register. Any of the first three may be null if neither path has it.
        /// </summary>
        internal IEnumerable<ITamReadonlyRegister<int>> GetObservationSignals() {
            yield return
                _tamRegister?.General?.Signals?.MergedStates
                ?? Root.FindTaggedComponent<ITamReadonlyRegister<int>>("GeneralSignals.States");
            yield return
                _tamRegister?.General?.Signals?.MergedErrors
                ?? Root.FindTaggedComponent<ITamReadonlyRegister<int>>("GeneralSignals.Errors");
            yield return
                _tamRegister?.General?.Signals?.TamRequest
                ?? Root.FindTaggedComponent<ITamReadonlyRegister<int>>("GeneralSignals.DeviceRequest");

            if(_tamRegister is not null) {
                // Axes.Count is re-read on each iteration. A missing Axes yields no axis entries,
                // and axes without a TamRequest are skipped.
                for(int i = 0; i < (_tamRegister.Axes?.Count ?? 0); i++) {
                    if(_tamRegister.Axes[i].Signals?.TamRequest is { } tamRequestRegister) {
                        yield return tamRequestRegister;
                    }
                }
            } else {
                var list = new List<IRegisterComponent>(2);
                Root.FindTaggedComponents("AxisSignals.TamRequest", list);
                // OfType drops tagged components that are not int registers.
                foreach(var tamRequestRegister in list.OfType<ITamReadonlyRegister<int>>()){
                    yield return tamRequestRegister;
                }
            }
        }
    }
}
