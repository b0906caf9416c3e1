/*
 * Models the analog input option as a periphery device named "Analog Input" at index 0, casting
 * its secondary identification to the primary type.
 */
namespace Melbenex.Tam
{
	using Melbenex.Tam.Periphery;
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;
	using Diagnostics;
	using Melbenex.TriaLink;

	sealed class AnalogInputOptionDevice : PeripheryDevice {

		internal AnalogInputOptionDevice(PeripheryLayout layout, SecondaryPeripheryDeviceIdentification identification)
		: base(layout, (PeripheryDeviceIdentification)identification, 0, "Analog Input", null) {}
	}
}
