namespace Melbenex.Tam.Rlid4 {

	using System.CodeDom.Compiler;
	using System.ComponentModel;

	using Melbenex.Tam.Configuration.Resolving;
	using Melbenex.Tam.Registers.Configuration.Resolving;

	/// <summary>
	/// Register layout 3 to register layout 4 configuration update.
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class Rlid3To4Resolver : Melbenex.Tam.Registers.Configuration.Resolving.RegisterResolver {

		static Rlid3To4Resolver instance;

		internal static Rlid3To4Resolver Instance {
			get {
				lock (typeof(Rlid3To4Resolver)) {
					if (instance == null) {
						instance = new Rlid3To4Resolver();
					}
				}
				return instance;
			}
		}

		internal Rlid3To4Resolver() : base(
			"New features and refactoring, only one axis.",
			3, 
			4, 
			new RegisterUpdateGroup(
				"Parameter renaming.",
				"rlid4#Rlid3To4Resolver._Parameter_renaming._",
				new RegisterReplacement("General/Parameters/EconomicModulation", typeof(bool), "-", "Needs less switching cycles if economic modulation is activated", "General/Parameters/EconomicModulation", 1d, 1d, "Forced to be enabled in all configurations", false, string.Empty, string.Empty, false)
			),
			new RegisterUpdateGroup(
				"Motor parameters changed (axis 1).",
				"rlid4#Rlid3To4Resolver._Motor_parameters_changed__axis_1_._",
				new RegisterAddition("Axes[0]/Parameters/Environment/MotorPeakCurrent", typeof(float), "A", "Motor peak current", "0.0", ResolveUserInteraction.No, ""),
				new RegisterAddition("Axes[0]/Parameters/Environment/MotorNominalCurrent", typeof(float), "A", "Motor nominal current", "0.0", ResolveUserInteraction.No, ""),
				new RegisterAddition("Axes[0]/Parameters/Environment/MotorI2tTimeConstant", typeof(float), "s", "Motor I2T supervision time constant ", "0.0", ResolveUserInteraction.No, ""),
				new RegisterDeletion("Axes[0]/Parameters/Environment/NominalCurrent", "Removed it."),
				new RegisterDeletion("Axes[0]/Parameters/Environment/I2tLimitTime", "Removed it.")
			),
			new RegisterUpdateGroup(
				"Use default position controller parameters for angle tuning.",
				"rlid4#Rlid3To4Resolver._Use_default_position_controller_parameters_for_angle_tuning._",
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Kr", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Tn", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Tv", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/T1", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/PositionErrorLimit", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/IntegratorOutputLimit", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Tdelay", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Ffx", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Ffv", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/Ffa", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/FfxOffset", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/FilterTypeA", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency1A", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor1A", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency2A", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor2A", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/FilterTypeB", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency1B", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor1B", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency2B", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor2B", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/FilterTypeC", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency1C", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor1C", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/EdgeFrequency2C", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/DampingFactor2C", ""),
				new RegisterDeletion("Axes[0]/Parameters/AngleTuningController/OutputLimit", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Kr", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Tn", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Tv", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/T1", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/PositionErrorLimit", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/IntegratorOutputLimit", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Tdelay", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Ffx", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Ffv", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/Ffa", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/FfxOffset", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/FilterTypeA", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency1A", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor1A", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency2A", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor2A", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/FilterTypeB", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency1B", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor1B", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency2B", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor2B", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/FilterTypeC", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency1C", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor1C", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/EdgeFrequency2C", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/DampingFactor2C", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleTuningController/OutputLimit", "")
			),
			new RegisterUpdateGroup(
				"The new firmware supports only one axis.",
				"rlid4#Rlid3To4Resolver._The_new_firmware_supports_only_one_axis._",
				new RegisterDeletion("Axes[1]/Parameters/Environment/CommutationPhasingMethod", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/EnablingMethod", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/MotorBrakeReleaseAction", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/MotorNumberOfPolePairs", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/MotorInvertDirection", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/EncoderType", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/EncoderPitch", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/EncoderCountsPerRevolution", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/EncoderInvertDirection", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/NominalCurrent", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/I2tLimitTime", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/ReferencePosition", ""),
				new RegisterDeletion("Axes[1]/Parameters/Environment/DoIndexLatchHoming", ""),
				new RegisterDeletion("Axes[1]/Parameters/PathPlanner/ModuloPositionMinimum", ""),
				new RegisterDeletion("Axes[1]/Parameters/PathPlanner/ModuloPositionMaximum", ""),
				new RegisterDeletion("Axes[1]/Parameters/PathPlanner/VelocityMaximum", ""),
				new RegisterDeletion("Axes[1]/Parameters/PathPlanner/AccelerationMaximum", ""),
				new RegisterDeletion("Axes[1]/Parameters/PathPlanner/DecelerationMaximum", ""),
				new RegisterDeletion("Axes[1]/Parameters/PathPlanner/EmergencyDeceleration", ""),
				new RegisterDeletion("Axes[1]/Parameters/PathPlanner/JerkMaximum", ""),
				new RegisterDeletion("Axes[1]/Parameters/PathPlanner/DynamicReductionFactor", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/Kr", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/Tn", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/Tv", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/T1", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/PositionErrorLimit", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/IntegratorOutputLimit", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/Tdelay", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/Ffx", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/Ffv", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/Ffa", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/FfxOffset", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/FilterTypeA", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/EdgeFrequency1A", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/DampingFactor1A", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/EdgeFrequency2A", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/DampingFactor2A", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/FilterTypeB", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/EdgeFrequency1B", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/DampingFactor1B", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/EdgeFrequency2B", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/DampingFactor2B", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/FilterTypeC", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/EdgeFrequency1C", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/DampingFactor1C", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/EdgeFrequency2C", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/DampingFactor2C", ""),
				new RegisterDeletion("Axes[1]/Parameters/PositionController/OutputLimit", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleSearch/StartTime", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleSearch/RampRiseTime", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleSearch/RampConstTime", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleSearch/CurrentAmplitude", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleSearch/SineAmplitude", ""),
				new RegisterDeletion("Axes[1]/Parameters/AngleSearch/SineFrequency", ""),
				new RegisterDeletion("Axes[1]/Parameters/CurrentController/KrD", ""),
				new RegisterDeletion("Axes[1]/Parameters/CurrentController/TnD", ""),
				new RegisterDeletion("Axes[1]/Parameters/CurrentController/CurrentErrorLimitD", ""),
				new RegisterDeletion("Axes[1]/Parameters/CurrentController/IntegratorOutputLimitD", ""),
				new RegisterDeletion("Axes[1]/Parameters/CurrentController/OutputLimitD", ""),
				new RegisterDeletion("Axes[1]/Parameters/CurrentController/KrQ", ""),
				new RegisterDeletion("Axes[1]/Parameters/CurrentController/TnQ", ""),
				new RegisterDeletion("Axes[1]/Parameters/CurrentController/CurrentErrorLimitQ", ""),
				new RegisterDeletion("Axes[1]/Parameters/CurrentController/IntegratorOutputLimitQ", ""),
				new RegisterDeletion("Axes[1]/Parameters/CurrentController/OutputLimitQ", "")
			),
			new RegisterUpdateGroup(
				"Filter parameters reorganized (axis 1).",
				"rlid4#Rlid3To4Resolver._Filter_parameters_reorganized__axis_1_._",
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[0]/FilterType", typeof(Melbenex.Tam.Registers.FilterType), "-", "Selected filter type", "Axes[0]/Parameters/PositionController/FilterTypeA", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[0]/EdgeFrequency1", typeof(float), "Hz", "Edge frequency denominator", "Axes[0]/Parameters/PositionController/EdgeFrequency1A", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[0]/DampingFactor1", typeof(float), "1", "Damping factor denominator", "Axes[0]/Parameters/PositionController/DampingFactor1A", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[0]/EdgeFrequency2", typeof(float), "Hz", "Edge frequency numerator", "Axes[0]/Parameters/PositionController/EdgeFrequency2A", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[0]/DampingFactor2", typeof(float), "1", "Damping factor numerator", "Axes[0]/Parameters/PositionController/DampingFactor2A", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[1]/FilterType", typeof(Melbenex.Tam.Registers.FilterType), "-", "Selected filter type", "Axes[0]/Parameters/PositionController/FilterTypeB", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[1]/EdgeFrequency1", typeof(float), "Hz", "Edge frequency denominator", "Axes[0]/Parameters/PositionController/EdgeFrequency1B", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[1]/DampingFactor1", typeof(float), "1", "Damping factor denominator", "Axes[0]/Parameters/PositionController/DampingFactor1B", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[1]/EdgeFrequency2", typeof(float), "Hz", "Edge frequency numerator", "Axes[0]/Parameters/PositionController/EdgeFrequency2B", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[1]/DampingFactor2", typeof(float), "1", "Damping factor numerator", "Axes[0]/Parameters/PositionController/DampingFactor2B", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[2]/FilterType", typeof(Melbenex.Tam.Registers.FilterType), "-", "Selected filter type", "Axes[0]/Parameters/PositionController/FilterTypeC", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[2]/EdgeFrequency1", typeof(float), "Hz", "Edge frequency denominator", "Axes[0]/Parameters/PositionController/EdgeFrequency1C", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[2]/DampingFactor1", typeof(float), "1", "Damping factor denominator", "Axes[0]/Parameters/PositionController/DampingFactor1C", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[2]/EdgeFrequency2", typeof(float), "Hz", "Edge frequency numerator", "Axes[0]/Parameters/PositionController/EdgeFrequency2C", 1d, 0d, "", false, string.Empty, string.Empty, false),
				new RegisterReplacement("Axes[0]/Parameters/PositionController/Filters[2]/DampingFactor2", typeof(float), "1", "Damping factor numerator", "Axes[0]/Parameters/PositionController/DampingFactor2C", 1d, 0d, "", false, string.Empty, string.Empty, false)
			)
		) {

		}
	}
}
