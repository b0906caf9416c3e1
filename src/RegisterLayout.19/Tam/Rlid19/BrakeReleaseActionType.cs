#pragma warning disable 1591
namespace Melbenex.Tam.Rlid19 {
	using System.ComponentModel;

	/// <summary>
	/// The obsolete SetOutput0 and SetOutput1 share the values 1 and 2 with SetOut1 and SetOut2, so
	/// conversion by value, such as ToString, may return either name.
	/// </summary>
	[Description("How to release the motor brake during axis enabling")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	[TypeConverter(typeof(global::Melbenex.ComponentModel.EnhancedEnumConverter<BrakeReleaseActionType>))]
	/// <summary>
	/// How to release the motor brake during axis enabling
	/// </summary>
	public enum BrakeReleaseActionType {
		/// <summary>
		/// There is no brake to release
		/// </summary>
		[Description("There is no brake to release")]
		NoAction = 0,
		/// <summary>
		/// Set digital output 1
		/// </summary>
		[Description("Set digital output 1")]
		SetOut1 = 1,
		/// <summary>
		/// Set digital output 2
		/// </summary>
		[Description("Set digital output 2")]
		SetOut2 = 2,
		/// <summary>
		/// Digital Output 1
		/// </summary>
		[Description("Digital Output 1")]
		[global::System.Obsolete("The digital output numbering was changed from {0,1} to {1,2} for consistency to the naming of the hardware. The value is now named SetOut1.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		SetOutput0 = 1,
		/// <summary>
		/// Digital Output 2
		/// </summary>
		[Description("Digital Output 2")]
		[global::System.Obsolete("The digital output numbering was changed from {0,1} to {1,2} for consistency to the naming of the hardware. The value is now named SetOut2.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		SetOutput1 = 2,
	};
}
#pragma warning restore 1591
