/*
 * Identifies a request by session id, source and destination; Session is ignored by equality. One
 * constructor decodes the raw 32-bit request id register, and CreateRawValue builds that value
 * from the same fields. The other constructor takes the fields from a session that already has a
 * timed response.
 */
using System;
using System.Globalization;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam.Requests {

	/// <summary>
	/// Identifies a request by its source, destination and session.
	/// </summary>
	/// <exclude/>
	public struct TamRequestIdentification {
		internal TamRequestIdentification(ITamRequestDestination destination, TamValue32 tamRequestId) {
			if (destination == null) { throw new ArgumentNullException(nameof(destination)); }

			var station = destination.DestinationStation;
			if (station.Device == null) {
				throw new InvalidOperationException(
					string.Format(
						CultureInfo.InvariantCulture,
						"Internal error. {0} expects stations to have a device. But the given one doesn't have any.",
						typeof(TamRequestIdentification).FullName));
			}

			var rawValue = tamRequestId.AsUInt32;
			// Bits 8–15 give the source byte, bit 0 the isochronous flag and bit 1 the
			// asynchronous flag. Example: 0x00120503 gives source 0x05, both flags set and session
			// id 0x12.
			Source = station.GetCaller((byte)((rawValue & 0xff00) >> 8), (rawValue & 1) != 0, (rawValue & 2) != 0);
			Destination = destination;
			SessionId = (rawValue & 0xffff0000) >> 16;
			// A decoded identification carries no Session, yet it equals one built from a session
			// with the same id, source and destination.
			Session = null;
		}

		internal TamRequestIdentification(ITamRequestSource source, ITamRequestDestination destination, ITimedSession session) {
			if (session == null) { throw new ArgumentNullException(nameof(session)); }
			if (session.TimedResponse == null) { throw new ArgumentException("No response received yet", nameof(session)); }
			Source = source ?? throw new ArgumentNullException(nameof(source));
			Destination = destination ?? throw new ArgumentNullException(nameof(destination));
			SessionId = session.SessionManager.GetSessionId(session);
			Session = session;
		}

		/// <summary>
		/// Creates the raw value of the request ID register.
		/// </summary>
		public static TamValue32 CreateRawValue(
			byte rawSource, bool fromIsochronousTamaVM, bool fromAsynchronousTamaVM, ushort rawSessionId
		) {
			// Each field is masked into its own bits, and bits 2–7 stay zero. CreateRawValue(0x05,
			// true, true, 0x0012) gives 0x00120503.
			uint rawValue =
				((uint)rawSource << 8) & 0xff00u |
				((uint)rawSessionId << 16) & 0xffff0000u;
			if (fromIsochronousTamaVM) { rawValue |= 1; }
			if (fromAsynchronousTamaVM) { rawValue |= 2; }
			return (TamValue32)rawValue;
		}

		internal uint SessionId { get; }

		public ITamRequestSource Source { get; }

		public ITamRequestDestination Destination { get; }

		public ITimedSession Session { get; }

		public static bool operator ==(TamRequestIdentification v1, TamRequestIdentification v2) => v1.Equals(v2);

		public static bool operator !=(TamRequestIdentification v1, TamRequestIdentification v2) => !(v1 == v2);

		public override bool Equals(object obj) {
			var result = obj is TamRequestIdentification;
			if (result) {
				var id = (TamRequestIdentification)obj;
				result =
					SessionId == id.SessionId &&
					Source == id.Source &&
					Destination == id.Destination;
			}
			return result;
		}

		public override int GetHashCode() {
			// A null Source adds nothing to the XOR.
			var hc = SessionId.GetHashCode() ^ Destination.GetHashCode();
			if (Source != null) { hc ^= Source.GetHashCode(); }
			return hc;
		}
	}
}
