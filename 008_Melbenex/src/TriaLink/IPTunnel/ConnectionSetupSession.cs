using System.Threading.Tasks;
using Melbenex.TriaLink.IPTunnel.Packets;

namespace Melbenex.TriaLink.IPTunnel
{
    /// <summary>
    /// The request - response context for connection establishment
    /// </summary>
    internal sealed class ConnectionSetupSession
    {
        /// <summary>
        /// Completed with the connection byte once setup succeeds; awaiters of Task resume at that
        /// point.
        /// </summary>
        readonly TaskCompletionSource<byte> _completionSource = new TaskCompletionSource<byte>();

        /// <summary>
        /// A task that waits for the answer and returns the established connection.
        /// </summary>
        public Task<byte> Task => _completionSource.Task;
    }
}
