/*
 * Reads the loop-health registers of a station's or adapter's physical link device and turns them
 * into error counts, a frequency and phase deviation, and a summary health state. A Create
 * overload first checks that the periphery has a physical link device, builds a monitor over
 * whichever optional registers answer a ping, and does a first RefreshCore. Later, Refresh rereads
 * the registers and reports which values changed, and Reset clears both the local and the device
 * counters. Receive-error counts live only in this object: each read is added to a local total
 * that stops at uint.MaxValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using Melbenex.Tam.Periphery;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Diagnostics {
    /// <summary>
    /// Monitors the physical loop health.
    /// </summary>
    public class StationMonitor {

        /// <summary>
        /// The numbered names label both the property-grid column and the matching entry in the
        /// message built by Refresh.
        /// </summary>
        private const string _crcErrorDisplayName = "CRC";
        private const string _crcError1DisplayName = "CRC1";
        private const string _crcError2DisplayName = "CRC2";
        private const string _frameLengthErrorDisplayName = "Frame";
        private const string _frameLengthError1DisplayName = "Frame1";
        private const string _frameLengthError2DisplayName = "Frame2";
        private const string _gapLengthErrorDisplayName = "Gap";
        private const string _gapLengthError1DisplayName = "Gap1";
        private const string _gapLengthError2DisplayName = "Gap2";
        private const string _receiveErrorDisplayName = "RxErr";
        private const string _receiveError1DisplayName = "RxErr1";
        private const string _receiveError2DisplayName = "RxErr2";
        private const string _streamGapCountAxisDisplayName = "Stream";
        private const string _streamGapCountAxis0DisplayName = "Stream0";
        private const string _streamGapCountAxis1DisplayName = "Stream1";
        private const string _linkDownDisplayName = "Down";
        /// <summary>
        /// Addresses of the optional physical link registers; the constructor pings each one and
        /// creates a reader only for those that answer.
        /// </summary>
        private const int _crcErrorAddress = 9;
        private const int _lengthErrorAddress = 10;
        private const int _pllStartupCountAddress = 11;
        private const int _controlAddress = 16;

        [DisplayName("Station")]
        public string Name { get; private set; }

        [Browsable(false)]
        public int PhaseDeviation { get; private set; }

        [DisplayName("PPM")]
        public double FrequencyDeviation { get; private set; }

        /// <summary>
        /// The byte counters stay null when their register did not answer at construction;
        /// CounterState treats null as zero, and Refresh treats a change from null as a change.
        /// </summary>
        [DisplayName(_crcError1DisplayName)]
        public byte? CrcErrorsRing1 { get; private set; }

        [DisplayName(_crcError2DisplayName)]
        public byte? CrcErrorsRing2 { get; private set; }

        [DisplayName(_frameLengthError1DisplayName)]
        public byte? FrameLengthErrorsRing1 { get; private set; }

        [DisplayName(_frameLengthError2DisplayName)]
        public byte? FrameLengthErrorsRing2 { get; private set; }

        [DisplayName(_gapLengthError1DisplayName)]
        public byte? GapLengthErrorsRing1 { get; private set; }

        [DisplayName(_gapLengthError2DisplayName)]
        public byte? GapLengthErrorsRing2 { get; private set; }

        /// <summary>
        /// These totals are accumulated across refreshes, not copied from the device, and stop
        /// growing at uint.MaxValue.
        /// </summary>
        [DisplayName(_receiveError1DisplayName)]
        public uint? ReceiveErrorsRing1 { get; private set; }

        [DisplayName(_receiveError2DisplayName)]
        public uint? ReceiveErrorsRing2 { get; private set; }

        [DisplayName(_streamGapCountAxis0DisplayName)]
        public int? StreamGapCountAxis0 { get; private set; }

        [DisplayName(_streamGapCountAxis1DisplayName)]
        public int? StreamGapCountAxis1 { get; private set; }

        [DisplayName(_linkDownDisplayName)]
        public byte? LinkDown { get; private set; }

        /// <summary>
        /// The checks run in priority order: link down, then saturation, then any error, then
        /// stream gaps, then Normal.
        /// </summary>
        [Browsable(false)]
        public StationHealthCounterState CounterState {
            get {
                // 1) If the link was down, return directly.
                if ((LinkDown ?? 0) > 0) {
                    return StationHealthCounterState.LinkDown;
                }

                // 2) Interpret stream gap errors.
                int streamGaps = 0;
                // The counts are OR'ed together only to learn whether any of them is nonzero.
                if (StreamGapCountAxis0 != null) {
                    streamGaps |= (int)StreamGapCountAxis0;
                }
                if (StreamGapCountAxis1 != null) {
                    streamGaps |= (int)StreamGapCountAxis1;
                }
                var streamGapState =
                    streamGaps > 0 ? StationHealthCounterState.Error : StationHealthCounterState.Normal;

                // 3) Do all the interpretations taking all error bytes together:
                //    - If any saturated, return saturated.
                //    - If any error but no saturation, return error.
                //    - If no error and no saturation return Normal.
                byte anyHardwareError = 0;
                uint anyReceiveError = 0;
                anyHardwareError |= CrcErrorsRing1 ?? 0;
                anyHardwareError |= CrcErrorsRing2 ?? 0;
                anyHardwareError |= FrameLengthErrorsRing1 ?? 0;
                anyHardwareError |= FrameLengthErrorsRing2 ?? 0;
                anyHardwareError |= GapLengthErrorsRing1 ?? 0;
                anyHardwareError |= GapLengthErrorsRing2 ?? 0;
                // A combined hardware byte of 255 forces the receive total to uint.MaxValue, so
                // the Saturated return below also covers saturated hardware counters.
                if (anyHardwareError == 255) {
                    anyReceiveError = uint.MaxValue;
                }
                anyReceiveError |= ReceiveErrorsRing1 ?? 0;
                anyReceiveError |= ReceiveErrorsRing2 ?? 0;
                // Example: CRC1 = 255 gives Saturated; CRC1 = 3 with no receive errors falls into
                // the else branch and returns Error, because the hardware byte is tested there.
                if (anyReceiveError != 0) {
                    // If any error, but no saturation.
                    if (anyReceiveError != uint.MaxValue) {
                        // Any nonzero receive total short of uint.MaxValue is an Error, whatever
                        // the hardware bytes hold.
                        return StationHealthCounterState.Error;
                    }
                } else {
                    if (anyHardwareError != 0) {
                        return StationHealthCounterState.Error;
                    }
                    // If no error and no saturation.
                    if (streamGapState > StationHealthCounterState.Normal) {
                        // Reached only when every counter is zero, so stream gaps alone can still
                        // raise Error.
                        return streamGapState;
                    }
                    return StationHealthCounterState.Normal;
                }
                // Reached only when the receive total is exactly uint.MaxValue, either because it
                // was accumulated there or because it was forced there by the hardware byte.
                return StationHealthCounterState.Saturated;
            }
        }

        /// <summary>
        /// Only the physical link device is required here; a null managementDevice or device leaves
        /// the receive-error or stream-gap parts empty instead of failing.
        /// </summary>
        private StationMonitor(TamDevice device, PhysicalLinkDevice physicalLinkDevice,
            ManagementDevice managementDevice, Func<string> nameFunc) {
            _physicalLinkDevice = physicalLinkDevice;
            _nameFunc = nameFunc;

            // Register 1 is read without a ping, so its upper half must be present for
            // RefreshCore's frequency value.
            _reg1 = new PeripheryReadonlyUInt(_physicalLinkDevice, access: PeripheryAccess.Read, address: 1, blockLength: 32);

            if (physicalLinkDevice.Ping(_crcErrorAddress)) {
                _crcErrorReg = new PeripheryReadonlyUInt(_physicalLinkDevice, access: PeripheryAccess.Read, address: _crcErrorAddress, blockLength: 32);
            }
            if (physicalLinkDevice.Ping(_lengthErrorAddress)) {
                _lengthErrorReg = new PeripheryReadonlyUInt(_physicalLinkDevice, access: PeripheryAccess.Read, address: _lengthErrorAddress, blockLength: 32);
            }
            if (physicalLinkDevice.Ping(_pllStartupCountAddress)) {
                _pllStartupCountReg = new PeripheryReadonlyUInt(_physicalLinkDevice, access: PeripheryAccess.Read, address: _pllStartupCountAddress, blockLength: 32);
            }
            if (physicalLinkDevice.Ping(_controlAddress)) {
                _controlReg = new PeripheryReadonlyUInt(_physicalLinkDevice, access: PeripheryAccess.ReadWrite, address: _controlAddress, blockLength: 32);
            }

            // Only the first two connected units are used, as rings 1 and 2. Their totals start at
            // 0 and not null, because adding to a null nullable in RefreshCore would leave it
            // null.
            if (managementDevice != null) {
                _receiveErrorRegs = managementDevice.Units
                    .Where(unit => unit.IsConnected)
                    .Select(unit => unit.ReceiveErrorCount)
                    .Take(2)
                    .ToArray();
                if (_receiveErrorRegs.Length != 0) {
                    ReceiveErrorsRing1 = 0;
                    if (_receiveErrorRegs.Length > 1) {
                        ReceiveErrorsRing2 = 0;
                    }
                }
            } else {
                _receiveErrorRegs = Array.Empty<PeripheryReadonlyUInt>();
            }
            // device is null for adapters and for stations whose device is not a TamDevice, giving
            // no stream-gap counters and no reset register.
            _streamGapCountRegs = device?.Reg.GetStreamGapCounters() ?? Array.Empty<ITamReadonlyRegister<int>>();
            _resetDiagnosticCountersReg = device?.Reg.GetDiagnosticCounterReset();
        }

        private readonly PhysicalLinkDevice _physicalLinkDevice;
        private readonly Func<string> _nameFunc;
        private readonly PeripheryReadonlyUInt _reg1;
        private readonly PeripheryReadonlyUInt _crcErrorReg;
        private readonly PeripheryReadonlyUInt _lengthErrorReg;
        private readonly PeripheryReadonlyUInt _pllStartupCountReg;
        private readonly PeripheryReadonlyUInt _controlReg;
        private readonly PeripheryReadonlyUInt[] _receiveErrorRegs;
        private readonly ITamReadonlyRegister<int>[] _streamGapCountRegs;
        private readonly ITamRegister<bool> _resetDiagnosticCountersReg;

        /// <summary>
        /// Returns null when the periphery has no physical link device or when construction times
        /// out. A TamException in the first refresh is swallowed, so the monitor is still returned,
        /// with the values that were read before the failure.
        /// </summary>
        private static StationMonitor Create(IPeripheryLayoutOwner station, Func<string> nameFunc) {
            if (station == null) {
                throw new ArgumentNullException(nameof(station));
            }
            var periphery = station.Periphery;
            if (!periphery.Contains(PeripheryDeviceIdentification.PhysicalLink)) {
                return null;
            }
            // TryGetDevice leaves managementDevice null when there is no management device, and
            // the constructor accepts that.
            periphery.TryGetDevice(PeripheryDeviceIdentification.Management, out ManagementDevice managementDevice);
            periphery.TryGetDevice(PeripheryDeviceIdentification.PhysicalLink, out PhysicalLinkDevice physicalLinkDevice);
            StationMonitor result;
            try {
                result = new StationMonitor(((station as TamStation)?.Device as TamDevice), physicalLinkDevice, managementDevice, nameFunc);
            }
            catch (TimeoutException) {
                result = null;
            }
            try {
                result?.RefreshCore();
            }
            catch (TamException) { }
            return result;
        }

        /// <summary>
        /// The name is later placed at the {0} placeholder, for example "Drive (Axis 3)".
        /// </summary>
        private static string FormatDescWithName(string desc) => desc + " ({0})";

        /// <summary>
        /// The name is formatted on every refresh, so a renamed station shows its new name.
        /// </summary>
        public static StationMonitor Create(TamStation station) {
            var desc = FormatDescWithName(station.ShortDescriptionNotName);
            return Create(station, () => string.Format(CultureInfo.CurrentCulture, desc, station.Name));
        }

        public static StationMonitor Create(TamAdapter adapter) {
            var desc = FormatDescWithName(adapter.ShortDescription);
            // Adapters that do not own a periphery layout cannot be monitored and give null.
            return !(adapter is IPeripheryLayoutOwner owner) ? null : Create(owner, () => string.Format(CultureInfo.CurrentCulture, desc, adapter.Name));
        }

        /// <summary>
        /// Properties are assigned in sequence, so an exception from a read leaves the later ones
        /// with their old values.
        /// </summary>
        private void RefreshCore() {
            Name = _nameFunc();

            // Latch is called before the PLL phases are read.
            _physicalLinkDevice.Latch();
            var phases = _physicalLinkDevice.PllPhases.ReadValue();
            PhaseDeviation = phases.Deviation;

            // The signed upper 16 bits of register 1 are scaled so that the int16 range maps to
            // about ±200. For example, 0x0100 gives 256 × 400 / 65536 = 1.5625.
            FrequencyDeviation = (short)(_reg1.ReadValue() >> _controlAddress) * 400.0 / 65536.0;

            // BitConverter follows the machine's byte order; on a little-endian host, bytes 2 and
            // 3 are bits 16–23 and 24–31 of the register.
            if (_crcErrorReg != null) {
                uint regValue = _crcErrorReg.ReadValue();
                byte[] bytes = BitConverter.GetBytes(regValue);
                CrcErrorsRing1 = bytes[2];
                CrcErrorsRing2 = bytes[3];
            }

            // One register holds four byte counters: frame length for rings 1 and 2 in the low
            // bytes, gap length in the high bytes.
            if (_lengthErrorReg != null) {
                uint regValue = _lengthErrorReg.ReadValue();
                byte[] bytes = BitConverter.GetBytes(regValue);
                FrameLengthErrorsRing1 = bytes[0];
                FrameLengthErrorsRing2 = bytes[1];
                GapLengthErrorsRing1 = bytes[2];
                GapLengthErrorsRing2 = bytes[3];
            }

            // Only byte 1 of this register is used, as the link-down count.
            if (_pllStartupCountReg != null) {
                uint regValue = _pllStartupCountReg.ReadValue();
                byte[] bytes = BitConverter.GetBytes(regValue);
                LinkDown = bytes[1];
            }

            // The clamp keeps the sum from wrapping. For example, with a total of 4294967290 and a
            // read of 10, Math.Min(5, 10) adds 5, the total reaches uint.MaxValue, and
            // CounterState reports Saturated.
            if (_receiveErrorRegs.Length != 0) {
                // Increment the local counter by number of errors occurred on station.
                // Detect if the station "reset" its counter. In theory we have to weigh up the
                // number of counts we can miss but in detecting the "reset" of the station,
                // versus the number of resets we are about to count because of this detection.
                // Hopefully, we'll never run into this situation under normal load and duration.
                ReceiveErrorsRing1 = unchecked(
                    ReceiveErrorsRing1 +
                    Math.Min(unchecked((uint)-1 - ReceiveErrorsRing1.GetValueOrDefault()),
                        _receiveErrorRegs[0].ReadValue()));
                if (_receiveErrorRegs.Length > 1) {
                    ReceiveErrorsRing2 = unchecked(
                        ReceiveErrorsRing2 +
                        Math.Min(unchecked((uint)-1 - ReceiveErrorsRing2.GetValueOrDefault()),
                            _receiveErrorRegs[1].ReadValue()));
                }
            }

            // Stream-gap values are copied from the device as they are, not accumulated.
            if (_streamGapCountRegs.Length != 0) {
                StreamGapCountAxis0 = _streamGapCountRegs[0].Read();
                if (_streamGapCountRegs.Length > 1) {
                    StreamGapCountAxis1 = _streamGapCountRegs[1].Read();
                }
            }
        }

        /// <summary>
        /// Snapshots every reported value, refreshes, and compares. Item1 is null when nothing
        /// changed, or else the name followed by each changed value. Item2 tells whether the
        /// link-down count changed, even when other values changed too.
        /// </summary>
        public Tuple<string, bool> Refresh() {
            var oldCrcErrorsRing1 = CrcErrorsRing1;
            var oldCrcErrorsRing2 = CrcErrorsRing2;
            var oldFrameLengthErrorsRing1 = FrameLengthErrorsRing1;
            var oldFrameLengthErrorsRing2 = FrameLengthErrorsRing2;
            var oldGapLengthErrorsRing1 = GapLengthErrorsRing1;
            var oldGapLengthErrorsRing2 = GapLengthErrorsRing2;
            var oldReceiveErrorsRing1 = ReceiveErrorsRing1;
            var oldReceiveErrorsRing2 = ReceiveErrorsRing2;
            var oldStreamGapCountAxis0 = StreamGapCountAxis0;
            var oldStreamGapCountAxis1 = StreamGapCountAxis1;
            var oldLinkDown = LinkDown;
            RefreshCore();

            // Comparing the nullable values counts a change between null and a number as a change.
            var crcChanged = (int?)CrcErrorsRing1 != (int?)oldCrcErrorsRing1;
            var crc2Changed = (int?)CrcErrorsRing2 != (int?)oldCrcErrorsRing2;
            var frameChanged = (int?)FrameLengthErrorsRing1 != (int?)oldFrameLengthErrorsRing1;
            var frame2Changed = (int?)FrameLengthErrorsRing2 != (int?)oldFrameLengthErrorsRing2;
            var gapChanged = (int?)GapLengthErrorsRing1 != (int?)oldGapLengthErrorsRing1;
            var gap2Changed = (int?)GapLengthErrorsRing2 != (int?)oldGapLengthErrorsRing2;
            var rxErrorChanged = ReceiveErrorsRing1 != oldReceiveErrorsRing1;
            var rxError2Changed = ReceiveErrorsRing2 != oldReceiveErrorsRing2;
            var streamGapCount0Changed = StreamGapCountAxis0 != oldStreamGapCountAxis0;
            var streamGapCount1Changed = StreamGapCountAxis1 != oldStreamGapCountAxis1;
            var linkDownChanged = (int?)LinkDown != (int?)oldLinkDown;

            var noneChanged = !(
                crcChanged ||
                crc2Changed ||
                frameChanged ||
                frame2Changed ||
                gapChanged ||
                gap2Changed ||
                rxErrorChanged ||
                rxError2Changed ||
                streamGapCount0Changed ||
                streamGapCount1Changed ||
                linkDownChanged
                );

            string message;
            if (noneChanged) {
                message = null;
            }
            else {
                var messageList = new List<string>(capacity: 4);

                // For example, a CRC1 change from 0 to 3 plus a link-down change to 1 gives
                // "Station (name): CRC1=3, Down=1" once joined below.
                void addError(string name, object value) =>
                    messageList.Add(string.Format("{0}={1}", name, value));
                if (crcChanged) {
                    addError(_crcError1DisplayName, CrcErrorsRing1);
                }
                if (crc2Changed) {
                    addError(_crcError2DisplayName, CrcErrorsRing2);
                }
                if (frameChanged) {
                    addError(_frameLengthError1DisplayName, FrameLengthErrorsRing1);
                }
                if (frame2Changed) {
                    addError(_frameLengthError2DisplayName, FrameLengthErrorsRing2);
                }
                if (gapChanged) {
                    addError(_gapLengthError1DisplayName, GapLengthErrorsRing1);
                }
                if (gap2Changed) {
                    addError(_gapLengthError2DisplayName, GapLengthErrorsRing2);
                }
                if (rxErrorChanged) {
                    addError(_receiveError1DisplayName, ReceiveErrorsRing1);
                }
                if (rxError2Changed) {
                    addError(_receiveError2DisplayName, ReceiveErrorsRing2);
                }
                if (streamGapCount0Changed) {
                    addError(_streamGapCountAxis0DisplayName, StreamGapCountAxis0);
                }
                if (streamGapCount1Changed) {
                    addError(_streamGapCountAxis1DisplayName, StreamGapCountAxis1);
                }
                if (linkDownChanged) {
                    addError(_linkDownDisplayName, LinkDown);
                }

                message = Name + ": " + string.Join(", ", messageList);
            }

            return Tuple.Create(message, linkDownChanged);
        }

        /// <summary>
        /// Clears the locally accumulated receive totals, then asks the device to clear its own
        /// counters in whichever way it supports.
        /// </summary>
        public void Reset() {
            // Local values may have to be reset.
            if (ReceiveErrorsRing1 != null) {
                ReceiveErrorsRing1 = 0;
            }
            if (ReceiveErrorsRing2 != null) {
                ReceiveErrorsRing2 = 0;
            }

            // Depending on actual drive capabilities, only local values or actual drive registers have to be reset.
            if (_controlReg != null) {
                // Sets bit 6 by read-modify-write so the other control bits keep their values. The
                // refresh that follows reads the cleared hardware counters and adds the current
                // receive reads onto the totals just zeroed.
                _controlReg.WriteValue(_controlReg.ReadValue() | (0x1u << 6));
                RefreshCore();
            }
            // A device that has a diagnostic-counter reset register clears its counters with one
            // write; otherwise each stream-gap counter that is also writable is written on its
            // own.
            if (_resetDiagnosticCountersReg != null) {
                _resetDiagnosticCountersReg.Write(true); // Value is ignored by device.
            } else {
                // OfType skips stream-gap registers that cannot be written.
                foreach (var streamGapCountReg in _streamGapCountRegs.OfType<ITamRegister<int>>()) {
                    streamGapCountReg.Write(0); // Value is ignored by device.
                }
            }
        }
    }
}
