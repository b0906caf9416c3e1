using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedStoChannelSelector")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum StoChannelSelector {
        
        None = 0,
        
        StoChannel1 = 1,
        
        StoChannel2 = 2,
    }
}
