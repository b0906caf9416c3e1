using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedInputBits")]
    public enum InputBits {
        
        None = 0,
        
        DigitalIn1 = 1,
        
        DigitalIn2 = 2,
        
        DigitalIn3 = 4,
        
        DigitalIn4 = 8,
        
        DigitalIn5 = 16,
        
        DigitalIn6 = 32,
        
        Index2DoneInput = 512,
        
        Index2SignalInput = 1024,
        
        Index1DoneInput = 2048,
        
        Index1SignalInput = 4096,
    }
}
