using System;
using System.ComponentModel;
using static System.ComponentModel.EditorBrowsableState;

namespace Melbenex.Tam.Registers {

    /// <summary>
    /// An array of register components that can only be read.
    /// </summary>
    public interface ITamReadonlyRegisterArray<T> : ITamRegisterArray, ITamReadableRegisterArray<T> where T : struct, IConvertible {

        /// <summary>
        /// Gets the element of this array at the given <paramref name="index"/>.
        /// </summary>
        /// <param name="index">The index of the element.</param>
        /// <returns>The element.</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// The value of the <paramref name="index"/> parameter is outside its valid range: <c>0</c> to <c>Length - 1</c>.
        /// </exception>
        /// <seealso cref="System.Collections.Generic.List{T}.this"/>
        ITamReadonlyRegister<T> this[int index] { get; }
    }
}
