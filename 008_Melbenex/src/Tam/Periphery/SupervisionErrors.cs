namespace Melbenex.Tam.Periphery {
	using System;
	using System.Xml.Serialization;
	using System.CodeDom.Compiler;
	
	/// <summary>Errors detected by supervision</summary>
	[Flags()]
	[XmlType(Namespace = "Excluded", IncludeInSchema = false, TypeName = "ExcludedSupervisionErrors")]
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public enum SupervisionErrors {
		/// <summary>No error</summary>
		None = 0x00000000,
		
		/// <summary>Ground connection to power bridge was lost or not ok</summary>
		PowerBridgeGroundError = 0x00000001,
		
		/// <summary>Primary digital 7V voltage not within limits</summary>
		LogicPrimary7Error = 0x00000002,
		
		/// <summary>Digital 3.3V voltage not within limits</summary>
		DigitalVoltage3p3Error = 0x00000004,
		
		/// <summary>Encoder voltage not within limits</summary>
		EncoderVoltageError = 0x00000008,
		
		/// <summary>Power bridge voltage not within limits</summary>
		PowerBridgeError = 0x00000080,
		
		/// <summary>Temperature of power bridge 1 is too high</summary>
		BridgeTemperature1Error = 0x00000010,
		
		/// <summary>Temperature of power bridge within monitor is too high</summary>
		MonitorTemperatureError = 0x00000020,
		
		/// <summary>Temperature of power bridge 2 is too high</summary>
		BridgeTemperature2Error = 0x00000040,
		
		/// <summary>Over current has been detected</summary>
		OverCurrentError = 0x00008000,
	}
}
