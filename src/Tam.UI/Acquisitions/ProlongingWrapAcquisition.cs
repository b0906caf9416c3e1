/*
 * Presents a prolonging acquisition of TVariableIn as one of TVariableOut, reusing the base
 * wrapper's forwarding and list of copied variables, and adds the time limit.
 */
namespace Melbenex.Acquisitions {
	using Collections;
	using System;
	using System.Diagnostics;

	sealed class ProlongingWrapAcquisition<TVariableIn, TVariableOut>
		: WrapAcquisition<IProlongingAcquisition<TVariableIn>, TVariableIn, TVariableOut>,
		IProlongingAcquisition<TVariableOut>
		where TVariableIn : TVariableOut
		where TVariableOut : IVariable {

		[DebuggerHidden]
		public ProlongingWrapAcquisition(IProlongingAcquisition<TVariableIn> acquisition)
			: base(acquisition) {
		}

		[DebuggerHidden]
		public TimeSpan TimeLimit {
			get {
				// Read from the wrapped acquisition on every call, not copied at construction.
				return Data.TimeLimit;
			}
		}

		TVariableOut System.Collections.Generic.IReadOnlyList<TVariableOut>.this[int index] {
			get {
				return Items[index];
			}
		}
	}

}
