namespace Melbenex.Tama.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;

	using Registers;
	using SignalValue = System.Double;
	using SignalValueContainer = System.Double[];

	/// <summary>
	/// Represents a composite at <c>MotorParameter</c>.
	/// </summary>
	[SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Generated format is not StyleCop conform.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1118:ParameterMustNotSpanMultipleLines", Justification = "Generated format is not StyleCop conform.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1629:DocumentationTextMustEndWithAPeriod", Justification = "Generated format is not StyleCop conform.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1627:DocumentationTextMustNotBeEmpty", Justification = "Generated format is not StyleCop conform.")]
	[SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1616:PropertySummaryDocumentationMustBeginWithStandardText", Justification = "Generated format is not StyleCop conform.")]
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface MotorParameter {
		/// <summary>
		/// Configures the driver for the respective motor type.
		/// </summary>
		MotorBaseConfiguration Type {
			[TamaRegisterLoad(Offset = 0u)]
			get; 

			[TamaRegisterStore(Offset = 0u)]
			set;
		}

		BrakeReleaseActionType BrakeReleaseAction {
			[TamaRegisterLoad(Offset = 4u)]
			get; 

			[TamaRegisterStore(Offset = 4u)]
			set;
		}

		/// <summary>
		/// Holdup time for <c>Motor.State.Braked</c> in seconds until <c>Motor.State.Ready</c>.
		/// </summary>
		float BrakeHoldTime {
			[TamaRegisterLoad(Offset = 8u)]
			get; 

			[TamaRegisterStore(Offset = 8u)]
			set;
		}

		/// <summary>
		/// Indicates whether the current setpoint has to be inverted.
		/// </summary>
		bool InvertDirection {
			[TamaRegisterLoad(Offset = 12u)]
			get; 

			[TamaRegisterStore(Offset = 12u)]
			set;
		}

		/// <summary>
		/// Holds the configured number of pole pairs.
		/// </summary>
		int PolePairs {
			[TamaRegisterLoad(Offset = 16u)]
			get; 

			[TamaRegisterStore(Offset = 16u)]
			set;
		}

		int EncoderCountsPerMotorRevolution {
			[TamaRegisterLoad(Offset = 20u)]
			get; 

			[TamaRegisterStore(Offset = 20u)]
			set;
		}

		float PeakCurrent {
			[TamaRegisterLoad(Offset = 24u)]
			get; 

			[TamaRegisterStore(Offset = 24u)]
			set;
		}

		float NominalCurrent {
			[TamaRegisterLoad(Offset = 28u)]
			get; 

			[TamaRegisterStore(Offset = 28u)]
			set;
		}

		float CurrentSquareTime {
			[TamaRegisterLoad(Offset = 32u)]
			get; 

			[TamaRegisterStore(Offset = 32u)]
			set;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
			[TamaRegisterLoad(Offset = 36u)]
			get; 
		}

		LimitSwitchParameter LimitSwitch {
			[TamaRegisterComposite(Offset = 40u, ShadowOffset = 40u)]
			get;
		}

		MotorTemperatureSensorType TemperatureSensorType {
			[TamaRegisterLoad(Offset = 56u)]
			get; 

			[TamaRegisterStore(Offset = 56u)]
			set;
		}

		float TemperatureUpperLimit {
			[TamaRegisterLoad(Offset = 60u)]
			get; 

			[TamaRegisterStore(Offset = 60u)]
			set;
		}

	}
}
