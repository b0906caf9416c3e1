/*
 * Presents an acquisition of TVariableIn as one of TVariableOut. The base collection holds the
 * variables copied and upcast at construction, while Acquire, Disable and Dispose are passed
 * straight to the wrapped acquisition.
 */
namespace Melbenex.Acquisitions {
	using Collections;
	using System;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;

	class WrapAcquisition<TAcquisition, TVariableIn, TVariableOut>
		: WrapCollection<TAcquisition, TVariableIn, TVariableOut>,
		IAcquisition<TVariableOut>
		where TAcquisition : IAcquisition<TVariableIn>
		where TVariableIn : TVariableOut
		where TVariableOut : IVariable {

		[DebuggerHidden]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public WrapAcquisition(TAcquisition acquisition)
			: base(acquisition) {
		}

		static TVariableOut Convert(TVariableIn variable) {
			return variable;
		}

		[DebuggerHidden]
		public bool Acquire(TimeSpan duration) {
			return Data.Acquire(duration);
		}

		[DebuggerHidden]
		public void Disable() {
			Data.Disable();
		}

		[DebuggerHidden]
		public void Dispose() {
			// Disposing the wrapper disposes the wrapped acquisition, so the wrapper owns it.
			Data.Dispose();
		}

		TVariableOut System.Collections.Generic.IReadOnlyList<TVariableOut>.this[int index] {
			get {
				return Items[index];
			}
		}

	}

}
