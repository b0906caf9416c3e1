using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Melbenex.Tam.Periphery {
    
    /// <summary>
    /// Action taken when a safe function reports an error (four-bit field of the safe function configuration).
    /// </summary>
    [FlagsAttribute()]
    [XmlTypeAttribute(Namespace="Excluded", IncludeInSchema=false, TypeName="ExcludedErrorAction")]
    [EditorBrowsableAttribute(EditorBrowsableState.Never)]
    public enum ErrorAction {
        
        NoErrorAction = 0,
        
        StoPlusSbc1 = 1,
        
        StoPlusSbc2 = 2,
        
        Sto = 3,
    }
}
