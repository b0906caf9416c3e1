#pragma warning disable 1591
namespace Melbenex.Tam.Rlid19 {
	using System.ComponentModel;

	[Description("Selector for the commutation phasing method")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	[TypeConverter(typeof(global::Melbenex.ComponentModel.EnhancedEnumConverter<CommutationPhasingMethod>))]
	/// <summary>
	/// Selector for the commutation phasing method
	/// </summary>
	public enum CommutationPhasingMethod {
		/// <summary>
		/// No commutation phasing will be performed (standard for DC motors)
		/// </summary>
		[Description("No commutation phasing will be performed (standard for DC motors)")]
		NoPhasing = 0,
		/// <summary>
		/// Start commutation phasing with rotor alignment, then, after successful alignment, switch to encoder based commutation
		/// </summary>
		[Description("Start commutation phasing with rotor alignment, then, after successful alignment, switch to encoder based commutation")]
		RotorAlignment = 1,
		/// <summary>
		/// Start commutation phasing with rotor alignment, then, after successful alignment, switch to encoder based commutation
		/// </summary>
		[Description("Start commutation phasing with rotor alignment, then, after successful alignment, switch to encoder based commutation")]
		[global::System.Obsolete("Use the RotorAlignment value.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		RotorAlignmentThenEncoder = 1,
		/// <summary>
		/// Start commutation phasing with angle search controller, then, after successful search, switch to encoder based commutation
		/// </summary>
		[Description("Start commutation phasing with angle search controller, then, after successful search, switch to encoder based commutation")]
		AngleSearch = 2,
		/// <summary>
		/// Start commutation phasing with angle search controller, then, after successful search, switch to encoder based commutation
		/// </summary>
		[Description("Start commutation phasing with angle search controller, then, after successful search, switch to encoder based commutation")]
		[global::System.Obsolete("Use the AngleSearch value.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		RotorAngleSearchThenEncoder = 2,
		/// <summary>
		/// Commutation phasing at actual position, then switch to encoder based commutation
		/// </summary>
		[Description("Commutation phasing at actual position, then switch to encoder based commutation")]
		[global::System.Obsolete("Use another value, and set EnablingMethod to AbsoluteEncoderOffsetEncoder or AbsoluteEncoderOffsetDrive instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		PhaseAtPositionThenEncoder = 3,
	};
}
#pragma warning restore 1591
