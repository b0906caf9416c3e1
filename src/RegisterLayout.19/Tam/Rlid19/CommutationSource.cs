#pragma warning disable 1591
namespace Melbenex.Tam.Rlid19 {
	using System.ComponentModel;

	[Description("Selector for the encoder that is to be used for the commutation")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	/// <summary>
	/// Selector for the encoder that is to be used for the commutation
	/// </summary>
	public enum CommutationSource {
		/// <summary>
		/// The encoder 0 is used for the commutation
		/// </summary>
		[Description("The encoder 0 is used for the commutation")]
		Encoder0 = 0,
		/// <summary>
		/// The encoder 1 is used for the commutation
		/// </summary>
		[Description("The encoder 1 is used for the commutation")]
		Encoder1 = 1,
	};
}
#pragma warning restore 1591
