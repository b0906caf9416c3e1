using System;
using System.ComponentModel;

namespace Melbenex.Firmware {
	/// <summary>Describes firmware.</summary>
	/// <remarks>Immutable.</remarks>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class FirmwareInfo {
		/// <summary>Empty firmware information.</summary>
		public static readonly FirmwareInfo Empty = new FirmwareInfo(null, 0, null);

		internal FirmwareInfo(string name, byte hardwareCompatibility, IFirmwareRelease release) {
			Name = name;
			HardwareCompatibility = hardwareCompatibility;
			// A missing release is replaced by the incoherent placeholder, so Release is never
			// null.
			Release = release ?? IncoherentFirmwareRelease.Instance;
		}

		/// <summary>Gets the firmware's name.</summary>
		/// <remarks>The name is a unique identification string which makes a firmware distinct from all others.</remarks>
		[DisplayName("Firmware"), Description("Unique name of the running firmware used to discriminate applicable firmwares from others.")]
		public string Name { get; }

		/// <summary>
		/// Gets the firmware's supported hardware compatibility.
		/// </summary>
		/// <remarks>
		/// This property should be used to disambiguate between different releases of the firmware that are supported by the same product.
		/// For example most stages are compatible with firmware 235 and 236.
		/// Yet, due to a particular hardware version, 235 is not supported on all ISS 305.
		/// Every firmware only applies to ISS 305 hc1 OR ISS 305 hc8.
		/// </remarks>
		[DisplayName("Hardware compatibility number"),
		Description("Index of the running firmware related to the support of different product revisions.")]
		public byte HardwareCompatibility { get; }

		/// <summary>Gets the version of the firmware's release.</summary>
		/// <remarks>The version is a number for simply distinguishing the firmware from other firmwares with the same name.</remarks>
		[DisplayName("Release version"),
		Description("Version of the running firmware which distinguishes it from other releases of the same development.")]
		public IFirmwareRelease Release { get; }

		/// <summary>
		/// Example: a name "X" with compatibility 8 and release 235 gives "X hc8 235".
		/// </summary>
		public override string ToString() => $"{Name} hc{HardwareCompatibility} {Release}";
	}
}
