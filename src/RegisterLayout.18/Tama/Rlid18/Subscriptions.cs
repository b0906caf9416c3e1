namespace Melbenex.Tama.Rlid18 {
	
	/// <summary>Publication parameters.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface PublicationParameters {
		
		/// <summary>This command schedules the publication..</summary>
		global::Melbenex.TriaLink.PublicationCommand Activation { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; }
		
		/// <summary>Publication ID.</summary>
		int PublicationId { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; }
		
		/// <summary>(unused).</summary>
		int Header1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; }
		
		/// <summary>Publication Destination Port.</summary>
		global::Melbenex.TriaLink.Port PublicationDestinationPort { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(12))] get; }
		
		/// <summary>Publication Owner.</summary>
		int PublicationOwner { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(16))] get; }
		
		/// <summary>Sequence over which the downsampling is calculated. It is best to choose t as power of 2 to avoid timeshift of downsampling..</summary>
		uint DownsamplingTicks { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(20))] get; }
		
		/// <summary>P-Register (RX/TX) #0.</summary>
		int PRegister0 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(24))] get; }
		
		/// <summary>P-Register (RX/TX) #1.</summary>
		int PRegister1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(28))] get; }
		
		/// <summary>P-Register (RX/TX) #2.</summary>
		int PRegister2 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(32))] get; }
		
		/// <summary>P-Register (RX/TX) #3.</summary>
		int PRegister3 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(36))] get; }
		
		/// <summary>P-Register (RX/TX) #4.</summary>
		int PRegister4 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(40))] get; }
		
		/// <summary>P-Register (TX).</summary>
		int PRegisterExt { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(44))] get; }
		
		/// <summary>P-Register (TX).</summary>
		int PRegisterTrigger { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(48))] get; }
		
		/// <summary>.</summary>
		global::Melbenex.TriaLink.TriggerDataType TriggerSignalDataType { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(52))] get; }
		
		/// <summary>.</summary>
		int TriggerLevelOrEpsilon { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(56))] get; }
		
		/// <summary>.</summary>
		uint HighSpeed { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(60))] get; }
	}
	
	/// <summary>Subscription parameters.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface SubscriptionParameters {
		
		/// <summary>Subscription reference..</summary>
		int SubscriptionId { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(0))] get; }
		
		/// <summary>(unused).</summary>
		int SubscriptionOwner { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(4))] get; }
		
		/// <summary>Sequence number of P-Register #4-#0.</summary>
		int PRegisterTimestamp { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = (uint)(8))] get; }
		
		/// <summary>current P-Register received.</summary>
		global::Melbenex.Tama.Registers.ITamaReadOnlyArray<int> PRegister { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(12), ShadowOffset = (uint)(12), Length = 5)] get; }
	}
	
	/// <summary>Subscribed Data.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute(@"RegistersToTama.xsl", @"24974")]
	public interface Subscriptions {
		
		/// <summary>Control parameters and cyclic data transfers for the 1. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_0 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(0), ShadowOffset = (uint)(0))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 2. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_1 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(64), ShadowOffset = (uint)(64))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 3. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_2 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(128), ShadowOffset = (uint)(128))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 4. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_3 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(192), ShadowOffset = (uint)(192))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 5. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_4 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(256), ShadowOffset = (uint)(256))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 6. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_5 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(320), ShadowOffset = (uint)(320))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 7. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_6 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(384), ShadowOffset = (uint)(384))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 8. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_7 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(448), ShadowOffset = (uint)(448))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 9. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_8 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(512), ShadowOffset = (uint)(512))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 10. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_9 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(576), ShadowOffset = (uint)(576))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 11. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_10 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(640), ShadowOffset = (uint)(640))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 12. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_11 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(704), ShadowOffset = (uint)(704))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 13. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_12 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(768), ShadowOffset = (uint)(768))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 14. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_13 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(832), ShadowOffset = (uint)(832))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 15. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_14 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(896), ShadowOffset = (uint)(896))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 16. publishing data block.</summary>
		global::Melbenex.Tama.Rlid18.PublicationParameters Publishers_15 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(960), ShadowOffset = (uint)(960))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 1. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_0 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1024), ShadowOffset = (uint)(1024))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 2. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_1 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1056), ShadowOffset = (uint)(1056))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 3. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_2 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1088), ShadowOffset = (uint)(1088))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 4. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_3 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1120), ShadowOffset = (uint)(1120))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 5. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_4 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1152), ShadowOffset = (uint)(1152))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 6. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_5 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1184), ShadowOffset = (uint)(1184))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 7. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_6 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1216), ShadowOffset = (uint)(1216))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 8. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_7 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1248), ShadowOffset = (uint)(1248))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 9. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_8 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1280), ShadowOffset = (uint)(1280))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 10. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_9 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1312), ShadowOffset = (uint)(1312))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 11. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_10 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1344), ShadowOffset = (uint)(1344))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 12. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_11 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1376), ShadowOffset = (uint)(1376))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 13. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_12 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1408), ShadowOffset = (uint)(1408))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 14. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_13 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1440), ShadowOffset = (uint)(1440))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 15. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_14 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1472), ShadowOffset = (uint)(1472))]
			get;
		}
		
		/// <summary>Control parameters and cyclic data transfers for the 16. subscripting data block.</summary>
		global::Melbenex.Tama.Rlid18.SubscriptionParameters Subscribers_15 {
			[global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = (uint)(1504), ShadowOffset = (uint)(1504))]
			get;
		}
	}
}
