/*
 * Routes client callbacks of asynchronous operations through the base sorter. Each callback runs
 * on a delegate invoked asynchronously, and its completion is handed to a callback popped for the
 * context's handle.
 */
using System;
using Melbenex.Collections;
using Melbenex.Collections.Specialized;
using Melbenex.Threading;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Threading {

  /// <summary>
  /// A callback sorter that sorts client-callbacks of <see cref="IAsyncResult"/>.
  /// </summary>
  [SuppressMessage("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes", Justification="Moderate excess required to implement operations related to exceptions.")]
  public sealed partial class AsyncCallbackSorter<TContext> : CallbackSorter<TContext> where TContext : AsyncCallbackContext {

    void clientCallback(Action<TContext> innerCallback, TContext context) {
      base.ClientCallback((c, asyncResult) => {
        // The callback is taken from the result's AsyncState, which must be an
        // AsyncCallbackContext or the cast throws.
        Action action = () => ((AsyncCallbackContext)asyncResult.AsyncState).Callback(asyncResult);
        // BeginInvoke runs the action asynchronously; the lambda passed to it runs once the action
        // finishes.
        action.BeginInvoke(result => {
          Action<IAsyncResult> selectedCallback;
          // If no callback is stored for the handle, the completion is dropped without notice.
          if (tryPopCompletedCallback(context.etiquetteHandle, out selectedCallback)) {
            selectedCallback(result);
          }
        }, null);
      }, context);
    }
  }
}
