using Melbenex.Acquisitions;

namespace Melbenex.Tam.Acquisitions {
	/// <summary>
	/// Provides a variable acquired from a TAM source, whose values are of a specific type.
	/// </summary>
	/// <typeparam name="T">The value type.</typeparam>
	public interface ITamVariable<out T> : ITamVariable, IVariable<T> {
	}
}
