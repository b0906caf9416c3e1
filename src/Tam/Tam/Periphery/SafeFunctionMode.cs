using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedSafeFunctionMode")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum SafeFunctionMode {
        
        SfModeUnused = 0,
        
        SfModeStandard = 1,
        
        SfModeSafeSpeedMonitor = 1,
        
        SfModeSafeLimitedSpeed = 2,
        
        SfModeSafeSpeedRange = 3,
        
        SfModeSafeLimitedIncrement = 1,
        
        SfModeSafeLimitedPosition = 2,
    }
}
