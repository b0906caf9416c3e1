namespace Melbenex.Acquisitions
{
    /// <summary>
    /// Indicates a synchronized variable with regular segments.
    /// </summary>
    /// <typeparam name="T">Type of the individual variable elements.</typeparam>
    partial interface ISynchronizedVariable<T>
        : IVariable<T>
    {
    }
}
