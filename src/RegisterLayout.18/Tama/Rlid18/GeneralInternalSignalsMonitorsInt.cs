namespace Melbenex.Tama.Rlid18 {
	
	/// <summary>Holds the monitors as <see cref="int"/>.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface GeneralInternalSignalsMonitorsInt {
		
		/// <summary>Auxiliar Monitor.</summary>
		int TcMonitor { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; }
		
		/// <summary>Auxiliar Monitor.</summary>
		int BridgeMonitor { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; }
		
		/// <summary>Auxiliar Monitor.</summary>
		int DigIoMonitor { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; }
		
		/// <summary>Auxiliar Monitor (A).</summary>
		int SafetyMonitorA { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(12))] get; }
		
		/// <summary>Auxiliar Monitor (B).</summary>
		int SafetyMonitorB { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(16))] get; }
		
		/// <summary>Auxiliar Monitor (A).</summary>
		int OptionModuleA { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(20))] get; }
		
		/// <summary>Auxiliar Monitor (B).</summary>
		int OptionModuleB { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(24))] get; }
		
		/// <summary>Auxiliar Monitor.</summary>
		int MotorTemperature { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(28))] get; }
	}
}
