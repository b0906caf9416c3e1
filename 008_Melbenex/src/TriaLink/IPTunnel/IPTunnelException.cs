/*
 * Exception that carries an IPTunnelError code next to its message. The one-argument constructor
 * uses the code's name as the message. The serialization constructor leaves Error at its default
 * value.
 */
using System;
using System.Runtime.Serialization;
using Melbenex.Tam;
using Melbenex.TriaLink.IPTunnel.Packets;

namespace Melbenex.TriaLink.IPTunnel {
	internal class IPTunnelException : TriaLinkException {
		public IPTunnelException(IPTunnelError code) : this(code, code.ToString()) {
		}

		public IPTunnelException(IPTunnelError code, string message) : base(message) {
			this.Error = code;
		}

		public IPTunnelException(IPTunnelError code, string message, Exception inner) : base(message, inner) {
			this.Error = code;
		}

		protected IPTunnelException(SerializationInfo info, StreamingContext context) : base(info, context) {
		}

		public IPTunnelError Error { get; }
	}
}
