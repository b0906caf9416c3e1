using System;

namespace Melbenex.TriaLink.IPTunnel {
	sealed partial class IPTunnelHost : IDisposable {
		sealed partial class SendFrameScope : IDisposable {
		}
	}
}
