/*
 * Typed read-only register for value types that implement IConvertible, adding Read and a
 * converter factory.
 */
using System;
using System.ComponentModel;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {
    public interface ITamReadonlyRegister<T> : ITamReadonlyRegister where T : struct, IConvertible {
        /// <summary>
        /// The returned function takes two TamValue32 arrays and yields T; the caller chooses the
        /// value index and shrinkFloat40.
        /// </summary>
        Func<TamValue32[], TamValue32[], T> GetTamValueConverter(int valueIndex, bool shrinkFloat40);
        T Read();

        /// <summary>
        /// Obsolete as an error, so any call fails to compile.
        /// </summary>
        [Obsolete("Using the shadow register space for long-term caching is no longer supported. It only supports atomic commits.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        T ReadShadow();
    }
}
