using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Collections {
    /// <summary>
    /// A read-only view of a fixed-length bit array. Length counts bits, and IsEmpty means every
    /// bit is false.
    /// </summary>
    interface IReadonlyBitSet : ICollection, ICloneable, IComparable {
        /// <summary>
        /// Gets the specified bit.
        /// </summary>
        bool this[int index] { get; }

        /// <summary>
        /// Gets the length of the bit array.
        /// </summary>
        /// <returns>The number of bits supported by this array.</returns>
        int Length { get; }

        /// <summary>
        /// Returns a value indicating whether all bits in the array are false.
        /// </summary>
        bool IsEmpty { get; }
    }
}
