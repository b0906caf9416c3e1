using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    /// <summary>
    /// Position encoder configuration of a safe encoder (two-bit field of the safe encoder configuration).
    /// </summary>
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedEncoderConfiguration")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum EncoderConfiguration {
        
        NotUsed = 0,
        
        Standard = 1,
        
        Standard2 = 2,
        
        StandardAndStandard2 = 3,
    }
}
