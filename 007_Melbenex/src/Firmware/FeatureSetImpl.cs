using System;

namespace Melbenex.Firmware {
    /// <summary>
    /// Default implementation of <see cref="IFeatureSet"/>.
    /// </summary>
    internal sealed class FeatureSetImpl: IFeatureSet {
        /// <summary>The unknown feature set.</summary>
        public static readonly IFeatureSet UnknownFeatureSet = new FeatureSetImpl();

        /// <summary>The default feature set.</summary>
        internal static FeatureSetImpl Default { get; } = new FeatureSetImpl();

        /// <inheritdoc/>
        public string Name { get; }

        /// <inheritdoc/>
        public byte Serialize() => default;

        /// <summary>
        /// Name is returned for every format.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider) => Name;
        /// <summary>
        /// "Q" is ignored by the override above, so the result is always Name.
        /// </summary>
        public override string ToString() => ToString("Q", null);
    }
}
