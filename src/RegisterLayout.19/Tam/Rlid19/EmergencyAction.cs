#pragma warning disable 1591
namespace Melbenex.Tam.Rlid19 {
	using System.ComponentModel;

	[Description("Specifies the behavior in a fault condition")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	/// <summary>
	/// Specifies the behavior in a fault condition
	/// </summary>
	public enum EmergencyAction {
		/// <summary>
		/// Emergency stop and stay enabled
		/// </summary>
		[Description("Emergency stop and stay enabled")]
		EmergencyStop = 0,
		/// <summary>
		/// Emergency stop and disable
		/// </summary>
		[Description("Emergency stop and disable")]
		EmergencyStopDisable = 2,
		/// <summary>
		/// Disable without stopping
		/// </summary>
		[Description("Disable without stopping")]
		Disable = 6,
	};
}
#pragma warning restore 1591
