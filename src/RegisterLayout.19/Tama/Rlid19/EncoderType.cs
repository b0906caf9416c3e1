namespace Melbenex.Tama.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using Melbenex.Tama;

	/// <summary>
	/// Encoder Type.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum EncoderType {

		/// <summary>
		/// None
		/// </summary>
		None = 0,

		/// <summary>
		/// RS422 interface
		/// </summary>
		IncrementalRS422 = 1,
		Digital = 1,

		/// <summary>
		/// TTL interface
		/// </summary>
		IncrementalTTL = 3,

		/// <summary>
		/// Analog interface
		/// </summary>
		Analog = 4,

		/// <summary>
		/// Analog interface with EnDat interface
		/// </summary>
		AnalogEndat = 5,

		/// <summary>
		/// Digital interface with EnDat interface
		/// </summary>
		DigitalEndat = 6,

		/// <summary>
		/// Sensorless,
		/// </summary>
		Sensorless = 7,

		/// <summary>
		/// Sensor,
		/// </summary>
		Sensor = 8,

		/// <summary>
		/// Analog with BiSS B interface, default protocol: M1S32,
		/// </summary>
		AnalogBissB = 10,

		/// <summary>
		/// Digital with BiSS B interface, default protocol: M1S32,
		/// </summary>
		DigitalBissB = 11,

		/// <summary>
		/// Analog with BiSS C interface, default protocol: M1S32,
		/// </summary>
		AnalogBissC = 12,

		/// <summary>
		/// Digital with BiSS C interface, default protocol: M1S32,
		/// </summary>
		DigitalBissC = 13,

		/// <summary>
		/// Digital with Tamagawa interface, default protocol: M4S19,
		/// </summary>
		DigitalTamagawa = 17,

		/// <summary>
		/// Digital with Nikon interface, default protocol: M5S18,
		/// </summary>
		DigitalNikon = 19
	}
}
