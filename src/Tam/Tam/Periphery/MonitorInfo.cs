using System;
using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
    /// <summary>
    /// Provides known information on monitor devices as 'TOP7', the additional monitor modules like
    /// 'TOU1' (current measurement), the tan bridge monitoring 'TAN' module or the logic monitoring
    /// 'TOA', if monitoring occurs in a digital axis controller (also known as logic monitor).
    /// </summary>
    public class MonitorInfo {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="prefix">Prefix by which peripheral device names are prefixed.</param>
        /// <param name="name">Name of firmware.</param>
        /// <param name="deviceFactory">Instantiates monitor device. <see langword="null"/> results
        ///   in just <see cref="MonitorControllerDevice"/>. Otherwise, it needs to return a non-<see
        ///   langword="null"/> device. The <see cref="Int32"/> parameter <c>index</c> denotes the
        ///   index of the device configured for the given <see cref="MonitorInfo"/> and <c>option</c>
        ///   the legacy location number of the available option device.</param>
        /// <param name="isOptional">Indicates whether module is optional.</param>
        private MonitorInfo(string prefix, string name, Func<PeripheryLayout, int, int, MonitorControllerDevice> deviceFactory, bool isOptional) {
            Prefix = prefix;
            Name = name;
            // When no factory is given, a plain MonitorControllerDevice named after the module is
            // created and the option number is ignored.
            DeviceFactory = deviceFactory ?? ((l,index,_) => new MonitorControllerDevice(l, index, name));
            IsOptional = isOptional;
        }

        private MonitorInfo(string prefix, string name, Func<PeripheryLayout, int, int, MonitorControllerDevice> deviceFactory) : this(prefix, name, deviceFactory, false) {

        }

        private MonitorInfo(string prefix, string name) : this(prefix, name, null) {

        }

        internal Func<PeripheryLayout, int, int, MonitorControllerDevice> DeviceFactory { get; }

        internal bool IsOptional { get; }

        /// <summary>
        /// Gets the module name.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets this monitor's common device prefix.
        /// </summary>
        public string Prefix { get; }

        const string Logic = "LogicMonitor";
        const string Bridge = "BridgeMonitor";
        const ushort BridgeHwid = 0xf21; // TAN
        const string Tou1 = "TOU1";
        const string SafetyA = "SafetyMonitorA";
        const string SafetyDigIoA = "SafetyDigIoMonitorA";
        const string SafetyDigIoB = "SafetyDigIoMonitorB";

        /// <summary>
        /// GetMonitorInfo returns the first entry whose prefix matches the name, so an entry must
        /// come before any other entry whose prefix is a leading part of its own.
        /// </summary>
        static readonly MonitorInfo[] KnownMonitors = {
                new MonitorInfo("MonLogic", Logic, (l,i,_) => new SafetyMonitorDevice(l, i, Logic)),
                new MonitorInfo("MonBridge", Bridge, (l,i,_) => {
                    // Counts bridge monitors already placed at lower indices of this layout. This
                    // relies on devices being created in ascending index order.
                    var bridgeMonitors = Enumerable.Range(0, i)
                        .Where(j => l.Contains(PeripheryDeviceIdentification.MonitorController, j))
                        .Select(j => (MonitorControllerDevice)l.GetDevice(PeripheryDeviceIdentification.MonitorController, j))
                        .Where(d => HardwareIdentification.GetTypeWithoutOptions(d.HardwareIdCache) == BridgeHwid);
                    var letter = bridgeMonitors.Count();
                    // The first bridge keeps the bare name, and each later one gets a letter from
                    // its count: the second becomes "BridgeMonitorB", the third "BridgeMonitorC".
                    var bridge = letter == 0 ? Bridge : Bridge + ((char)('A' + letter));
                    // When a second bridge appears, the first one is renamed to "BridgeMonitorA"
                    // so that both names carry a letter.
                    if (letter == 1) {
                        bridgeMonitors.First().Name += 'A';
                    }
                    return new MonitorControllerDevice(l, i, bridge);
                }),
                new MonitorInfo("MonMotTemp", "MotorTempMonitor"),
                new MonitorInfo("MonTcu", "TcuMonitor"),
                new MonitorInfo("MonTc", "TcMonitor"),
                new MonitorInfo("MonSafetyA", SafetyA, (l,i,_) => new SafetyMonitorDevice(l, i, SafetyA)),
                new MonitorInfo("MonSafetyB", "SafetyMonitorB"),
                new MonitorInfo("MonSafetyDigIoA", SafetyDigIoA, (l,i,_) => SafetyMonitorDevice.Create(l, i, SafetyDigIoA)),
                new MonitorInfo("MonSafetyDigIoB", SafetyDigIoB, (l,i,_) => SafetyMonitorDevice.Create(l, i, SafetyDigIoB)),
                new MonitorInfo("MonDigIo", "DigIoMonitor"),
                new MonitorInfo("MonTou1", Tou1, (l,i,o) => new MonitorControllerDevice(l, i, Tou1 + GetOptionModuleLocationPostfix(o)), true),
            };
        /// <summary>
        /// Maps the option location to a letter, for example 0 gives " (A)" and 2 gives " (C)".
        /// </summary>
        internal static string GetOptionModuleLocationPostfix(int index) => " (" + (char)('A' + index) + ")";

        /// <summary>
        /// Gets the <see cref="MonitorInfo"/> of a given monitor module.
        /// </summary>
        /// <param name="name">The firmware name of the module.</param>
        public static MonitorInfo GetMonitorInfo(string name) =>
            KnownMonitors.FirstOrDefault(mi =>
                 name.StartsWith(mi.Prefix, StringComparison.Ordinal)) ??
            // In case a TOUx was used (proto execution), the MonitorInfo shall still be returned.
            new MonitorInfo(null, name);

        /// <summary>
        /// Gets the <see cref="MonitorInfo"/> of a given monitoring module.
        /// </summary>
        /// <param name="device">The device to read the firmware name.</param>
        public static MonitorInfo GetMonitorInfo(MonitorControllerDevice device) =>
            GetMonitorInfo(TamStation.GetFirmwareName(device.HardwareId.ReadValue()));
    }
}
