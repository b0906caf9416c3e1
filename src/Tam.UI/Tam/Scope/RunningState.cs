namespace Melbenex.Tam.Scope
{
    /// <summary>
    /// Running state of the scope.
    /// </summary>
    enum RunningState
    {
        /// <summary>
        /// Scope is stopped.
        /// </summary>
        Stopped,

        /// <summary>
        /// Scope is started.
        /// </summary>
        Started,

        /// <summary>
        /// Next take should reset charting.
        /// </summary>
        FirstTake,

        /// <summary>
        /// The charting is about to be reset.
        /// </summary>
        ChartingReset
    }
}
