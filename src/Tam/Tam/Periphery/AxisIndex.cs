using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    /// <summary>
    /// Axis of a two-axis drive that a logic input belongs to (one-bit field of the logic input configuration).
    /// </summary>
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedAxisIndex")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum AxisIndex {
        
        Axis0 = 0,
        
        Axis1 = 1,
    }
}
