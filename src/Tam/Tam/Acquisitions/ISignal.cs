using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Melbenex.Tam.Acquisitions {

	/// <summary>
	/// Represents sequence of values. Retreive using Acquisition's Variable(...) methods.
	/// </summary>
	[Obsolete("The variable itself now contains the acquired values.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public interface ISignal : ITamVariable {

		/// <summary>
		/// Gets the values.
		/// </summary>
		[Obsolete("The signal itself now represents the values collection.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IReadOnlyCollection<double> Values { get; }
	}
}
