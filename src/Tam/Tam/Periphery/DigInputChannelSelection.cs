using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    /// <summary>
    /// Digital input that feeds a logic input (four-bit field of the logic input configuration).
    /// </summary>
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedDigInputChannelSelection")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum DigInputChannelSelection {
        
        NotUsed = 0,
        
        DigIn1 = 1,
        
        DigIn2 = 2,
        
        DigIn3 = 3,
        
        DigIn4 = 4,
        
        DigIn5 = 5,
        
        DigIn6 = 6,
        
        DigIn7 = 7,
        
        DigIn8 = 8,
    }
}
