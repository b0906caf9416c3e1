using System;

namespace Melbenex.Kithara.IoPort {
    /// <summary>
    /// Represents a hardware resource.
    /// </summary>
    public interface IResourceRange {

        /// <summary>
        /// Gets the type of the resource.
        /// </summary>
        /// <value>The type of the resource.</value>
        ResourceRangeType RangeType { get; }
        /// <summary>
        /// Gets the base address.
        /// </summary>
        /// <value>The base address.</value>
        UInt32 Address { get; }
        /// <summary>
        /// Gets the width.
        /// </summary>
        /// <value>The width.</value>
        UInt32 Size { get; }
    }
}
