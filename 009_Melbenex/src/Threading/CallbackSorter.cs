/*
 * Delivers asynchronous completions to one callback in the order their operations were submitted.
 * Submit numbers each context and hands OnCompleted to the submitter. OnCompleted parks each
 * result in a CyclicSortBuffer at its distance from the next expected index, then flushes every
 * consecutive result that is ready. Both steps run under one lock on that buffer.
 */
using System;
using Melbenex.Collections;

namespace Melbenex.Threading
{
    internal class CallbackContext
    {
        internal int CallbackIndex { get; set; }
    }

    internal sealed class CallbackSorter<TContext>
       where TContext : CallbackContext
    {
        private readonly CyclicSortBuffer<IAsyncResult> _sorter;
        private readonly Action<AsyncCallback, TContext> _submitter;
        private readonly AsyncCallback _callback;
        private int _nextReadIndex;
        private int _desiredReadIndex;

        public CallbackSorter(
            Action<AsyncCallback, TContext> submitter,
            AsyncCallback callback,
            int operationCount)
        {
            _sorter = new CyclicSortBuffer<IAsyncResult>(operationCount);
            _submitter = submitter ?? throw new ArgumentNullException(nameof(submitter));
            _callback = callback ?? throw new ArgumentNullException(nameof(callback));
        }

        private void OnCompleted(IAsyncResult asyncResult)
        {
            // The submitter must pass the context back as the async state, because this cast
            // relies on it.
            var context = (CallbackContext)asyncResult.AsyncState;
            lock (_sorter)
            {
                // Example: if operations 0, 1 and 2 are pending and 2 finishes first, it lands at
                // offset 2 and nothing is released. When 0 finishes, only 0 is released. When 1
                // finishes, 1 and 2 are released together.
                var i = context.CallbackIndex - _desiredReadIndex;
                _sorter[i] = asyncResult;
                while (_sorter.HasMore)
                {
                    var r = _sorter.Dequeue();
                    _desiredReadIndex++;
                    _callback(r);
                }
            }
        }

        public void Submit(TContext context)
        {
            lock (_sorter)
            {
                // Numbering and submitting happen under the same lock, so the indexes follow the
                // order in which operations are handed to the submitter.
                context.CallbackIndex = _nextReadIndex++;
                _submitter(OnCompleted, context);
            }
        }
    }
}
