using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedInterruptStatus2Errors")]
    public enum InterruptStatus2Errors {
        
        None = 0,
        
        PowerBridgeError = 1,
        
        Fan1Error = 4,
        
        Fan2Error = 8,
        
        Fan3Error = 16,
        
        Fan4Error = 32,
        
        TemperatureDiode1Fault = 64,
        
        TemperatureDiode2Fault = 128,
    }
}
