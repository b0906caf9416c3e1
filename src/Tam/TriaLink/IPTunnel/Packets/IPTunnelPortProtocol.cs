using System;
using System.Runtime.CompilerServices;

namespace Melbenex.TriaLink.IPTunnel.Packets {
	/// <summary>
	/// Immutable struct to specify a port number together with the <see cref="IPTunnelProtocol"/>.
	/// </summary>
	internal struct IPTunnelPortProtocol {
		/// <summary>
		/// Port is not range-checked. Packet readers only produce 0..65535, but callers can pass
		/// any int.
		/// </summary>
		public IPTunnelPortProtocol(IPTunnelProtocol protocol, int port) {
			Protocol = protocol;
			Port = port;
		}
		/// <summary>
		/// Gets the <see cref="IPTunnelProtocol"/>.
		/// </summary>
		public IPTunnelProtocol Protocol { get; }
		/// <summary>
		/// Gets the port number.
		/// </summary>
		public int Port { get; }

		/// <inheritdoc/>
		public override bool Equals(object obj) {
			if (obj is IPTunnelPortProtocol) {
				var ipTunnelPortProtocol = (IPTunnelPortProtocol)obj;
				return Protocol == ipTunnelPortProtocol.Protocol && Port == ipTunnelPortProtocol.Port;
			}
			return false;
		}

		/// <inheritdoc/>
		public override int GetHashCode() {
			// Combines protocol and port the same way Equals compares them, so equal values always
			// hash alike.
			var hashCode = -1830765853;
			hashCode = hashCode * -1521134295 + Protocol.GetHashCode();
			hashCode = hashCode * -1521134295 + Port.GetHashCode();
			return hashCode;
		}

		public static bool operator ==(IPTunnelPortProtocol left, IPTunnelPortProtocol right) {
			return left.Equals(right);
		}

		public static bool operator !=(IPTunnelPortProtocol left, IPTunnelPortProtocol right) {
			return !(left == right);
		}

		/// <inheritdoc/>
		public override string ToString() {
			return FormattableString.Invariant($"{Port}/{Protocol}");
		}
	}
}
