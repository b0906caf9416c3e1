namespace Melbenex.Acquisitions {
	/// <summary>
	/// Represents a time series variable with units, whose values are of a specific type and
	/// which is made of one or more segments.
	/// </summary>
	/// <typeparam name="T">The element type of the values.</typeparam>
	public interface IVariable<out T> : ISegmentedVariable<IVariableSegment<T>>, IVariableSegment<T> {
	}
}
