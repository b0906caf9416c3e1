namespace Melbenex.Tama.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;

	/// <summary>
	/// Sensor Type where the Motors SENSE wire is connected to
	/// </summary>
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1602:EnumerationItemsMustBeDocumented", Justification = "Generated code. Documentation is taken from .xml")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1629:DocumentationTextMustEndWithAPeriod", Justification = "Generated format is not StyleCop conform.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1616:PropertySummaryDocumentationMustBeginWithStandardText", Justification = "Generated format is not StyleCop conform.")]
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum MotorTemperatureSensorType : int {
		None = 0,

		KTY84 = 1,

		PT1000 = 2,

		PT100 = 3,

		KTY83 = 4,

	}
}
