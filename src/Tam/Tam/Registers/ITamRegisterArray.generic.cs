using System;
using System.Collections.Generic;
using static System.ComponentModel.EditorBrowsableState;

namespace Melbenex.Tam.Registers {

    /// <summary>
    /// An array of register components.
    /// </summary>
    /// <inheritdoc cref="ITamReadableRegisterArray{T}"/>
    public interface ITamRegisterArray<T> : ITamRegisterArray, ITamReadableRegisterArray<T>, IReadOnlyList<ITamRegister<T>>
        where T : struct, IConvertible {

        /// <summary>
        /// Writes the values for consecutive registers starting with register <c>0</c>.
        /// </summary>
        /// <param name="values">The values.</param>
        void Write(params T[] values);

        /// <summary>
        /// Writes the values for consecutive registers starting <paramref name="startIndex"/>.
        /// </summary>
        /// <param name="startIndex">The index of the first register in this array to be written.</param>
        /// <param name="values">The values.</param>
        void Write(uint startIndex, params T[] values);
    }
}
