using System;
using Melbenex.Acquisitions;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {

    /// <summary>
    /// Provides a variable acquired from a TAM source.
    /// </summary>
    public interface ITamVariable : IVariable {
        /// <summary>
        /// Gets the source of the variable.
        /// </summary>
        ISubscribable Source { get; }

        /// <summary>
        /// Gets whether 40 bit floating point values are shrunk.
        /// </summary>
        bool ShrinkFloat40 { get; }

        /// <summary>
        /// Gets the desired sampling time.
        /// </summary>
        TimeSpan DesiredSamplingTime { get; }

        /// <summary>
        /// Assigns the raw variable the values are taken from.
        /// </summary>
        /// <param name="rawVariable">The raw variable.</param>
        /// <param name="valueIndex">The index of the value within the raw samples.</param>
        void AssignRawVariable(IVariable<TamValue32[]> rawVariable, int valueIndex);

        /// <summary>
        /// Assigns the raw variable the high parts of the values are taken from.
        /// </summary>
        /// <param name="rawVariableHigh">The raw variable.</param>
        void AssignRawVariableHigh(IVariable<TamValue32[]> rawVariableHigh);
    }
}
