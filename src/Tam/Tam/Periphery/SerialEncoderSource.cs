using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery {
    
    
    [GeneratedCodeAttribute("PeripheryRegistersToCsharp.xsl", "24974")]
    public enum SerialEncoderSource {
        
        SerialEncoder = 0,
        
        PulseTrain = 1,
    }
}
