namespace Melbenex.Firmware {
    /// <summary>Utilities for firmware feature sets.</summary>
    internal sealed partial class FeatureSet {
        /// <summary>Gets the default feature set.</summary>
        public static readonly FeatureSet Default = new FeatureSet(0U, null!);

        /// <summary>Gets the serialization id.</summary>
        internal byte Id { get; }

        /// <summary>Gets the friendly name.</summary>
        public string Name { get; }
    }
}
