using System;
using Melbenex.Collections;

namespace Melbenex.Acquisitions {
    /// <summary>
    /// Defines the most basic features a variable provides regardless of the actual element type.
    /// </summary>
    public interface IVariableSegment : IReadOnlyCollection {
        /// <summary>
        /// Gets the sampling time of the acquisition.
        /// </summary>
        TimeSpan SamplingTime { get; }

        /// <summary>
        /// Gets the start time of the first sample in the share provided by this variable.
        /// </summary>
        DateTime StartTime { get; }
    }
}
