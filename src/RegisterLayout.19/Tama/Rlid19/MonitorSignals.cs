namespace Melbenex.Tama.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics.CodeAnalysis;

	using Registers;
	using SignalValue = System.Double;
	using SignalValueContainer = System.Double[];

	/// <summary>
	/// Represents a composite at <c>Monitor</c>.
	/// </summary>
	[SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Generated format is not StyleCop conform.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Generated format is not StyleCop conform.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1629:DocumentationTextMustEndWithAPeriod", Justification = "Generated format is not StyleCop conform.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1627:DocumentationTextMustNotBeEmpty", Justification = "Generated format is not StyleCop conform.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1616:PropertySummaryDocumentationMustBeginWithStandardText", Justification = "Generated format is not StyleCop conform.")]
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface MonitorSignals {
		MonitorSummary Summary {
			[TamaRegisterComposite(Offset = 0u, ShadowOffset = 0u)]
			get;
		}

		Monitor BridgeA {
			[TamaRegisterComposite(Offset = 72u, ShadowOffset = 72u)]
			get;
		}

		Monitor BridgeB {
			[TamaRegisterComposite(Offset = 152u, ShadowOffset = 152u)]
			get;
		}

		Monitor BridgeC {
			[TamaRegisterComposite(Offset = 232u, ShadowOffset = 232u)]
			get;
		}

		Monitor SafetyA {
			[TamaRegisterComposite(Offset = 312u, ShadowOffset = 312u)]
			get;
		}

		Monitor SafetyB {
			[TamaRegisterComposite(Offset = 392u, ShadowOffset = 392u)]
			get;
		}

		MonitorMotorTemperatureSignals MotorTemperature {
			[TamaRegisterComposite(Offset = 472u, ShadowOffset = 472u)]
			get;
		}

		MonitorTcuSignals Tcu {
			[TamaRegisterComposite(Offset = 544u, ShadowOffset = 544u)]
			get;
		}

		MonitorOptionSignals OptionA {
			[TamaRegisterComposite(Offset = 616u, ShadowOffset = 616u)]
			get;
		}

		MonitorOptionSignals OptionB {
			[TamaRegisterComposite(Offset = 696u, ShadowOffset = 696u)]
			get;
		}

	}
}
