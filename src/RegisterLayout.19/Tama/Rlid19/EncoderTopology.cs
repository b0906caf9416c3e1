namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama;

	/// <summary>
	/// Configures which encoders are internally used for position feedback.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum EncoderTopology {

		/// <summary>
		/// Standard encoder connected to the position channel and option encoder to the communication channel.
		/// </summary>
		Standard = 0,

		/// <summary>
		/// Option encoder connected to the position channel and standard encoder to the velocity channel.
		/// </summary>
		OptionA = 1,

		/// <summary>
		/// Option encoder connected to the position channel and standard encoder to the communication channel.
		/// </summary>
		OptionB = 2,

		/// <summary>
		/// Option encoder connected to the position channel and interpolated standard encoder to the communication channel.
		/// </summary>
		OptionC = 3
	}
}
