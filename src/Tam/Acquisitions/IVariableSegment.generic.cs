using System.Collections.Generic;
using Melbenex.Collections;

namespace Melbenex.Acquisitions {
    /// <summary>
    /// Provides a collection of data corresponding to a share of a bigger time-varying data.
    /// </summary>
    /// <seealso cref="IVariableSegment"/>
    /// <typeparam name="T">The element type of the value collection.</typeparam>
    public interface IVariableSegment<out T> : IReadOnlyCollection<T>, IVariableSegment {
        /// <summary>
        /// Gets the number of values in the segment.
        /// </summary>
        new int Count { get; }
    }
}
