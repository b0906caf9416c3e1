namespace Melbenex.Tam.Rlid19
{
	/// <summary>
	/// The gantry statemachine
	/// </summary>
	[System.ComponentModel.Description("The gantry statemachine")]
	[global::System.CodeDom.Compiler.GeneratedCode("RegistersToCsharp.xsl", "32663")]
	public enum GantryState
	{
		/// <summary>
		/// None
		/// </summary>
		[System.ComponentModel.Description("None")]
		Off = 0,

		/// <summary>
		/// Values step by 10, so a state inserted between two others can take an unused number in
		/// between without renumbering the rest.
		/// </summary>
		[System.ComponentModel.Description("")]
		Disabled = 10,

		[System.ComponentModel.Description("")]
		PreparePhasing = 20,

		[System.ComponentModel.Description("")]
		Gantry3Phasing0 = 30,

		[System.ComponentModel.Description("")]
		Gantry3Phasing0End = 40,

		[System.ComponentModel.Description("")]
		Gantry3Phasing1 = 50,

		[System.ComponentModel.Description("")]
		Gantry3PrepareEnable = 60,

		[System.ComponentModel.Description("")]
		Gantry3Enabled = 70,

		[System.ComponentModel.Description("")]
		Gantry3Disable = 80,
	}
}

namespace Melbenex.Tama.Rlid19
{
	/// <summary>
	/// Each member must keep the same name and number as its counterpart in the Melbenex.Tam.Rlid19
	/// GantryState, because both enums describe the same state list with fixed values.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum GantryState
	{
		Off = 0,

		Disabled = 10,

		PreparePhasing = 20,

		Gantry3Phasing0 = 30,

		Gantry3Phasing0End = 40,

		Gantry3Phasing1 = 50,

		Gantry3PrepareEnable = 60,

		Gantry3Enabled = 70,

		Gantry3Disable = 80,
	}
}
