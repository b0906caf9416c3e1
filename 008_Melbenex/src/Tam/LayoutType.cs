namespace Melbenex.Tam {
    /// <summary>
    /// Describes the layout type.
    /// </summary>
    public enum LayoutType {
        /// <summary>
        /// A named layout approach.
        /// </summary>
        Register = 0,
    }
}
