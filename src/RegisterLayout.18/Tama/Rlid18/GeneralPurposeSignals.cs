namespace Melbenex.Tama.Rlid18 {
	
	/// <summary>General purpose signals for diagnostic purpose.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface GeneralPurposeSignals {
		
		/// <summary>Internal signal for test purpose.</summary>
		float TestSignal0 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; }
		
		/// <summary>Internal signal for test purpose.</summary>
		float TestSignal1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; }
		
		/// <summary>Internal signal for test purpose.</summary>
		float TestSignal2 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; }
		
		/// <summary>Internal signal for test purpose.</summary>
		float TestSignal3 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(12))] get; }
		
		/// <summary>Internal signal for test purpose.</summary>
		float TestSignal4 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(16))] get; }
		
		/// <summary>Internal signal for test purpose.</summary>
		float TestSignal5 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(20))] get; }
		
		/// <summary>Internal signal for test purpose.</summary>
		float TestSignal6 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(24))] get; }
		
		/// <summary>Internal signal for test purpose.</summary>
		float TestSignal7 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(28))] get; }
	}
}
