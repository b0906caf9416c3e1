namespace Melbenex.Tam.Modules {
    /// <summary>
    /// The coupling styles.
    /// </summary>
    public enum CouplingStyle {
        /// <summary>
        /// <see cref="Axis"/> gets setpoints from the <see cref="ISourceAxis"/>.
        /// </summary>
        Direct,

        /// <summary>
        /// The <see cref="ISourceAxis"/> sends <see cref="ISourceAxis.CouplingParameters"/>
        /// to the <see cref="Axis"/>.
        /// </summary>
        Tama,
    }
}
