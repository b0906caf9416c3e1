using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedSafeEncoderTestMode")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum SafeEncoderTestMode {
        
        EncTestModeOff = 0,
        
        EncTestModeOn = 1,
        
        EncTestAtLowSpeed = 2,
    }
}
