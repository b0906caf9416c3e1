using System;
using System.Diagnostics;
using System.Threading;

namespace Melbenex.Threading {
    /// <summary>
    /// Sorts callbacks in the order in which they were submitted.
    /// </summary>
    /// <typeparam name="TContext">
    /// Context that includes the callback index besides any arbitrary data.
    /// </typeparam>
    public partial class CallbackSorter<TContext> where TContext : CallbackContext {
        /// <summary>
        /// Next index to hand out; it wraps at int.MaxValue.
        /// </summary>
        int _callbackIndex;
        /// <summary>
        /// Next index whose callback is due; it wraps at int.MaxValue.
        /// </summary>
        int _expectedCallbackIndex;
        readonly object _mutex = new object();

        /// <summary>
        /// Accecpts a context in the order it will later appear in completion.
        /// </summary>
        /// <param name="context">Context.</param>
        public void Submit(TContext context) {
            lock (_mutex) {
                context.CallbackIndex = _callbackIndex;
                // Waits once, with no time limit, for the async result; out-of-order completions
                // are parked until their predecessor has run.
                ThreadPool.RegisterWaitForSingleObject(((AsyncCallbackContext)(object)context).Result.AsyncWaitHandle, (_, timedOut) => {
                    Trace.Assert(!timedOut);
                    lock (_mutex) {
                        // The next index due is tracked apart from the submit counter, since
                        // submitted contexts may still be pending.
                        var expectedCallbackIndex = _expectedCallbackIndex;
                        if (context.CallbackIndex > expectedCallbackIndex)
                            _contexts.Add(context);
                        else {
                            Trace.Assert(context.CallbackIndex == expectedCallbackIndex);
                            do {
                                _continueWith(context);
                                // Uses the same modulus as the submit counter, so the sequence
                                // continues across the wrap.
                                expectedCallbackIndex = (context.CallbackIndex + 1) % int.MaxValue;
                            } while (_contexts.TryGetAndRemove(c => c.CallbackIndex == expectedCallbackIndex, out context));
                            _expectedCallbackIndex = expectedCallbackIndex;
                        }
                    }
                }, null, -1, true);
                _callbackIndex = (++_callbackIndex) % int.MaxValue;
            }
        }
    }

    /// <summary>
    /// Store to an <see cref="IAsyncResult"/>.
    /// </summary>
    public class AsyncCallbackContext : CallbackContext {
        /// <summary>Unit processing the async result.</summary>
        internal IAsyncResult Result { get; set; }
    }

    /// <summary>
    /// Stores results of asynchronous actions or inhibition thereof.
    /// </summary>
    public class CallbackContext {
        /// <summary>Index for arbitrary results of an remote procedure call.</summary>
        internal int CallbackIndex { get; set; }
    }
}
