namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama;

	/// <summary>
	/// Method for establishing motor electrical home.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum CommutationPhasingMethod {

		/// <summary>
		/// No Phasing. Assumes encoder zero is already at motor electrical zero.
		/// </summary>
		NoPhasing = 0,

		/// <summary>
		/// Rotor Alignment. Electrical zero is determined by applying 50% for 1 second, followed by 1 second of 75%. This assumes a PM synchronous servo motor.
		/// </summary>
		RotorAlignment = 1,

		/// <summary>
		/// Rotor Alignment, then Encoder. Works like rotor alignment. Encoder and motor will be latched.
		/// </summary>
		RotorAlignmentThenEncoder = 1,

		/// <summary>
		/// Angle search. Electrical zero is determined by applying a series of 30%, 50%, 75% 100% current steps at n angular locations. Then encoder and motor will be latched. This assumes the use of a PM synchronous servo motor.
		/// </summary>
		AngleSearch = 2,

		/// <summary>
		/// Rotor Angle Search, then Encoder. Works like angle search. Encoder and motor will be latched.
		/// </summary>
		RotorAngleSearchThenEncoder = 2,

		/// <summary>
		/// Phase at Position. Online electrical zero establishment by inverting motor phases at positions. Then encoder and motor will be latched: electrical zero is successfully set. This assumes the use of a PM synchronous servo motor.
		/// </summary>
		PhaseAtPositionThenEncoder = 3
	}
}
