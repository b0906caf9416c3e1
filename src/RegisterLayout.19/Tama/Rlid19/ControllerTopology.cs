namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama;

	/// <summary>
	/// Describes whether this axis is a stand alone axis, as one of two axes to control a single axis gantry or a simple gantry supervisor.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum ControllerTopology {

		/// <summary>
		/// Stand-alone mode.
		/// </summary>
		Standard = 0,

		/// <summary>
		/// Axis is working together with a second axis to controlling a gantry as the same actual position.
		/// </summary>
		OnePositionTwoMotors = 1,

		/// <summary>
		/// Axis is working together with a second axis to controlling a gantry by software means.
		/// </summary>
		SimpleGantry = 2,

		/// <summary>
		/// Axis is working together with a second axis to controlling a gantry combining FPGA implementation and software means.
		/// </summary>
		MimoGantry = 3
	}
}
