/*
 * A list of read-only registers read together: Read returns one TamValue32 array, ReadAsObjects
 * returns an untyped IList, and GetResultIndex maps a register to an int.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {

    public interface ITamReadonlyRegisterList : IList<ITamReadonlyRegister> {
        IList ReadAsObjects();
        int GetResultIndex(ITamReadonlyRegister register);
        TamValue32[] Read();

        /// <summary>
        /// Obsolete as an error; reading this property fails to compile.
        /// </summary>
        [Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ReadsShadow { get; }
    }
}
