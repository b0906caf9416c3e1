using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid6 {
	/// <summary>
	/// Characterization of the connected encoder
	/// </summary>
	[Description("Characterization of the connected encoder")]
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public enum EncoderType {
		
		/// <summary>
		/// No encoder used
		/// </summary>
		[Description("No encoder used")]
		NoEncoder,
	}

	/// <summary>
	/// Selection for special firmware features
	/// </summary>
	[Description("Selection for special firmware features")]
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	public enum FirmwareFeatureType {
		
		/// <summary>
		/// Standard behaviour, no special feature active
		/// </summary>
		[Description("Standard behaviour, no special feature active")]
		Standard,
	}
}
