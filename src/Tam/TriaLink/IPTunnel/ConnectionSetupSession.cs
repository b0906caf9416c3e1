/*
 * Waits for the answer to one outgoing CONNECT request. The owner registers it under a
 * ConnectionSetupKey, and the receive path hands the matching response to ProcessResponse. The
 * awaiting code then gets the granted connection id from Task, or an IPTunnelException when the
 * response carries an error.
 */
using System.Threading.Tasks;
using Melbenex.TriaLink.IPTunnel.Packets;

namespace Melbenex.TriaLink.IPTunnel
{
    internal sealed class ConnectionSetupSession
    {
        /// <summary>
        /// The source is created with asynchronous continuations, so code awaiting Task does not
        /// run inline on the thread that delivers the response.
        /// </summary>
        private readonly TaskCompletionSource<byte> _openTcs = IPTunneling.CreateTaskCompletionSource<byte>();

        public ConnectionSetupSession()
        {
        }

        public Task<byte> Task => _openTcs.Task;

        public void ProcessResponse(ConnectIPTunnelPacket response)
        {
            bool success;
            var error = response.Error;
            // Only IPTunnelError.None completes the task with the granted id. Connection faults it
            // with a message about exhausted connections, and every other code is wrapped as it
            // came.
            switch (error)
            {
                case IPTunnelError.None:
                    success = _openTcs.TrySetResult(response.Connection);
                    break;
                case IPTunnelError.Connection:
                    success = _openTcs.TrySetException(new IPTunnelException(error, "The server has no more free connections."));
                    break;
                default:
                    success = _openTcs.TrySetException(new IPTunnelException(error));
                    break;
            }
            // TrySetResult and TrySetException return false once the task is complete, so a second
            // response for the same session ends in the warning branch instead of throwing.
            if (success)
            {
                if (IPTunneling.Verbose)
                {
                    switch (error)
                    {
                        case IPTunnelError.None:
                            IPTunneling.Talk(response, $"grants {IPTunnelConnection.FormatConnection(response.Connection)} for {response.Client} on {response.ServerPortProtocol}", false);
                            break;
                        case IPTunnelError.Connection:
                            IPTunneling.Talk(response.Source, "is exhausted of connections", false, System.Diagnostics.TraceEventType.Warning);
                            break;
                        default:
                            IPTunneling.Talk(response.Source, $"reports unexpected connection error {error}", false, System.Diagnostics.TraceEventType.Error);
                            break;
                    }
                }
            }
            else
            {
                IPTunneling.Talk(response.Source, $"received another, unexpected open connection response", false, System.Diagnostics.TraceEventType.Warning);
            }
        }
    }
}
