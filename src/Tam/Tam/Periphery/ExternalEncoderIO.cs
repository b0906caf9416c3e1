using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public enum ExternalEncoderIO {
        
        AsInput = 0,
        
        AsPulseTrainOn10 = 1,
        
        AsPulseTrainOn32 = 2,
        
        AsTrigger = 3,
    }
}
