using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedOutputBits")]
    public enum OutputBits {
        
        None = 0,
        
        DigitalOut1 = 1,
        
        DigitalOut2 = 2,
        
        PowerBridgeShutdown = 4,
        
        Index2LatchControl = 1024,
        
        Index1LatchControl = 2048,
        
        LedReadyRed = 4096,
        
        LedReadyGreen = 8192,
        
        LedPowerRed = 16384,
        
        LedPowerGreen = 32768,
    }
}
