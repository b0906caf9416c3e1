namespace Melbenex.Tam.Rlid3 {
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.CodeDom.Compiler;
	using Melbenex.Tama.Registers;
	using Melbenex.Tam.Registers;
	using Melbenex.Tam.Registers.Configuration.Resolving;
	using Melbenex.Tam.Registers.Configuration;

	
	[EditorBrowsable(EditorBrowsableState.Never)]
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	internal class Rlid2To3Resolver : RegisterResolver
	{
		static Rlid2To3Resolver instance;
		
		internal static Rlid2To3Resolver Instance {
			get {
				lock(typeof(Rlid2To3Resolver)) {
					if(instance == null) {
						instance = new Rlid2To3Resolver();
					}
				}
				return instance;
			}
		}
		
		internal Rlid2To3Resolver()
			: base("Third filter and power bridge voltage limits.", 2, 3, 
				
				// GROUPS
				new RegisterUpdateGroup[] {
				
				new RegisterUpdateGroup("Introduced upper and lower range parameters.", @"",
					
					new RegisterUpdate[] {
						
						// REPLACEMENTS
						
						new RegisterReplacement(
							@"General/Parameters/PowerBridgeVoltageUpperLimit",
							
							typeof(Single),
							@"V",
							@"Upper limit for the power bridge voltage (BridgeVdd-BridgeVss)",
							
							// Replacement value calculation
							@"General/Parameters/NominalPowerBridgeVoltage",
							1.2,
							0.0,
							
							@"",
							false,
							string.Empty, string.Empty, true
						),
						
						
						new RegisterReplacement(
							@"General/Parameters/PowerBridgeVoltageLowerLimit",
							
							typeof(Single),
							@"V",
							@"Lower limit for the power bridge voltage (BridgeVdd-BridgeVss)",
							
							// Replacement value calculation
							@"General/Parameters/NominalPowerBridgeVoltage",
							0.8,
							0.0,
							
							@"",
							false,
							string.Empty, string.Empty, false
						),
					}
				)
			}
		) {}
		
	}
	
	#region Enumerations
	/// <summary>
	/// Selector for the commutation phasing method
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	[Description("Selector for the commutation phasing method")]
	public enum CommutationPhasingMethod : int {
		
		/// <summary>
		/// No commutation phasing will be performed (standard for DC motors)
		/// </summary>
		[Description("No commutation phasing will be performed (standard for DC motors)")]
		NoPhasing = 0,
		
		/// <summary>
		/// Start commutation phasing with rotor alignment, then, after successful alignment, switch to encoder based commutation
		/// </summary>
		[Description("Start commutation phasing with rotor alignment, then, after successful alignment, switch to encoder based commutation")]
		RotorAlignmentThenEncoder = 1,
		
		/// <summary>
		/// Start commutation phasing with angle search controller, then, after successful search, switch to encoder based commutation
		/// </summary>
		[Description("Start commutation phasing with angle search controller, then, after successful search, switch to encoder based commutation")]
		RotorAngleSearchThenEncoder = 2,
		
		/// <summary>
		/// Commutation phasing at actual position, then switch to encoder based commutation
		/// </summary>
		[Description("Commutation phasing at actual position, then switch to encoder based commutation")]
		PhaseAtPositionThenEncoder = 3,
	}
	
	/// <summary>
	/// Selector for the enabling method
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	[Description("Selector for the enabling method")]
	public enum EnablingMethod : int {
		
		/// <summary>
		/// Perform axis enable always with selected phasing method.
		/// </summary>
		[Description("Perform axis enable always with selected phasing method.")]
		ForcePhasing = 0,
		
		/// <summary>
		/// Perform first axis enable with selected phasing method. No phasing needed for subsequent axis enables.
		/// </summary>
		[Description("Perform first axis enable with selected phasing method. No phasing needed for subsequent axis enables.")]
		Automatic = 1,
	}
	
	/// <summary>
	/// Characterization of the connected encoder
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	[Description("Characterization of the connected encoder")]
	public enum EncoderType : int {
		
		/// <summary>
		/// No encoder used
		/// </summary>
		[Description("No encoder used")]
		NoEncoder = 0,
		
		/// <summary>
		/// First digital encoder used
		/// </summary>
		[Description("First digital encoder used")]
		Digital1 = 1,
		
		/// <summary>
		/// Second digital encoder used
		/// </summary>
		[Description("Second digital encoder used")]
		Digital2 = 2,
		
		/// <summary>
		/// Analog encoder used
		/// </summary>
		[Description("Analog encoder used")]
		Analog = 4,
	}
	
	/// <summary>
	/// Characterization of the selected filter
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	[Description("Characterization of the selected filter")]
	public enum FilterType : int {
		
		/// <summary>
		/// No filtering
		/// </summary>
		[Description("No filtering")]
		Bypassed = 0,
		
		/// <summary>
		/// 1st order low pass filter
		/// </summary>
		[Description("1st order low pass filter")]
		Lowpass1 = 1,
		
		/// <summary>
		/// 1st order high pass filter
		/// </summary>
		[Description("1st order high pass filter")]
		HighPass1 = 2,
		
		/// <summary>
		/// 1st order lead lag filter
		/// </summary>
		[Description("1st order lead lag filter")]
		LeadLag1 = 3,
		
		/// <summary>
		/// 2nd order low pass filter
		/// </summary>
		[Description("2nd order low pass filter")]
		Lowpass2 = 4,
		
		/// <summary>
		/// 2nd order high pass filter
		/// </summary>
		[Description("2nd order high pass filter")]
		HighPass2 = 5,
		
		/// <summary>
		/// 2nd order band pass filter
		/// </summary>
		[Description("2nd order band pass filter")]
		BandPass2 = 6,
		
		/// <summary>
		/// 2nd order notch filter
		/// </summary>
		[Description("2nd order notch filter")]
		Notch2 = 7,
	}
	
	/// <summary>
	/// Test signal generator command
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	[Description("Test signal generator command")]
	public enum PositionControllerTestSignalCommand : int {
		
		/// <summary>
		/// No command
		/// </summary>
		[Description("No command")]
		NoCommand = 0,
		
		/// <summary>
		/// Activate the test signal generator
		/// </summary>
		[Description("Activate the test signal generator")]
		SignalActive = 1,
		
		/// <summary>
		/// Stop the test signal generator
		/// </summary>
		[Description("Stop the test signal generator")]
		Stop = 2,
	}
	
	/// <summary>
	/// Characterization of the modulation method used in space vector modulation and pulse width modulation
	/// </summary>
	[GeneratedCode("RegistersToCsharp.xsl", "24974")]
	[Description("Characterization of the modulation method used in space vector modulation and pulse width modulation")]
	public enum VectorModulationType : int {
		
		/// <summary>
		/// Continuous sinusoidal PWM
		/// </summary>
		[Description("Continuous sinusoidal PWM")]
		SinusoidalPwm = 0,
		
		/// <summary>
		/// Continuous 3rd harmonic injection PWM
		/// </summary>
		[Description("Continuous 3rd harmonic injection PWM")]
		ThirdHarmonicInjectionPwm = 1,
		
		/// <summary>
		/// Continuous symmetrical PWM
		/// </summary>
		[Description("Continuous symmetrical PWM")]
		SymmetricalPwm = 2,
		
		/// <summary>
		/// Discontinuous maximum PWM
		/// </summary>
		[Description("Discontinuous maximum PWM")]
		DiscontinuousMaxPwm = 3,
		
		/// <summary>
		/// Discontinuous minimum PWM
		/// </summary>
		[Description("Discontinuous minimum PWM")]
		DiscontinuousMinPwm = 4,
	}
	#endregion
}
