using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedLogInputTestMode")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum LogInputTestMode {
        
        Disabled = 0,
        
        Internal = 1,
        
        External = 2,
    }
}
