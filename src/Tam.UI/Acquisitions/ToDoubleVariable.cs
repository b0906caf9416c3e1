using System;
using System.Collections.Generic;
using System.Linq;

namespace Melbenex.Acquisitions {

	/// <summary>
	/// Represents a variable which contains a series of values of type
	/// <typeparamref name="T"/> as a series of bit-preserved <see cref="double"/>.
	/// </summary>
	/// <typeparam name="T">The variable's original value type.</typeparam>
	internal sealed class ToDoubleVariable<T> : ToDoubleVariableSegment<T, IVariable<T>>, IVariable<double>
		where T : IConvertible
	{
		/// <summary>
		/// Only the element values are converted; timing, regularity and info are passed through
		/// from the variable.
		/// </summary>
		public ToDoubleVariable(IVariable<T> variable) : base(variable) { }

		/// <inheritdoc/>
		public bool IsRegular => Variable.IsRegular;

		/// <inheritdoc/>
		public IEnumerable<IVariableSegment<double>> Segments => from s in Variable.Segments
																 select new ToDoubleVariableSegment<T, IVariableSegment<T>>(s);

		/// <inheritdoc/>
		public IVariableInfo Info => Variable.Info;
	}
}
