#warning The experimental features are enabled
#pragma warning disable 1591

namespace Melbenex.Tam.Rlid19 {
	using Melbenex.TriaLink;
	using System;
	using System.ComponentModel;
	using Melbenex.Tam;


	/// <summary>
	/// Source of the trigger of the position latch feature
	/// </summary>
	[Description("Source of the trigger of the position latch feature")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "24140")]
	public enum GlobalSource {

		/// <summary>
		/// Latch input is the encoderIndex
		/// </summary>
		[Description("Latch input is the encoderIndex")]
		Index = 1,

		/// <summary>
		/// Latch input is the enc io 0
		/// </summary>
		[Description("Latch input is the enc io 0")]
		EncIn0 = 2,

		/// <summary>
		/// Latch input is the enc io 1
		/// </summary>
		[Description("Latch input is the enc io 1")]
		EncIn1 = 3,

		/// <summary>
		/// Latch input is the enc io 2
		/// </summary>
		[Description("Latch input is the enc io 2")]
		EncIn2 = 4,

		/// <summary>
		/// Latch input is the enc io 3
		/// </summary>
		[Description("Latch input is the enc io 3")]
		EncIn3 = 5,

	}
}
