namespace Melbenex.Acquisitions
{
    /// <summary>
    /// A variable whose samples carry the synchronization given by SyncInfo.
    /// </summary>
    partial interface ISynchronizedVariable<T> : IVariable<T>
    {
        /// <summary>
        /// Gets the synchronization.
        /// </summary>
        /// <value>The sync.</value>
        SyncInfo SyncInfo { get; }
    }
}
