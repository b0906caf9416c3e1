using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Melbenex.Acquisitions {
	/// <summary>
	/// An acquisition whose variables are those of another acquisition, seen as another variable type; acquiring,
	/// disabling and disposing go to the other acquisition.
	/// </summary>
	class CastAcquisition<TVariableIn, TVariableOut> : ReadOnlyCollection<TVariableOut>, IAcquisition<TVariableOut>
		where TVariableIn : IVariable
		where TVariableOut : IVariable {

		/// <exception cref="InvalidCastException">A variable is no <typeparamref name="TVariableOut"/>.</exception>
		public CastAcquisition(IAcquisition<TVariableIn> acquisition)
			: base(acquisition.Select(variable => (TVariableOut)(object)variable).ToArray()) {
			Acquisition = acquisition;
		}

		protected IAcquisition<TVariableIn> Acquisition { get; }

		public bool Acquire(TimeSpan duration) => Acquisition.Acquire(duration);

		public void Disable() => Acquisition.Disable();

		public void Dispose() => Acquisition.Dispose();
	}

	/// <summary>
	/// A prolonging acquisition whose variables are those of another one, seen as another variable type.
	/// </summary>
	sealed class ProlongingCastAcquisition<TVariableIn, TVariableOut> : CastAcquisition<TVariableIn, TVariableOut>, IProlongingAcquisition<TVariableOut>
		where TVariableIn : IVariable
		where TVariableOut : IVariable {

		public ProlongingCastAcquisition(IProlongingAcquisition<TVariableIn> acquisition)
			: base(acquisition) {
		}

		public TimeSpan TimeLimit => ((IProlongingAcquisition<TVariableIn>)Acquisition).TimeLimit;
	}
}
