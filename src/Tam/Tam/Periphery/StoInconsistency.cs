using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum StoInconsistency {
        
        None = 0,
        
        Sto1Active = 1,
        
        Sto2Active = 2,
        
        Sto12Active = 3,
    }
}
