using System;
using System.CodeDom.Compiler;
using Melbenex.Diagnostics;
using Melbenex.TriaLink;
using static System.FormattableString;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	///		Digital output configuration registers.
	/// </summary>
	public sealed class DigitalOutputDevice : PeripheryDevice {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.DigitalOutput;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const string DESCRIPTION = "Digital output configuration registers.";

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal DigitalOutputDevice(PeripheryLayout layout, int index) : base(layout, IDENTIFICATION, index, null, DESCRIPTION) {
		}
	}
}
