using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Melbenex.TriaLink;

namespace Melbenex.Acquisitions {
	public static class AcquisitionExtensions {
		#region AcquireAsync

		/// <summary>
		/// The operation is created on the calling thread so that completion is posted back to that
		/// thread's synchronization context. A failure is reported as an AcquisitionException (any
		/// other exception wrapped in one), and then hasMore is passed as true.
		/// </summary>
		private static void AcquireAsync(Func<TimeSpan, bool> acquirer, TimeSpan duration, AcquireFuture onCompleted) {
			var op = AsyncOperationManager.CreateOperation(null);
			acquirer.BeginInvoke(duration, asyncResult => {
				try {
					var hasMore = acquirer.EndInvoke(asyncResult);
					if (onCompleted != null)
						op.PostOperationCompleted(unused => onCompleted(hasMore, null), null);
				} catch (Exception exception) {
					var failure = exception as AcquisitionException ?? new AcquisitionException(exception.Message, exception);
					if (onCompleted != null)
						op.PostOperationCompleted(unused => onCompleted(true, failure), null);
				}
			}, null);
		}

		public static void AcquireAsync(this IAcquisition acquisition, TimeSpan duration, AcquireFuture onCompleted) {
			AcquireAsync(new Func<TimeSpan, bool>(acquisition.Acquire), duration, onCompleted);
		}

		public static Task<bool> AcquireAsync(this IAcquisition acquisition, TimeSpan duration) {
			var tcs = new TaskCompletionSource<bool>();
			Func<TimeSpan, bool> acquirer = acquisition.Acquire;
			// Unlike the callback overloads, the task completes on a thread-pool thread rather
			// than on the caller's context.
			acquirer.BeginInvoke(
				duration, 
				asyncResult => {
					try {
						tcs.SetResult(acquirer.EndInvoke(asyncResult));
					} catch (Exception ex) {
						tcs.SetException(ex);
					}		
				},
					null);
			return tcs.Task;
		}
		#endregion

		#region DisableAsync
		
		public static void DisableAsync(this IAcquisition acquisition, Action<AcquisitionException> onCompleted) {
			var op = AsyncOperationManager.CreateOperation(null);
			Action acquiring = acquisition.Disable;
			// The delegate is passed as the async state so that the callback can recover it and
			// call EndInvoke.
			acquiring.BeginInvoke(asyncResult => {
				try {
					((Action)asyncResult.AsyncState).EndInvoke(asyncResult);
					if (onCompleted != null)
						op.PostOperationCompleted(unused => onCompleted(null), null);
				} catch (Exception ex) {
					if (onCompleted != null)
						op.PostOperationCompleted(state => onCompleted((AcquisitionException)state), ex as AcquisitionException ?? new AcquisitionException(ex.Message, ex));
				}
			}, acquiring);
		}

		#endregion

		#region RegularizeToNaN and regularize to null

		/// <summary>
		/// Fills gaps before each segment with emptyValue, one per sampling period. For example,
		/// with start 0, sampling 1 ms and a segment starting at 3 ms, three empty values are
		/// yielded first. The sequence is lazy and is evaluated again on each enumeration.
		/// </summary>
		private static IEnumerable<TTarget> Regularize<TSource, TTarget>(this IVariable<TSource> variable, TTarget emptyValue, Func<TSource, TTarget> converter) {
			var current = variable.StartTime;
			var samplingTime = variable.SamplingTime;
			foreach (var segment in variable.Segments) {
				var segmentStart = segment.StartTime;
				// Uses <= so that a gap of exactly one period yields one placeholder. Overlapping
				// segments yield no placeholders.
				while (current + samplingTime <= segmentStart) {
					current += samplingTime;
					yield return emptyValue;
				}

				foreach (var value in segment) {
					current += samplingTime;
					yield return converter(value);
				}
			}
		}

		private static IEnumerable<TTarget> Regularize<TTarget>(this IVariable<TTarget> variable, TTarget emptyValue) {
			return Regularize(variable, emptyValue, t => t);
		}


		public static IEnumerable<float> RegularizeToNaN(this IVariable<float> variable) {
			return variable.Regularize(float.NaN);
		}

		public static IEnumerable<Float40> RegularizeToNaN(this IVariable<Float40> variable) {
			return variable.Regularize(Float40.NaN);
		}

		public static IEnumerable<double> RegularizeToNaN(this IVariable<double> variable) {
			return variable.Regularize(double.NaN);
		}
		
		/// <summary>
		/// Gaps become null, so that a missing sample can be told apart from a real default value.
		/// </summary>
		public static IEnumerable<T?> RegularizeToNull<T>(this IVariable<T> variable) where T : struct {
			return Regularize<T, T?>(variable, null, value => value);
		}

		public static IEnumerable<T> RegularizeToDefault<T>(this IVariable<T> variable) {
			return variable.Regularize(default(T));
		}

		#endregion RegularizeToNaN

		#region Deprecated

		[Obsolete("Use the overload taking an AcquireFuture delegate.", true), EditorBrowsable(EditorBrowsableState.Never)]
		public static void AcquireAsync(this IAcquisition acquisition, TimeSpan duration, AcquireContinuation onCompleted) {
			throw new NotImplementedException("Method is deprecated. Use the overload taking an AcquireFuture delegate.");
		}

		/// <summary>
		/// This method is obsolete. Do not use.
		/// </summary>
		[Obsolete("Pass a strongly typed variable instead.", true), EditorBrowsable(EditorBrowsableState.Never)]
		public static IEnumerable<double> RegularizeToNaN<TVariable>(this IVariableSegment variable) {
			throw new NotImplementedException();
		}
		
		#endregion

		#region TimeSpan
		
		/// <summary>
		/// Tick multiplication is unchecked in the default context, so large products wrap around
		/// instead of throwing.
		/// </summary>
		public static TimeSpan Multiply(this TimeSpan multiplicand, long multiplier) {
			return TimeSpan.FromTicks(multiplicand.Ticks * multiplier);
		}

		/// <summary>
		/// The time the samples of <paramref name="variable"/> cover: its sampling time times its sample count.
		/// </summary>
		public static TimeSpan Duration(this IVariableSegment variable) {
			return variable.SamplingTime.Multiply(variable.Count);
		}

		#endregion TimeSpan

		#region Cast

		/// <summary>
		/// The same acquisition with its variables seen as <typeparamref name="TVariableOut"/>; each variable must
		/// be one.
		/// </summary>
		/// <exception cref="InvalidCastException">A variable is no <typeparamref name="TVariableOut"/>.</exception>
		public static IAcquisition<TVariableOut> Cast<TVariableIn, TVariableOut>(this IAcquisition<TVariableIn> acquisition)
			where TVariableIn : IVariable
			where TVariableOut : IVariable {
			return new CastAcquisition<TVariableIn, TVariableOut>(acquisition);
		}

		/// <summary>
		/// The same prolonging acquisition with its variables seen as <typeparamref name="TVariableOut"/>; each
		/// variable must be one.
		/// </summary>
		/// <exception cref="InvalidCastException">A variable is no <typeparamref name="TVariableOut"/>.</exception>
		public static IProlongingAcquisition<TVariableOut> Cast<TVariableIn, TVariableOut>(this IProlongingAcquisition<TVariableIn> acquisition)
			where TVariableIn : IVariable
			where TVariableOut : IVariable {
			return new ProlongingCastAcquisition<TVariableIn, TVariableOut>(acquisition);
		}

		#endregion Cast
	}
}
