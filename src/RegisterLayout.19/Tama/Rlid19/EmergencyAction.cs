namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama;

	/// <summary>
	/// Emergency stop mode.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum EmergencyAction {

		/// <summary>
		/// Emergency-stop the axis and disable it after the axis is idle.
		/// </summary>
		EmergencyStop = 0,

		/// <summary>
		/// Emergency-stop the axis and disable it shortly after.
		/// </summary>
		EmergencyStopDisable = 2,

		/// <summary>
		/// Disable the axis before the axis becomes idle (this will freeze the the axis so after enabling it, it will continue operation).
		/// </summary>
		Disable = 6
	}
}
