namespace Melbenex.Tam.Registers {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	
	/// <summary>
	/// Action on PalBusMaster needed after occurance of a Palbus input pulse.
	/// </summary>
	[Description("Action on PalBusMaster needed after occurance of a Palbus input pulse.")]
	[GeneratedCode("RegistersToCsharp.xsl", "37655")]
	public enum PalBusInputPropagationActionOnPalBusMaster {
		
		/// <summary>
		/// No action on PalBus input.
		/// </summary>
		[Description("No action on PalBus input.")]
		NoAction = 0,
		
		/// <summary>
		/// Propagate PalBus input as pulse on Output 1.
		/// </summary>
		[Description("Propagate PalBus input as pulse on Output 1.")]
		PulseOnOutput1 = 1,
		
		/// <summary>
		/// Propagate PalBus input as pulse on Output 2.
		/// </summary>
		[Description("Propagate PalBus input as pulse on Output 2.")]
		PulseOnOutput2 = 2,
		
		/// <summary>
		/// Propagate PalBus input as pulse on Output 3.
		/// </summary>
		[Description("Propagate PalBus input as pulse on Output 3.")]
		PulseOnOutput3 = 3,
		
		/// <summary>
		/// Propagate PalBus input as pulse on Output 4.
		/// </summary>
		[Description("Propagate PalBus input as pulse on Output 4.")]
		PulseOnOutput4 = 4,
		
		/// <summary>
		/// Propagate PalBus input as pulse on Output 5.
		/// </summary>
		[Description("Propagate PalBus input as pulse on Output 5.")]
		PulseOnOutput5 = 5,
		
		/// <summary>
		/// Propagate PalBus input as pulse on Output 6.
		/// </summary>
		[Description("Propagate PalBus input as pulse on Output 6.")]
		PulseOnOutput6 = 6,
		
		/// <summary>
		/// Propagate PalBus input as pulse on Output 7.
		/// </summary>
		[Description("Propagate PalBus input as pulse on Output 7.")]
		PulseOnOutput7 = 7,
		
		/// <summary>
		/// Propagate PalBus input as pulse on Output 8.
		/// </summary>
		[Description("Propagate PalBus input as pulse on Output 8.")]
		PulseOnOutput8 = 8,
		
		/// <summary>
		/// Propagate PalBus input as buzzer beep.
		/// </summary>
		[Description("Propagate PalBus input as buzzer beep.")]
		BuzzerBeep = 9,
	}
}
