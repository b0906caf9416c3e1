/*
 * Runs a request-producing function as an AsyncTask and reports completion when the produced
 * request terminates.
 */
using System;
using Melbenex.Threading;

namespace Melbenex.Tam.Requests {

  internal sealed class TamRequestTask : AsyncTask
  {
    readonly Func<TamRequest> _requester;

    public TamRequestTask(Func<TamRequest> requester)
    {
      _requester = requester;
    }

    protected override void Run(Action<bool, Exception> continuation)
    {
      TamRequest request;
      try
      {
        request = _requester();
      }
      catch (TamException e)
      {
        // A TamException while creating the request ends the task at once, passing the exception
        // on.
        continuation(true, e);
        return;
      }

      // Otherwise completion waits for termination, reporting success only for
      // TransmissionSuccess.
      request.Terminated += (s, a) => continuation(request.Termination == TamRequestResolution.TransmissionSuccess, null);
    }
  }
}
