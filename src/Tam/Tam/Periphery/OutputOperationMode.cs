using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedOutputOperationMode")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum OutputOperationMode {
        
        Disabled = 0,
        
        Enabled = 1,
        
        EnabledPulse = 2,
    }
}
