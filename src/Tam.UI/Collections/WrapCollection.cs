/*
 * Wraps an enumerable as a read-only list of a base element type, keeping the source so subclasses
 * can delegate to it.
 */
namespace Melbenex.Collections {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Diagnostics;
	using System.Linq;

	[DebuggerNonUserCode]
	class WrapCollection<TData, TIn, TOut>
		: ReadOnlyCollection<TOut>, IReadOnlyList<TOut>
		where TData : IEnumerable<TIn>
		where TIn : TOut {

		private readonly TData _data;

		[DebuggerHidden]
		public WrapCollection(TData data)
			: base(data.Select(Convert).ToArray()) {
			_data = data;
		}

		static TOut Convert(TIn variable) {
			return variable;
		}

		protected TData Data {
			get {
				return _data;
			}
		}

		TOut IReadOnlyList<TOut>.this[int index] {
			get {
				return Items[index];
			}
		}
	}

}
