#pragma warning disable 1591
namespace Melbenex.Tam.Rlid19 {
	using System.ComponentModel;

	[Description("Topology of the controllers")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	[TypeConverter(typeof(global::Melbenex.ComponentModel.EnhancedEnumConverter<ControllerTopology>))]
	/// <summary>
	/// Topology of the controllers
	/// </summary>
	public enum ControllerTopology {
		/// <summary>
		/// Standard mode with two independent axes
		/// </summary>
		[Description("Standard mode with two independent axes")]
		Standard = 0,
		/// <summary>
		/// One position controller drives two motors through two currentControllers
		/// </summary>
		[Description("One position controller drives two motors through two currentControllers")]
		[global::System.Obsolete("not tested yet")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		OnePositionTwoMotors = 1,
		/// <summary>
		/// PathPlanner0 drives linear position and pathplanner1 drives rotational position. Position controllers are in motor coordinate system
		/// </summary>
		[Description("PathPlanner0 drives linear position and pathplanner1 drives rotational position. Position controllers are in motor coordinate system")]
		[global::System.Obsolete("not tested yet")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		SimpleGantry = 2,
		/// <summary>
		/// PathPlanner0 drives linear position and pathplanner1 drives rotational position. Position controllers are in lin/rot coordinate system
		/// </summary>
		[Description("PathPlanner0 drives linear position and pathplanner1 drives rotational position. Position controllers are in lin/rot coordinate system")]
		MimoGantry = 3,
	};
}
#pragma warning restore 1591
