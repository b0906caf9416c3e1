namespace Melbenex.Tam.Periphery {
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;
	using System.IO.Ports;
	using System.Xml.Serialization;
	using Melbenex.Tam;
	using Melbenex.Tam.Periphery.Segment;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam.Registers.Esi;
	using Melbenex.Tam.Registers.Tags;
	using Melbenex.Tam.Registers.Tags.Common;
	using Melbenex.TriaLink;
	
	/// <summary>
	/// Peripheral device providing access information about a possibly connected secondary FPGA.
	/// </summary>
	internal sealed class SecondaryFpgaAccessADevice : PeripheryDevice {
		/// <summary>
		/// Device identification code of the <see cref="SecondaryFpgaAccessADevice"/>.<br/>
		/// Use this constant to decide the specific type of a peripheral device that you get from the <see cref="PeripheralDevices"/> property.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.SecondaryFpgaAccessA;
		
		/// <summary>
		/// Device description of the <see cref="SecondaryFpgaAccessADevice"/>.
		/// </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public const string DESCRIPTION = "Peripheral device providing access information about a possibly connected secondary FPGA.";
	}
}
