namespace Melbenex.Tama.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using Melbenex.Tama;

	/// <summary>
	/// Cyclic digital input source (only available in last DigIn version; for older versions use the specific enums; e.g. <see cref="ReferenceInputSource"/>.)
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum DigitalInputSource {

		/// <summary>
		/// Skip evaluation of digital input
		/// </summary>
		Skip = 0,

		/// <summary>
		/// DigIn 1
		/// </summary>
		DigIn1 = 2,

		/// <summary>
		/// DigIn 2
		/// </summary>
		DigIn2 = 3,

		/// <summary>
		/// DigIn 3
		/// </summary>
		DigIn3 = 4,

		/// <summary>
		/// DigIn 4
		/// </summary>
		DigIn4 = 5,

		/// <summary>
		/// DigIn 5
		/// </summary>
		DigIn5 = 6,

		/// <summary>
		/// DigIn 6
		/// </summary>
		DigIn6 = 7,

		/// <summary>
		/// Encoder Index
		/// </summary>
		EncoderIndex = 15,

		/// <summary>
		/// Encoder EncIn0
		/// </summary>
		EncoderEncIn0 = 16,

		/// <summary>
		/// Encoder EncIn1
		/// </summary>
		EncoderEncIn1 = 17,

		/// <summary>
		/// Encoder EncIn2
		/// </summary>
		EncoderEncIn2 = 18,

		/// <summary>
		/// Encoder EncIn3
		/// </summary>
		EncoderEncIn3 = 19,

		/// <summary>
		/// Encoder Option Index
		/// </summary>
		EncoderOptionIndex = 25,

		/// <summary>
		/// Encoder Option EncIn0
		/// </summary>
		EncoderOptionEncIn0 = 26,

		/// <summary>
		/// Encoder Option EncIn1
		/// </summary>
		EncoderOptionEncIn1 = 27,

		/// <summary>
		/// Encoder Option EncIn2
		/// </summary>
		EncoderOptionEncIn2 = 28,

		/// <summary>
		/// Encoder Option EncIn3
		/// </summary>
		EncoderOptionEncIn3 = 29,

		/// <summary>
		/// Position error
		/// </summary>
		PositionError = 35,

		/// <summary>
		/// Out of current window
		/// </summary>
		Current = 36
	}
}
