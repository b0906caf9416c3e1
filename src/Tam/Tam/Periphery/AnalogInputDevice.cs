using System;
using System.CodeDom.Compiler;
using Melbenex.Diagnostics;
using Melbenex.TriaLink;
using static System.FormattableString;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	///		Registers for the configuration of analog inputs.
	/// </summary>
	public sealed class AnalogInputDevice : PeripheryDevice {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.AnalogInput;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const string DESCRIPTION = "Registers for the configuration of analog inputs.";

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal AnalogInputDevice(PeripheryLayout layout, int index) : base(layout, IDENTIFICATION, index, null, DESCRIPTION) {
		}
	}
}
