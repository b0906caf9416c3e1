namespace Melbenex.Tam.Scope
{
    /// <summary>
    /// Command to stop the scope.
    /// </summary>
    enum StopCommand
    {
        /// <summary>
        /// Decision process is off.
        /// </summary>
        None,

        /// <summary>
        /// Stop the scope after the current take ended.
        /// </summary>
        Stop,

        /// <summary>
        /// Stop the scope even if the current take is not complete.
        /// </summary>
        StopImmediately,
    }
}
