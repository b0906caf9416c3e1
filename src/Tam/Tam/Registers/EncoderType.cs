using System;
using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Melbenex.Tam.Registers {

    ///<summary>
    /// Obsolete: Use the EncoderType enumeration from the ModuleCatalog library.
    ///</summary>
    [Obsolete("Use the Melbenex.Tam.Modules.EncoderType enumeration from the ModuleCatalog library.")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public enum EncoderType {
        /// <summary>
        /// Obsolete. Use the EncoderType enumeration from the ModuleCatalog library instead. The
        /// values are kept as they are so existing stored numbers still map.
        /// </summary>
        NoEncoder = 0,
        Digital1 = 1,
        Digital2 = 2,
        Analog = 3,
    }
}
