namespace Melbenex.Tam.Registers {
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>
	/// Test signal generator command.
	/// </summary>
	[Description("Test signal generator command.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum TestSignalCommand {
		
		/// <summary>
		/// No command.
		/// </summary>
		[Description("No command.")]
		NoCommand = 0,
		
		/// <summary>
		/// Stop the test signal generator.
		/// </summary>
		[Description("Stop the test signal generator.")]
		Stop = 1,
		
		/// <summary>
		/// Start a position output sine wave.
		/// </summary>
		[Description("Start a position output sine wave.")]
		StartPositionSine = 2,
		
		/// <summary>
		/// Start a position output square wave.
		/// </summary>
		[Description("Start a position output square wave.")]
		StartPositionSquare = 3,
		
		/// <summary>
		/// Start a current output sine wave.
		/// </summary>
		[Description("Start a current output sine wave.")]
		StartCurrentSine = 4,
		
		/// <summary>
		/// Start a current output square wave.
		/// </summary>
		[Description("Start a current output square wave.")]
		StartCurrentSquare = 5,
		
		/// <summary>
		/// Start a current output static vector modulation with modulating length.
		/// </summary>
		[Description("Start a current output static vector modulation with modulating length.")]
		StartCurrentSineStaticVector = 6,
		
		/// <summary>
		/// Start a voltage output sine wave.
		/// </summary>
		[Description("Start a voltage output sine wave.")]
		StartVoltageSine = 7,
		
		/// <summary>
		/// Activate a voltage output static vector modulation with modulating length.
		/// </summary>
		[Description("Activate a voltage output static vector modulation with modulating length.")]
		StartVoltageSineStaticVector = 8,
		
		/// <summary>
		/// Activate constant current output with rotating vector.
		/// </summary>
		[Description("Activate constant current output with rotating vector.")]
		StartRotatingVectorConstantCurrent = 9,
		
		/// <summary>
		/// Activate constant voltage output with rotating vector.
		/// </summary>
		[Description("Activate constant voltage output with rotating vector.")]
		StartRotatingVectorConstantVoltage = 10,
	}
}
