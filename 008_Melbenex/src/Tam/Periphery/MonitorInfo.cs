using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Class to map monitor names to monitor devices.
	/// </summary>
	public class MonitorInfo
	{
		/// <summary>
		/// Kept per module so each entry can build its own device; the three ints are passed
		/// through unchanged to the MonitorControllerDevice constructor.
		/// </summary>
		readonly Func<PeripheryLayout, int, int, MonitorControllerDevice> _deviceFactory;

		/// <summary>
		/// Initializes a new instance of the <see cref="MonitorInfo"/> class.
		/// </summary>
		/// <param name="name">The module name.</param>
		/// <param name="deviceFactory">Factory to create 
		/// <see cref="MonitorControllerDevice"/>.</param>
		/// <param name="isOptional">True if the module is optional.</param>
		MonitorInfo(string name,
			Func<PeripheryLayout, int, int, MonitorControllerDevice> deviceFactory,
			bool isOptional) {
			// prefix is name truncated after number, e.g. VO2753MC01A01IOLOG -> VO2753MC
			// so, prefix is monitor-module name
			Prefix = Regex.IsMatch(name, "^VO[0-9]+MC[0-9A-Z]+") ? Regex.Match(name, "^VO[0-9]+MC").Value : name;
			Name = name;
			_deviceFactory = deviceFactory;
			IsOptional = isOptional;
		}

		/// <summary>
		/// Set only from the constructor; the AddOn and VO0805MC entries are the optional ones.
		/// </summary>
		internal bool IsOptional { get; }

		/// <summary>
		/// Monitor module's name (eg. "SO4613MC" or "VO4613MCAddOn").
		/// </summary>
		public string Name { get; }

		/// <summary>
		/// The monitor's prefix to complete module name (e.g. SO4613MC01A01IOLOG = SO4613MC + 01A01IOLOG)
		/// </summary>
		public string Prefix { get; }

		internal Func<PeripheryLayout, int, int, MonitorControllerDevice> DeviceFactory => _deviceFactory;

		/// <summary>
		/// Maps an option index to a slot postfix, three slots per letter: 0 gives "A01", 2 gives
		/// "A03", 3 gives "B01", 8 gives "C03".
		/// </summary>
		internal static string GetOptionModuleLocationPostfix(int index) => $"{(char)('A' + (index / 3))}{(index % 3) + 1:d2}";

		/// <summary>
		/// Returns <see cref="MonitorInfo"/> for the module with 
		/// the given name.
		/// </summary>
		/// <param name="name">The module query name.</param>
		/// <returns>The module <see cref="MonitorInfo"/>.</returns>
		/// <exception cref="ArgumentException"> if no module is found or if
		/// the name is ambiguous.</exception>
		public static MonitorInfo GetMonitorInfo(string name) {
			// Matches by prefix, so a full assembly name such as "VO2753MC01A01IOLOG" finds
			// "VO2753MC". A name that starts with both "VO2753MC" and "VO2753MCAddOn" matches two
			// entries and resolves to the longer one.
			var candidates = MonitorInfos.Where(mi => name.StartsWith(mi.Name, StringComparison.Ordinal)).ToArray();
			candidates = candidates.Where(c => !candidates.Any(o => o.Name.Length > c.Name.Length)).ToArray();
			switch (candidates.Length) {
				case 0:
					throw new ArgumentException($"Can't find module named '{name}'.");
				case 1:
					return candidates[0];
				default:
					throw new ArgumentException($"Module name '{name}' is ambiguous; candidates are {string.Join(", ", candidates.Select(c => c.Name))}.");
			}
		}

		/// <summary>
		/// Returns <see cref="MonitorInfo"/> for the given device.
		/// </summary>
		/// <param name="device">The monitor controller device.</param>
		/// <returns>The module that the monitor controller device belongs to.</returns>
		/// <exception cref="ArgumentException">if no module is found.</exception>
		public static MonitorInfo GetMonitorInfo(MonitorControllerDevice device) {
			// The assembly name at this device's position is resolved through the same prefix
			// lookup, so it throws when no module matches.
			string an = device.Layout.AcquireAssemblyName(device.CluPosition, device.CpuId);
			return GetMonitorInfo(an);
		}

		/// <summary>
		/// The nine generated entries run from "VO0805MCA01" to "VO0805MCC03" and are all optional;
		/// order here does not matter because lookup takes the longest matching name.
		/// </summary>
		static readonly IEnumerable<MonitorInfo> MonitorInfos =
			new[] {
				new MonitorInfo("VO2753MC", (l, i, a) => new MonitorControllerDevice(l, i, a), false),
				new MonitorInfo("VO4613MC", (l, i, a) => new MonitorControllerDevice(l, i, a), false),
				new MonitorInfo("VO5012MC", (l, i, o) => new MonitorControllerDevice(l, i, o), false),
				new MonitorInfo("SO4613MC", (l, i, a) => new MonitorControllerDevice(l, i, a), false),
				new MonitorInfo("VO2753MCAddOn",
					(l, i, o) => new MonitorControllerDevice(l, i, o),
					true),
				new MonitorInfo("VO4613MCAddOn",
					(l, ai, o) => new MonitorControllerDevice(l, ai, o),
					true)
			}.Concat(
				Enumerable.Range(0, 3 * 3).Select(
					v => new MonitorInfo("VO0805MC" + GetOptionModuleLocationPostfix(v), (l, i, o) => new MonitorControllerDevice(l, i, o), true))
			);
	}
}
