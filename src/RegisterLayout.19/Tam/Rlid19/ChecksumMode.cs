#pragma warning disable 1591
namespace Melbenex.Tam.Rlid19 {
	using System.ComponentModel;

	/// <summary>
	/// The type description is only a placeholder, and no enhanced converter is attached here,
	/// unlike some other enums.
	/// </summary>
	[Description("x")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	/// <summary>
	/// x
	/// </summary>
	public enum ChecksumMode {
		/// <summary>
		/// Do not test the checksum
		/// </summary>
		[Description("Do not test the checksum")]
		Ignore = 0,
		/// <summary>
		/// Compare the SHA3 (NIST) checksum after HTTP put and after initial loading and during commit
		/// </summary>
		[Description("Compare the SHA3 (NIST) checksum after HTTP put and after initial loading and during commit")]
		Check = 1,
		/// <summary>
		/// Calculate the SHA3 (NIST) checksum then change to mode Check
		/// </summary>
		[Description("Calculate the SHA3 (NIST) checksum then change to mode Check")]
		Calculate = 2,
	};
}
#pragma warning restore 1591
