using System;
using System.CodeDom.Compiler;
using Melbenex.Diagnostics;
using Melbenex.TriaLink;
using static System.FormattableString;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	///		Registers for the configuration of analog outputs.
	/// </summary>
	public sealed class AnalogOutputDevice : PeripheryDevice {
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.AnalogOutput;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const string DESCRIPTION = "Registers for the configuration of analog outputs.";

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal AnalogOutputDevice(PeripheryLayout layout, int index) : base(layout, IDENTIFICATION, index, null, DESCRIPTION) {
		}
	}
}
