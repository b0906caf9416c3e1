using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedSupervisionErrors")]
    public enum SupervisionErrors {
        
        None = 0,
        
        PowerBridgeGroundError = 1,
        
        LogicPrimary7Error = 2,
        
        DigitalVoltage3p3Error = 4,
        
        EncoderVoltageError = 8,
        
        PowerBridgeError = 128,
        
        BridgeTemperature1Error = 16,
        
        MonitorTemperatureError = 32,
        
        BridgeTemperature2Error = 64,
        
        OverCurrentError = 32768,
    }
}
