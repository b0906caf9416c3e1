namespace Melbenex.Tam.Registers {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>
	/// Action on PalControl needed after occurance of a Palbus input pulse.
	/// </summary>
	[Description("Action on PalControl needed after occurance of a Palbus input pulse.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum PalBusInputPropagationAction {
		
		/// <summary>
		/// No action on PalBus input.
		/// </summary>
		[Description("No action on PalBus input.")]
		NoAction = 0,
		
		/// <summary>
		/// Propagate PalBus input as pulse on TTL output 1.
		/// </summary>
		[Description("Propagate PalBus input as pulse on TTL output 1.")]
		PulseOnTtlOutput1 = 1,
		
		/// <summary>
		/// Propagate PalBus input as pulse on TTL output 2.
		/// </summary>
		[Description("Propagate PalBus input as pulse on TTL output 2.")]
		PulseOnTtlOutput2 = 2,
		
		/// <summary>
		/// Propagate PalBus input as pulse on TTL output 3.
		/// </summary>
		[Description("Propagate PalBus input as pulse on TTL output 3.")]
		PulseOnTtlOutput3 = 3,
		
		/// <summary>
		/// Propagate PalBus input as pulse on SW output 1.
		/// </summary>
		[Description("Propagate PalBus input as pulse on SW output 1.")]
		PulseOnSwOutput1 = 4,
		
		/// <summary>
		/// Propagate PalBus input as pulse on SW output 2.
		/// </summary>
		[Description("Propagate PalBus input as pulse on SW output 2.")]
		PulseOnSwOutput2 = 5,
		
		/// <summary>
		/// Propagate PalBus input as pulse on Pwm output.
		/// </summary>
		[Description("Propagate PalBus input as pulse on Pwm output.")]
		PulseOnPwmOutput = 6,
		
		/// <summary>
		/// Propagate PalBus input as buzzer beep.
		/// </summary>
		[Description("Propagate PalBus input as buzzer beep.")]
		BuzzerBeep = 7,
	}
}
