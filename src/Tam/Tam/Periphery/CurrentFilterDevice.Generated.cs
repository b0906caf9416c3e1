namespace Melbenex.Tam.Periphery;

using System.CodeDom.Compiler;
using Melbenex.TriaLink;

public sealed class CurrentFilterDevice : PeripheryDevice {
	#region Fields
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.CurrentFilter;

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public const string DESCRIPTION = "Current filter data (undocumented)";
	#endregion // Fields

	#region Construction

	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	internal CurrentFilterDevice(PeripheryLayout layout, int index)
		:  base(layout, PeripheryDeviceIdentification.CurrentFilter, index, null, "Current filter data (undocumented)") {
	}

	#endregion // Construction
}
