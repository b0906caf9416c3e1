namespace Melbenex.Tam.Registers {
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>
	/// Characterization of the modulation method used in space vector modulation and pulse width modulation
	/// </summary>
	[Description("Characterization of the modulation method used in space vector modulation and pulse width modulation")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum VectorModulationType {
		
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
	}
}
