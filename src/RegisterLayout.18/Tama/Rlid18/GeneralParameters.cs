namespace Melbenex.Tama.Rlid18 {
	
	/// <summary>General parameters of the device.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface GeneralParameters {
		
		/// <summary>Localbus communication register 0.</summary>
		global::Melbenex.Tama.Rlid18.LocalbusAccess Localbus_0 { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(0), ShadowOffset = (uint)(0))] get; }
		
		/// <summary>Localbus communication register 1.</summary>
		global::Melbenex.Tama.Rlid18.LocalbusAccess Localbus_1 { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(32), ShadowOffset = (uint)(32))] get; }
		
		/// <summary>Localbus communication register 2.</summary>
		global::Melbenex.Tama.Rlid18.LocalbusAccess Localbus_2 { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(64), ShadowOffset = (uint)(64))] get; }
		
		/// <summary>Localbus communication register 3.</summary>
		global::Melbenex.Tama.Rlid18.LocalbusAccess Localbus_3 { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(96), ShadowOffset = (uint)(96))] get; }
		
		/// <summary>Localbus communication register 4.</summary>
		global::Melbenex.Tama.Rlid18.LocalbusAccess Localbus_4 { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(128), ShadowOffset = (uint)(128))] get; }
		
		/// <summary>Localbus communication register 5.</summary>
		global::Melbenex.Tama.Rlid18.LocalbusAccess Localbus_5 { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(160), ShadowOffset = (uint)(160))] get; }
		
		/// <summary>Localbus communication register 6.</summary>
		global::Melbenex.Tama.Rlid18.LocalbusAccess Localbus_6 { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(192), ShadowOffset = (uint)(192))] get; }
		
		/// <summary>Localbus communication register 7.</summary>
		global::Melbenex.Tama.Rlid18.LocalbusAccess Localbus_7 { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(224), ShadowOffset = (uint)(224))] get; }
		
		/// <summary>Various option bits, mapped one by one to boolean parameters..</summary>
		int Options { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(256))] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset = (uint)(256))] set; }
		
		/// <summary>Toggling this value enables the operation of the TAMA asynchronous communication and the isochronous communication. This option is only available for APM and RM.</summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		bool StartupEnable { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(260))] get; }
		
		/// <summary>Toggling this value enables the operation of the TAMA asynchronous communication. Toggling back will reboot the whole controller board..</summary>
		bool EnableAsynchronousTama { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(264))] get; }
		
		/// <summary>Toggling this value enables the operation of the isochronous communication. Toggling back will NOT reboot the whole controller board.</summary>
		bool EnableIsochronousTama { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(268))] get; }
		
		/// <summary>Enables standalone operation, reboots the device for an instant..</summary>
		bool Standalone { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(272))] get; }
		
		/// <summary>Use the TriaLink addresses in the configuration options to replace the ones from the BIOS.</summary>
		bool UseDedicatedLinkAddresses { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(276))] get; }
		
		/// <summary>Defines the link address in "standalone" operation..</summary>
		uint LinkAddress { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(280))] get; }
		
		/// <summary>(unused).</summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		int Pad1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(284))] get; }
		
		/// <summary>(unused).</summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		int Pad2 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(288))] get; }
		
		/// <summary>Addresses of the TriaLink member devices.</summary>
		global::Melbenex.Tama.Registers.ITamaReadOnlyArray<int> LinkGroupAddresses { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(292), ShadowOffset = (uint)(292), Length = 3)] get; }
		
		/// <summary>Device name.</summary>
		global::Melbenex.Tama.Registers.ITamaReadOnlyArray<int> DeviceName { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(304), ShadowOffset = (uint)(304), Length = 4)] get; }
	}
}
