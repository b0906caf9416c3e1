using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.TriaLink;

namespace Melbenex.Acquisitions {
    /// <summary>
    /// Provides extensions for acquisition-handling classes and instances.
    /// </summary>
    public static class AcquisitionExtensions {
        /// <summary>
        /// Kicks off an acquisition for a given duration and registers a callback that shall be called
        /// when the acquisition has either terminated or failed.
        /// </summary>
        /// <param name="acquisition">The acquisition to be acquired and disabled when the <paramref name="duration"/> has passed.</param>
        /// <param name="duration">The netto time to acquire.</param>
        /// <param name="onCompleted">A callback that receives information whether more data are available and whether an error occurred and will immediately be called if <see cref="IAcquisition.Acquire"/> produced an exception.</param>
        /// <exception cref="ArgumentNullException"><paramref name="onCompleted"/> was <see langword="null"/>.</exception>
        public static void AcquireAsync(this IAcquisition acquisition, TimeSpan duration, AcquireFuture onCompleted) {
            // Validated up front because the callback is the only way the caller learns of
            // completion or failure.
            if (onCompleted == null)
                throw new ArgumentNullException(nameof(onCompleted));

            // Binding to a delegate makes the blocking Acquire call runnable on a pool thread
            // through BeginInvoke.
            Func<TimeSpan, bool> acquirer = acquisition.Acquire;
            // Created on the calling thread, so it captures that thread's synchronization context
            // for the callback.
            var op = AsyncOperationManager.CreateOperation(null);
            // Runs once Acquire returns; EndInvoke is what surfaces any exception it threw.
            acquirer.BeginInvoke(duration, asyncResult => {
                var hasMore = false;
                AcquisitionException failure = null;
                try {
                    // A failure turns into the failure argument, wrapped in an
                    // AcquisitionException if of another type, and hasMore then stays false.
                    hasMore = acquirer.EndInvoke(asyncResult);
                } catch (Exception ex) {
                    failure = ex as AcquisitionException ?? new AcquisitionException(ex.Message, ex);
                }
                // Posts through the captured context so onCompleted runs on the caller's thread,
                // for example a UI thread, when one exists.
                op.PostOperationCompleted(unused => onCompleted(hasMore, failure), null);
            }, null);
        }

        /// <summary>
        /// Kicks off an acquisition for a given duration and awaits until the data are acquired.
        /// </summary>
        /// <param name="acquisition">The acquisition to be acquired and disabled when the <paramref name="duration"/> has passed.</param>
        /// <param name="duration">The netto time to acquire.</param>
        /// <returns>As result whether more data could be acquired.</returns>
        /// <exception cref="AcquisitionException">The acquisition failed, e.g. because there are no variables set.</exception>
        public static Task<bool> AcquireAsync(this IAcquisition acquisition, TimeSpan duration) {
            // Bridges the callback-based BeginInvoke pattern to a task the caller can await.
            var tcs = new TaskCompletionSource<bool>();
            Func<TimeSpan, bool> acquirer = acquisition.Acquire;
            acquirer.BeginInvoke(duration, asyncResult => {
                try {
                    tcs.SetResult(acquirer.EndInvoke(asyncResult));
                } catch (Exception ex) {
                    // The acquisition failure is rethrown to whoever awaits the task.
                    tcs.SetException(ex);
                }
            }, null);
            return tcs.Task;
        }

        /// <summary>
        /// Obsolete. Use the overload taking an <see cref="AcquireFuture"/> delegate.
        /// </summary>
        [Obsolete("Use the overload taking an AcquireFuture delegate.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void AcquireAsync(this IAcquisition acquisition, TimeSpan duration, AcquireContinuation onCompleted) {
            // Marked as an error at compile time; any call that still gets through fails at run
            // time as well.
            throw new NotSupportedException(Deprecation.Prolog + "Use the overload taking an AcquireFuture delegate instead.");
        }

        /// <summary>
        /// Disables an acquisition and notifies the caller by means of a callback.
        /// </summary>
        /// <param name="acquisition">The acquisition to be disabled.</param>
        /// <param name="onCompleted">An object notified when the acquisition is disabled passing <see langword="null"/> or the failure reason as parameter.</param>
        public static void DisableAsync(this IAcquisition acquisition, Action<AcquisitionException> onCompleted) {
            // Same pattern as AcquireAsync: the blocking Disable runs on a pool thread.
            Action disabler = acquisition.Disable;
            var op = AsyncOperationManager.CreateOperation(null);
            disabler.BeginInvoke(asyncResult => {
                AcquisitionException ex = null;
                try {
                    disabler.EndInvoke(asyncResult);
                } catch (Exception e) {
                    ex = e as AcquisitionException ?? new AcquisitionException(e.Message, e);
                }
                SendOrPostCallback completed = null;
                // The captured ex is null when the disable succeeded.
                completed = unused => onCompleted(ex);
                op.PostOperationCompleted(completed, null);
            }, null);
        }

        /// <summary>
        /// Provides a projection of the variable without <see langword="null"/> values within the
        /// <see langword="float" /> variable.
        /// </summary>
        /// <example>
        /// This example gives you an enumeration of data that can be subject to a standard LINQ query operation:
        /// <code>
        /// var variable = _variable; // IVariablePointer or IVariableSegment,
        /// IEnumerable&lt;float> values = variable.RegularizeToNaN();
        /// var sum = values.Sum();
        /// </code>
        /// </example>
        /// <param name="variable">The variable to be converted.</param>
        /// <returns>The regularized projected variable.</returns>
        public static IEnumerable<float> RegularizeToNaN(this IVariable<float> variable) {
            foreach (var sample in variable) {
                // A missing sample becomes NaN, so sums and averages over the projection turn NaN
                // rather than skipping the gap.
                yield return sample ?? float.NaN;
            }
        }

        /// <summary>
        /// Provides a projection of the variable without <see langword="null"/> values within the
        /// <see cref="Float40"/> variable.
        /// </summary>
        /// <example>
        /// This example gives you an enumeration of data that can be subject to a standard LINQ query operation:
        /// <code>
        /// var variable = _variable; // IVariablePointer or IVariableSegment,
        /// IEnumerable&lt;Float40&gt; values = variable.RegularizeToNaN();
        /// var sum = values.Sum();
        /// </code>
        /// </example>
        /// <param name="variable">The variable to be converted.</param>
        /// <returns>The regularized projected variable.</returns>
        public static IEnumerable<Float40> RegularizeToNaN(this IVariable<Float40> variable) {
            foreach (var sample in variable) {
                // The float NaN is converted to Float40, so gaps map to its NaN equivalent.
                yield return sample ?? float.NaN;
            }
        }

        /// <summary>
        /// Provides a projection of the variable without <see langword="null"/> values within the
        /// <see langword="double" /> variable.
        /// </summary>
        /// <example>
        /// This example gives you an enumeration of data that can be subject to a standard LINQ query operation:
        /// <code>
        /// var variable = _variable; // IVariablePointer or IVariableSegment,
        /// IEnumerable&lt;double&gt; values = variable.RegularizeToNaN();
        /// var sum = values.Sum();
        /// </code>
        /// </example>
        /// <param name="variable">The variable to be converted.</param>
        /// <returns>The regularized projected variable.</returns>
        public static IEnumerable<double> RegularizeToNaN(this IVariable<double> variable) {
            foreach (var sample in variable) {
                yield return sample ?? double.NaN;
            }
        }

        /// <summary>
        /// Provides a projection of the segment without <see langword="null"/> values within the
        /// <see langword="double" /> segment.
        /// </summary>
        /// <example>
        /// This example gives you an enumeration of data that can be subject to a standard LINQ query operation:
        /// <code>
        /// var uriSource = new TamUri("Plc1?Value");
        /// var variableSegment = (IVariableSegment)TamTopology.Singleton.FindTamNode(uriSource);
        /// IEnumerable&lt;double&gt; values = variableSegment.RegularizeToNaN&lt;float&gt;();
        /// var sum = values.Sum();
        /// </code>
        /// </example>
        /// <param name="variable">The variable to be converted.</param>
        /// <typeparam name="TVariable">The type of the variable expected as concrete object.</typeparam>
        /// <returns>The regularized projected variable.</returns>
        [Obsolete("Pass a strongly typed variable instead.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static IEnumerable<double> RegularizeToNaN<TVariable>(this IVariableSegment variable) {
            // Only double variables are projected; any other element type throws.
            switch (variable) {
                case IVariable<double> doubleVariable:
                    return doubleVariable.RegularizeToNaN();
                default:
                    throw new NotSupportedException($"Unsupported variable type {variable.GetType()}");
            }
        }

        /// <summary>
        /// Provides a projection of the variable as nullable values.
        /// </summary>
        /// <example>
        /// This example gives you an enumeration of data that can be subject to a standard LINQ query operation:
        /// <code>
        /// var variable = _variable; // IVariablePointer or IVariableSegment,
        /// IEnumerable&lt;double?&gt; values = variable.RegularizeToNull();
        /// var sum = values.Sum();
        /// </code>
        /// </example>
        /// <param name="variable">The variable to be converted.</param>
        /// <typeparam name="T">The element type of the variable.</typeparam>
        /// <returns>The regularized projected variable.</returns>
        public static IEnumerable<T?> RegularizeToNull<T>(this IVariable<T> variable) where T : struct => variable.Select(value => value as T?);

        /// <summary>
        /// Provides a projection of the values of the variable.
        /// </summary>
        /// <example>
        /// This example gives you an enumeration of data that can be subject to a standard LINQ query operation:
        /// <code>
        /// var variable = _variable; // IVariablePointer or IVariableSegment,
        /// IEnumerable&lt;double&gt; values = variable.RegularizeToDefault();
        /// var sum = values.Sum();
        /// </code>
        /// </example>
        /// <param name="variable">The variable to be converted.</param>
        /// <returns>The regularized projected variable.</returns>
        public static IEnumerable<T> RegularizeToDefault<T>(this IVariable<T> variable) => variable.Select(t => t);

        /// <summary>
        /// Provides a timeout multiplied by a scalar.
        /// </summary>
        /// <param name="multiplicand">The time span to be multiplied.</param>
        /// <param name="multiplier">A fixed scalar to be multiplied with.</param>
        /// <returns>The product of multiplicand and multiplier.</returns>
        public static TimeSpan Multiply(this TimeSpan multiplicand, long multiplier) => new TimeSpan(multiplicand.Ticks * multiplier);

        /// <summary>
        /// This is an iterator, so these argument checks run on the first MoveNext and not at the
        /// call site.
        /// </summary>
        static IEnumerable<TTarget> Select<TSource, TTarget>(this IVariable<TSource> variable, Func<TSource, TTarget> selector) {
            if (variable == null)
                throw new ArgumentNullException(nameof(variable));
            if (selector == null)
                throw new ArgumentNullException(nameof(selector));

            foreach (var item in variable) {
                yield return selector(item);
            }
        }
    }
}
