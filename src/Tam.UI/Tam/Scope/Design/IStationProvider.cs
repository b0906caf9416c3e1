namespace Melbenex.Tam.Scope.Design
{
    /// <summary>
    /// Serves a <see cref="TamStation"/>.
    /// </summary>
    interface IStationProvider
    {
        /// <summary>
        /// Gets the station.
        /// </summary>
        /// <value>
        /// The station.
        /// </value>
        TamStation Station { get; }
    }
}
