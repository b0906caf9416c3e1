#pragma warning disable 1591
namespace Melbenex.Tam.Rlid19 {
	using System.ComponentModel;

	[Description("Selector for the enabling method.")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	/// <summary>
	/// Selector for the enabling method.
	/// </summary>
	public enum EnablingMethod {
		/// <summary>
		/// Perform axis enable always with selected phasing method
		/// </summary>
		[Description("Perform axis enable always with selected phasing method")]
		ForcePhasing = 0,
		/// <summary>
		/// Perform first axis enable with selected phasing method. No phasing needed for subsequent axis enables
		/// </summary>
		[Description("Perform first axis enable with selected phasing method. No phasing needed for subsequent axis enables")]
		Automatic = 1,
		/// <summary>
		/// Never use the phasing method
		/// </summary>
		[Description("Never use the phasing method")]
		NoPhasing = 2,
		/// <summary>
		/// The absolute encoder zero corresponds to the Angle specified.
		/// </summary>
		[Description("The absolute encoder zero corresponds to the Angle specified.")]
		AbsoluteEncoder = 6,
		/// <summary>
		/// The phasing offset is stored in the melbenex commutation nameplate of the encoder
		/// </summary>
		[Description("The phasing offset is stored in the melbenex commutation nameplate of the encoder")]
		AbsoluteEncoderOffsetEncoder = 7,
		/// <summary>
		/// The phasing offset is stored in the melbenex persistent data, not on the encoder.
		/// </summary>
		[Description("The phasing offset is stored in the melbenex persistent data, not on the encoder.")]
		AbsoluteEncoderOffsetDrive = 8,
	};
}
#pragma warning restore 1591
