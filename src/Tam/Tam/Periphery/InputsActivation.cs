using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    /// <summary>
    /// Simulated activation of the logic input channels (two-bit field of the logic input test control).
    /// </summary>
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedInputsActivation")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum InputsActivation {
        
        None = 0,
        
        Channel1 = 1,
        
        Channel2 = 2,
        
        BothChannels = 3,
    }
}
