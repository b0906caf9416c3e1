using System;
using Melbenex.Collections;
using CodeContract = System.Diagnostics.Contracts.Contract;
using CF = System.FormattableString;
using CompilerServices = System.Runtime.CompilerServices;

namespace Melbenex.Threading {
	/// <summary>
	/// Sorts asynchronous out of order responses.
	/// </summary>
	/// <typeparam name="TContext">A custom call back context type.</typeparam>
	public class CallbackSorter<TContext> where TContext : CallbackContext {
		/// <summary>
		/// Constructs a new instance of <see cref="CallbackSorter{TContext}"/>.
		/// </summary>
		/// <param name="submitter">
		/// This callback is invoked at <see cref="Submit"/>, given the provided
		/// context with the <see cref="CallbackContext.CallbackIndex"/> set and a
		/// callback. This callback must be called by the submitter upon operation
		/// completion.
		/// </param>
		/// <param name="callback">
		/// This callback gets invoked for each completed asynchronous operation in
		/// the order they were submitted.
		/// </param>
		/// <param name="operationCount">How many operations to buffer.</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="submitter"/> or <paramref name="callback"/> is
		/// <see langword="null"/>.
		/// </exception>
		public CallbackSorter(Action<Action<TContext>, TContext> submitter, Action<TContext> callback, int operationCount) {
			// The buffer size caps how many operations may be outstanding at once.
			_sorter = new CyclicSortBuffer<TContext>(operationCount);
			_submitter = submitter ?? throw new ArgumentNullException(nameof(submitter));
			_callback = callback ?? throw new ArgumentNullException(nameof(callback));
		}

		void OnCompleted(TContext asyncContext) {
			lock (_sorter) {
				// Offset 0 is the next one due. For example, with 5 delivered, index 7 lands at
				// offset 2.
				var offset = asyncContext.CallbackIndex - _desiredReadIndex;
				_sorter[offset] = asyncContext;
				// Drains every response that is now contiguous. The user callback runs under the
				// lock, in submit order.
				while (_sorter.HasMore) {
					var response = _sorter.Dequeue();
					_desiredReadIndex++;
					_callback(response);
				}
			}
		}

		/// <summary>
		/// Submit the given operation.
		/// </summary>
		/// <param name="context">The operation context.</param>
		/// <exception cref="InvalidOperationException">
		/// There are too many outstanding operations. The tag field has become
		/// ambiguous.
		/// </exception>
		public void Submit(TContext context) {
			// The submitter runs under the same lock. A completion on another thread waits until
			// Submit returns. A completion on the same thread re-enters, because Monitor allows
			// re-entry.
			lock (_sorter) {
				int index = _nextReadIndex;
				// The counter is raised only after the check passes, so a failed Submit uses up no
				// index and later ones still line up. Indexes are ints and wrap after
				// int.MaxValue submissions.
				if (index - _desiredReadIndex >= _sorter.Count) {
					throw new InvalidOperationException(CF.Invariant($"{nameof(CallbackSorter<TContext>)}: {_sorter.Count} callbacks exceeded."));
				}
				_nextReadIndex++;
				context.CallbackIndex = index;
				_submitter(OnCompleted, context);
			}
		}

		private readonly CyclicSortBuffer<TContext> _sorter;

		private readonly Action<Action<TContext>, TContext> _submitter;

		private readonly Action<TContext> _callback;

		private int _nextReadIndex;

		private int _desiredReadIndex;
	}

	/// <summary>
	/// Sorts asynchronous out of order responses of an async method begin
	/// operation.
	/// </summary>
	/// <typeparam name="TContext">A custom call back context type.</typeparam>
	public sealed class AsyncCallbackSorter<TContext> : CallbackSorter<TContext> where TContext : AsyncCallbackContext {
		/// <summary>
		/// Constructs a new instance of <see cref="AsyncCallbackSorter{TContext}"/>.
		/// </summary>
		/// <param name="submitter">
		/// This callback is invoked at <see cref="CallbackSorter{TContext}.Submit"/>, given the provided
		/// context and a <see cref="AsyncCallback"/>. The <see cref="AsyncCallback"/> callback must be
		/// passed to a corresponding async method begin.
		/// </param>
		/// <param name="callback">
		/// This callback gets invoked for each completed asynchronous operation in
		/// the order they were submitted, given the submitter result.
		/// </param>
		/// <param name="operationCount">How many operations to buffer.</param>
		public AsyncCallbackSorter(Action<AsyncCallback, TContext> submitter, Action<IAsyncResult> callback, int operationCount) :
			base((innerCallback, context) => {
				// The result is stored in the context so the ordered callback can pass it on after
				// sorting.
				submitter(result => {
					context.Result = result;
					innerCallback(context);
				}, context);
			}, context => {
				callback(context.Result);
			}, operationCount) {
		}
	}

	/// <summary>
	/// A context used with <see cref="AsyncCallbackSorter{TContext}"/>
	/// specifically. This class must be sub-classed to be of any use.
	/// </summary>
	public class AsyncCallbackContext : CallbackContext {
		internal IAsyncResult Result { get; set; }
	}

	/// <summary>
	/// A context used with <see cref="CallbackSorter{TContext}"/>. This class must
	/// be sub-classed to be of any use.
	/// </summary>
	public class CallbackContext {
		internal int CallbackIndex { get; set; }
	}
}
