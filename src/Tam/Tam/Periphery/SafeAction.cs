using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedSafeAction")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum SafeAction {
        
        NoSafeAction = 0,
        
        StoPlusSbc1 = 1,
        
        StoPlusSbc2 = 2,
        
        Sto = 3,
        
        Sos = 6,
    }
}
