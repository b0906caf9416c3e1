using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedInterruptStatus1Errors")]
    public enum InterruptStatus1Errors {
        
        None = 0,
        
        PowerBridgeGroundError = 1,
        
        LogicPrimary7Error = 2,
        
        DigitalVoltage3p3Error = 4,
        
        EncoderVoltageError = 8,
        
        BridgeTemperature1Error = 16,
        
        MonitorTemperatureError = 32,
        
        BridgeTemperature2Error = 64,
        
        InterruptStatus2Error = 128,
    }
}
