using System;

namespace Melbenex.Acquisitions {

    /// <summary>
    /// Provides information about a variable.
    /// </summary>
    public sealed class VariableInfo : IVariableInfo {
        /// <summary>
        /// Gets an information object without any data.
        /// </summary>
        public static IVariableInfo Empty { get; } = new VariableInfo();

        /// <inheritdoc />
        public object Name { get; }

        /// <inheritdoc />
        public object Unit { get; }

        /// <inheritdoc />
        public Uri Address { get; }
    }
}
