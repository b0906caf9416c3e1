using System;

namespace Melbenex.Acquisitions {
    /// <summary>
    /// Provides information about the variable with a name that can be used
    /// at the subscriber's side.
    /// </summary>
    public interface IVariableInfo {
        /// <summary>
        /// Provides the name of the variable.
        /// </summary>
        object Name { get; }

        /// <summary>
        /// Provides the physical unit of the variable.
        /// </summary>
        object Unit { get; }

        /// <summary>
        /// Provides the uniform resource identifier of the variable.
        /// </summary>
        Uri Address { get; }
    }
}
