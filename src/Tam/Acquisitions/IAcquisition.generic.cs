using System.Collections.Generic;

namespace Melbenex.Acquisitions {
	/// <summary>
	/// Represents an acquisition of a list of variables.
	/// </summary>
	/// <typeparam name="TVariable">The type of the acquired variables.</typeparam>
	public interface IAcquisition<out TVariable> : IAcquisition, IReadOnlyList<TVariable>
		where TVariable : IVariable {
	}
}
