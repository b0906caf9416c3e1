using System;
using System.CodeDom.Compiler;
using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
	public struct MonitorFirmwareControl {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private uint rawValue;
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal MonitorFirmwareControl(uint rawValue) => this.rawValue = rawValue;
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public MonitorFirmwareControl(bool baseImage, bool delete, bool startCode, bool verify) => rawValue = (uint)((baseImage ? 1 : 0) << 3 | (delete ? 1 : 0) << 2 | (startCode ? 1 : 0) << 1 | (verify ? 1 : 0));
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool BaseImage {
			get => (rawValue & 0x8) >> 3 == 1;
			set => rawValue = (uint)((rawValue & 0xfffffff7) | ((value ? 1 : 0) << 3));
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Delete {
			get => (rawValue & 0x4) >> 2 == 1;
			set => rawValue = (uint)((rawValue & 0xfffffffb) | ((value ? 1 : 0) << 2));
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool StartCode {
			get => (rawValue & 0x2) >> 1 == 1;
			set => rawValue = (uint)((rawValue & 0xfffffffd) | ((value ? 1 : 0) << 1));
		}
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Verify {
			get => (rawValue & 0x1) == 1;
			set => rawValue = (uint)((rawValue & 0xfffffffe) | (value ? 1 : 0));
		}
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Compares two <see cref="MonitorFirmwareControl"/> values for equality.
		/// </summary>
		/// <param name="v1">A <see cref="MonitorFirmwareControl"/> value.</param>
		/// <param name="v2">A <see cref="MonitorFirmwareControl"/> value.</param>
		/// <returns><see langword="true"/> if both values are equal; otherwise <see langword="false"/>.</returns>
		/////////////////////////////////////////////////////////////////////
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(MonitorFirmwareControl v1, MonitorFirmwareControl v2) => v1.Equals(v2);
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Compares two <see cref="MonitorFirmwareControl"/> values for inequality.
		/// </summary>
		/// <param name="v1">A <see cref="MonitorFirmwareControl"/> value.</param>
		/// <param name="v2">A <see cref="MonitorFirmwareControl"/> value.</param>
		/// <returns><see langword="true"/> if both values are unequal; otherwise <see langword="false"/>.</returns>
		/////////////////////////////////////////////////////////////////////
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(MonitorFirmwareControl v1, MonitorFirmwareControl v2) => !v1.Equals(v2);
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Implicit cast from <see cref="uint"/> to a <see cref="MonitorFirmwareControl"/> value.
		/// </summary>
		/// <param name="value">The raw value.</param>
		/// <returns>A <see cref="MonitorFirmwareControl"/> value.</returns>
		/////////////////////////////////////////////////////////////////////
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator MonitorFirmwareControl(uint value) => new MonitorFirmwareControl(value);
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Implicit cast from a <see cref="MonitorFirmwareControl"/> to <see cref="uint"/>.
		/// </summary>
		/// <param name="value">A <see cref="MonitorFirmwareControl"/> value.</param>
		/// <returns>The corresponding raw value.</returns>
		/////////////////////////////////////////////////////////////////////
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(MonitorFirmwareControl value) => value.rawValue;
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Explicit cast from <see cref="uint"/> to a <see cref="MonitorFirmwareControl"/> value.
		/// </summary>
		/// <param name="value">The raw value.</param>
		/// <returns>A <see cref="MonitorFirmwareControl"/> value.</returns>
		/////////////////////////////////////////////////////////////////////
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static MonitorFirmwareControl ToMonitorFirmwareControl(uint value) => new MonitorFirmwareControl(value);
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Explicit cast a a <see cref="MonitorFirmwareControl"/> to <see cref="uint"/>.
		/// </summary>
		/// <param name="value">A <see cref="MonitorFirmwareControl"/> value.</param>
		/// <returns>The corresponding raw value.</returns>
		/////////////////////////////////////////////////////////////////////
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(MonitorFirmwareControl value) => value.rawValue;
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="other">A <see cref="MonitorFirmwareControl"/> to be compared to current instance.</param>
		/// <returns><see langword="true"/> if the current instance is equal to the other parameter; otherwise <see langword="false"/>.</returns>
		/////////////////////////////////////////////////////////////////////
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(MonitorFirmwareControl other) => rawValue == other.rawValue;
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Compares the current instance with another object of the same type.
		/// </summary>
		/// <param name="obj">An object to be compared to current instance.</param>
		/// <returns><see langword="true"/> if the current instance is equal to the other parameter; otherwise <see langword="false"/>.</returns>
		/////////////////////////////////////////////////////////////////////
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) => obj is MonitorFirmwareControl ? rawValue == ((MonitorFirmwareControl)obj).rawValue : false;
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Returns hash code.
		/// </summary>
		/// <returns>A 32-bit signed hash code.</returns>
		/////////////////////////////////////////////////////////////////////
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() => rawValue.GetHashCode();
	}
	/////////////////////////////////////////////////////////////////////
	/// <summary>Read-only register that allows to control the monitor's firmware.</summary>
	/////////////////////////////////////////////////////////////////////
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryReadonlyMonitorFirmwareControl : PeripheryUInt {
		internal PeripheryReadonlyMonitorFirmwareControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : base(device, name, description, "-", access, address, 32) { }
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Reads the value from the firmware.
		/// </summary>
		/// <returns>The value read from the firmware.</returns>
		/////////////////////////////////////////////////////////////////////
		public new MonitorFirmwareControl ReadValue() => (MonitorFirmwareControl)base.ReadValue();
	}
	/////////////////////////////////////////////////////////////////////
	/// <summary>Register that allows to control the monitor's firmware.</summary>
	/////////////////////////////////////////////////////////////////////
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public class PeripheryMonitorFirmwareControl : PeripheryReadonlyMonitorFirmwareControl {
		internal PeripheryMonitorFirmwareControl(PeripheryDevice device, string name, string description, PeripheryAccess access, uint address) : base(device, name, description, access, address) { }
		/////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Writes the value to the firmware.
		/// </summary>
		/// <param name="value">The <see cref="MonitorFirmwareControl"/> value to be written to the firmware.</param>
		/////////////////////////////////////////////////////////////////////
		public void WriteValue(MonitorFirmwareControl value) => base.WriteValue((uint)value);
	}
}
