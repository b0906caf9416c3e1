namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;

	/// <summary>
	/// Represents the different types of motors.
	/// </summary>
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1602:EnumerationItemsMustBeDocumented", Justification = "Generated code. Documentation is taken from .xml")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1629:DocumentationTextMustEndWithAPeriod", Justification = "Generated format is not StyleCop conform.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1616:PropertySummaryDocumentationMustBeginWithStandardText", Justification = "Generated format is not StyleCop conform.")]
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum MotorBaseConfiguration : int {
		/// <summary>
		/// No motor.
		/// </summary>
		None = 0,

		/// <summary>
		/// Direct current motor with or without permanent magnets.
		/// </summary>
		DC = 1,

		/// <summary>
		/// Synchronous motor with three-phase per phase currents.
		/// </summary>
		SynchronousAC = 2,

		/// <summary>
		/// Synchronous motor with two-phase per phase currents (single phase motors).
		/// </summary>
		SynchronousTwoPhaseAC = 3,

		/// <summary>
		/// Asynchronous motor with three-phase per phase currents.
		/// </summary>
		AsynchronousAC = 4,

		/// <summary>
		/// Asynchronous motor with two-phase per phase currents (single phase motors).
		/// </summary>
		AsynchronousTwoPhaseAC = 5,

	}
}
