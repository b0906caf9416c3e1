using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedSafeFun")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum SafeFun {
        
        STO = 0,
        
        SBC1 = 1,
        
        SBC2 = 2,
        
        SS1 = 3,
        
        SS2 = 4,
        
        SOS = 5,
        
        SSP1 = 6,
        
        SSP2 = 7,
        
        SPO1 = 8,
        
        SPO2 = 9,
        
        SDI = 10,
    }
}
