/*
 * Holds the display name for the HTTP proxy port.
 */
namespace Melbenex.TriaLink.IPTunnel {
	  static class Server {
		 internal const string HttpProxyDisplayName = "Ethernet over Tria-Link HTTP proxy port";
	}
}
