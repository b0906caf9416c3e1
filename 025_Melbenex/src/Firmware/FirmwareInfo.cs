using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Tpl = System.ValueTuple<string, ushort>;

using Melbenex.Configuration;
using Melbenex.Firmware.Composition;

namespace Melbenex.Firmware {
	/// <summary>
	/// Represents a firmware of a connected device or one to be downloaded.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public sealed class FirmwareInfo {

		/// <summary>
		/// Empty firmware information.
		/// </summary>
		public static readonly FirmwareInfo Empty = new FirmwareInfo(null, 0, null);

		/// <summary>
		/// Initializes a new instance of the <see cref="FirmwareInfo"/> class.
		/// </summary>
		public FirmwareInfo(string name, byte hardwareCompatibility, IFirmwareRelease release) {
			Name = name;
			HardwareCompatibility = hardwareCompatibility;
			// A null release is replaced by a shared placeholder, so Release is never null and
			// Empty still reports a release object.
			Release = release ?? IncoherentFirmwareRelease.Instance;
		}

		/// <summary>
		/// Gets the firmware name.
		/// </summary>
		[DisplayName("Firmware")]
		[Description("Unique name of the running firmware used to discriminate applicable firmwares from others.")]
		public string Name { get; }

		/// <summary>
		/// Gets the hardware compatibility nunber.
		/// </summary>
		[DisplayName("Hardware compatibility number")]
		[Description("Index of the running firmware related to the support of different product revisions.")]
		public byte HardwareCompatibility { get; }

		/// <summary>
		/// Release version.
		/// </summary>
		[DisplayName("Release version")]
		[Description("Version of the running firmware which distinguishes it from other releases of the same development.")]
		public IFirmwareRelease Release { get; }

		/// <summary>
		/// Gets the string representation.
		/// </summary>
		public override string ToString()
			=> FirmwareBaseSpec.FormatFirmware(Name, HardwareCompatibility) + " " + Release?.ToString();
	}
}
