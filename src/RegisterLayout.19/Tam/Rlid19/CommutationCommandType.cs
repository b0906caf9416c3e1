#pragma warning disable 1591
namespace Melbenex.Tam.Rlid19 {
	using System.ComponentModel;

	[Description("Commutation Commands")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	/// <summary>
	/// Commutation Commands
	/// </summary>
	public enum CommutationCommandType {
		/// <summary>
		/// No command
		/// </summary>
		[Description("No command")]
		None = 0,
		/// <summary>
		/// Force angle search during next enable
		/// </summary>
		[Description("Force angle search during next enable")]
		Invalidate = 1,
		/// <summary>
		/// Start a phasing sequence from enabled or disabled state and return to the same state afterwards
		/// </summary>
		[Description("Start a phasing sequence from enabled or disabled state and return to the same state afterwards")]
		StartPhasing = 4,
		/// <summary>
		/// Start a phasing sequence from enabled or disabled state and return to the same state afterwards when saving the encoder has finished
		/// </summary>
		[Description("Start a phasing sequence from enabled or disabled state and return to the same state afterwards when saving the encoder has finished")]
		StartPhasingAndSaveEncoder = 5,
		/// <summary>
		/// Start a phasing sequence from enabled or disabled state then zero the encoder. Requires phasing method RotorAlignment
		/// </summary>
		[Description("Start a phasing sequence from enabled or disabled state then zero the encoder. Requires phasing method RotorAlignment")]
		StartPhasingAndZeroEncoder = 8,
		/// <summary>
		/// Invalidate the encoder commutation nameplate. Requires disabled axis
		/// </summary>
		[Description("Invalidate the encoder commutation nameplate. Requires disabled axis")]
		InvalidateEncoder = 10,
	};
}
#pragma warning restore 1591
