namespace Melbenex.Acquisitions {
    /// <summary>
    /// Defines how data are exposed as variable to external code.
    /// This concept is used for both time-varying and constant data sources.
    /// </summary>
    /// <remarks>
    /// Whenever a variable is returned, new data are exposed to the caller there-in.
    /// For instance this means that a <see cref="ISegmentedVariable{TSegment}"/> typically contains
    /// <see langword="null"/> values corresponding to the samples that were missed or lost
    /// during this variable was not iterated to take note of new data. This may happen upon
    /// skewed meddling of producer and consumer or because of missed packages in the data transport.
    /// </remarks>
    /// <seealso cref="IVariable{T}"/>
    public interface IVariable : IVariableSegment {
        /// <summary>
        /// Provides informative data like hardware origin and physical unit.
        /// </summary>
        IVariableInfo Info { get; }
    }

}
