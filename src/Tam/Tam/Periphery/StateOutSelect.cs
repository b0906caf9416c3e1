using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedStateOutSelect")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum StateOutSelect {
        
        NotUsed = 0,
        
        StateOut1 = 1,
        
        StateOut2 = 2,
        
        StateOut3 = 3,
        
        StateOut4 = 4,
        
        StateOut5 = 5,
        
        StateOut6 = 6,
    }
}
