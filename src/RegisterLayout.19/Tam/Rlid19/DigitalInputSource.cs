#pragma warning disable 1591
namespace Melbenex.Tam.Rlid19 {
	using System.ComponentModel;

	[Description("Select the device that is used as digital input source")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	/// <summary>
	/// Select the device that is used as digital input source
	/// </summary>
	public enum DigitalInputSource {
		/// <summary>
		/// No input
		/// </summary>
		[Description("No input")]
		Skip = 0,
		/// <summary>
		/// The 24V digital input 1
		/// </summary>
		[Description("The 24V digital input 1")]
		DigIn1 = 2,
		/// <summary>
		/// The 24V digital input 2
		/// </summary>
		[Description("The 24V digital input 2")]
		DigIn2 = 3,
		/// <summary>
		/// The 24V digital input 3
		/// </summary>
		[Description("The 24V digital input 3")]
		DigIn3 = 4,
		/// <summary>
		/// The 24V digital input 4
		/// </summary>
		[Description("The 24V digital input 4")]
		DigIn4 = 5,
		/// <summary>
		/// The 24V digital input 5
		/// </summary>
		[Description("The 24V digital input 5")]
		DigIn5 = 6,
		/// <summary>
		/// The 24V digital input 6
		/// </summary>
		[Description("The 24V digital input 6")]
		DigIn6 = 7,
		/// <summary>
		/// The standard encoder index of this axis
		/// </summary>
		[Description("The standard encoder index of this axis")]
		EncoderIndex = 15,
		/// <summary>
		/// The standard encoder EncIn0 of this axis
		/// </summary>
		[Description("The standard encoder EncIn0 of this axis")]
		EncoderEncIn0 = 16,
		/// <summary>
		/// The standard encoder EncIn1 of this axis
		/// </summary>
		[Description("The standard encoder EncIn1 of this axis")]
		EncoderEncIn1 = 17,
		/// <summary>
		/// The standard encoder EncIn2 of this axis
		/// </summary>
		[Description("The standard encoder EncIn2 of this axis")]
		EncoderEncIn2 = 18,
		/// <summary>
		/// The standard encoder EncIn3 of this axis
		/// </summary>
		[Description("The standard encoder EncIn3 of this axis")]
		EncoderEncIn3 = 19,
		/// <summary>
		/// The option encoder index of this axis
		/// </summary>
		[Description("The option encoder index of this axis")]
		EncoderOptionIndex = 25,
		/// <summary>
		/// The option encoder EncIn0 of this axis
		/// </summary>
		[Description("The option encoder EncIn0 of this axis")]
		EncoderOptionEncIn0 = 26,
		/// <summary>
		/// The option encoder EncIn1 of this axis
		/// </summary>
		[Description("The option encoder EncIn1 of this axis")]
		EncoderOptionEncIn1 = 27,
		/// <summary>
		/// The option encoder EncIn2 of this axis
		/// </summary>
		[Description("The option encoder EncIn2 of this axis")]
		EncoderOptionEncIn2 = 28,
		/// <summary>
		/// The option encoder EncIn3 of this axis
		/// </summary>
		[Description("The option encoder EncIn3 of this axis")]
		EncoderOptionEncIn3 = 29,
		/// <summary>
		/// Stop searching when the MasterError gets outside of the threshold
		/// </summary>
		[Description("Stop searching when the MasterError gets outside of the threshold")]
		PositionError = 35,
		/// <summary>
		/// Stop searching when the Current (sum of the two position controller branches without feedforward part) gets outside of the threshold
		/// </summary>
		[Description("Stop searching when the Current (sum of the two position controller branches without feedforward part) gets outside of the threshold")]
		Current = 36,
	};
}
#pragma warning restore 1591
