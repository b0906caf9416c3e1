namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama;

	/// <summary>
	/// Mounted encoder hardware.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum EncoderHardware {

		/// <summary>
		/// None
		/// </summary>
		None = 0,

		/// <summary>
		/// X20 Axis 0 Standard
		/// </summary>
		X20_Axis0Standard = 1,

		/// <summary>
		/// X21 Axis 1 Standard
		/// </summary>
		X21_Axis1Standard = 2,

		/// <summary>
		/// X10 Axis 0 Option
		/// </summary>
		X10_Axis0Option = 3,

		/// <summary>
		/// X11 Axis 1 Option
		/// </summary>
		X11_Axis1Option = 4
	}
}
