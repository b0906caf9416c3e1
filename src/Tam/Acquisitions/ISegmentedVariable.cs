using System.Collections.Generic;


namespace Melbenex.Acquisitions {
    /// <summary>
    /// Defines how segmented data are exposed as variable to external code.
    /// This concept is used for time-varying data sources.
    /// </summary>
    /// <typeparam name="TSegment">The element type of the iterated variable objects.</typeparam>
    public interface ISegmentedVariable<out TSegment>: IVariable, IVariableSegment where TSegment : IVariableSegment {

        /// <summary>
        /// Gets whether the segments are equidistantly spaced.
        /// </summary>
        /// <value><c>true</c> if all segments are regularly spaced; otherwise, <c>false</c>.</value>
        bool IsRegular { get; }

        /// <summary>
        /// Gets the segments. Each segment is a variable itself which implies again that people
        /// iterating the source variables may see <see langword="null" /> values.
        /// </summary>
        /// <value>The segments.</value>
        IEnumerable<TSegment> Segments { get; }
    }
}
