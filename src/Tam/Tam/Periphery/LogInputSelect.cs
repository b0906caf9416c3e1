using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedLogInputSelect")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum LogInputSelect {
        
        NotUsed = 0,
        
        LogIn1 = 1,
        
        LogIn2 = 2,
        
        LogIn3 = 3,
        
        LogIn4 = 4,
        
        LogIn5 = 5,
        
        LogIn6 = 6,
        
        LogIn7 = 7,
        
        LogIn8 = 8,
    }
}
