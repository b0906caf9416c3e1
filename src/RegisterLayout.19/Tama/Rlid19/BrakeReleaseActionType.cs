using Melbenex.Tam.Rlid19;
using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid19 {
	/// <summary>
	/// VDef: Brake release action
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public enum BrakeReleaseActionType {
		/// <summary>
		/// No action is performed
		/// </summary>
		NoAction = 0,

		/// <summary>
		/// Sets the brake to signal the brakes must be released
		/// </summary>
		SetOut1 = 1,

		/// <summary>
		/// Sets the brake to signal the brakes are closed
		/// </summary>
		SetOut2 = 2,

		/// <summary>
		/// Output, line 0
		/// </summary>
		SetOutput0 = 1,

		/// <summary>
		/// Output, line 1
		/// </summary>
		SetOutput1 = 2,
	}

}
