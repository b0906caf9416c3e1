/*
 * Awaits a task under a time limit by racing it against a delay. The two overloads differ only in
 * returning the task's result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melbenex.Threading {
    static class ParallelExtensions {
        public static async Task<TResult> TimeoutAfter<TResult>(this Task<TResult> task, TimeSpan timeout) {
            using (var timeoutCancellationTokenSource = new CancellationTokenSource()) {
                // WhenAny does not throw for a faulted task, so a failure surfaces only at the
                // await of the task itself.
                if (await Task.WhenAny(task, Task.Delay(timeout, timeoutCancellationTokenSource.Token)).ConfigureAwait(false) == task) {
                    timeoutCancellationTokenSource.Cancel();
                    // Cancelling stops the delay's timer; awaiting the finished task yields its
                    // result or rethrows its exception.
                    return await task.ConfigureAwait(false);
                } else {
                    // The original task is not cancelled and keeps running.
                    throw new TimeoutException();
                }
            }
        }

        public static async Task TimeoutAfter(this Task task, TimeSpan timeout) {
            using (var timeoutCancellationTokenSource = new CancellationTokenSource()) {
                if (await Task.WhenAny(task, Task.Delay(timeout, timeoutCancellationTokenSource.Token)).ConfigureAwait(false) == task) {
                    timeoutCancellationTokenSource.Cancel();
                    await task.ConfigureAwait(false);
                } else {
                    throw new TimeoutException();
                }
            }
        }
    }
}
