using System;
using System.ComponentModel;
using static System.ComponentModel.EditorBrowsableState;

namespace Melbenex.Tam.Registers {
    
    /// <summary>
    /// An array of register components.
    /// </summary>
    public interface ITamReadableRegisterArray<T> : ITamRegisterArray where T : struct, IConvertible {

        /// <summary>
        /// Reads values from this register array.
        /// </summary>
        /// <param name="startIndex">The first register in this array to read.</param>
        /// <param name="rangeLength">Number of registers to read.</param>
        /// <returns>The values that have been read.</returns>
        T[] ReadRange(uint startIndex, uint rangeLength);

        /// <summary>
        /// Reads values from all registers in this array.
        /// </summary>
        /// <returns>The  values that have been read.</returns>
        T[] Read();

        /// <summary>
        /// Gets or sets a factory for providing a converter for each array element.
        /// </summary>
        /// <remarks>
        /// This allows usage of the underlying converters that jointly handle these array elements, possibly
        /// optimising in the process. Provides sophisticated feature support for high-performance streaming
        /// communication.
        /// </remarks>
        [EditorBrowsable(Never)]
        Func<ITamReadonlyRegister<T>, RegisterValueConverter> ElementConverterFactory { get; set; }
    }
}
