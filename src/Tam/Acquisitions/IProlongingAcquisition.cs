using System;

namespace Melbenex.Acquisitions {
    /// <summary>
    /// Provides segmented, time-value data of a number of <typeparamref name="TVariable"/>s which may be open-ended.
    /// </summary>
    /// <typeparam name="TVariable">The type of variable to be acquired.</typeparam>
    /// <seealso cref="ISegmentedVariable{TSegment}"/>
    /// <seealso cref="IAcquisition{TVariable}"/>
    public interface IProlongingAcquisition<out TVariable> : IAcquisition<TVariable> where TVariable: IVariable {
        /// <summary>
        /// Provides the time span for which the acquisition is running.
        /// </summary>
        TimeSpan TimeLimit { get; }
    }
}
