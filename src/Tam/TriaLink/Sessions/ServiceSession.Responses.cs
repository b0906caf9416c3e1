namespace Melbenex.TriaLink.Sessions {

	using ServicePacket = Melbenex.TriaLink.Packets.ServicePacket;

	internal sealed partial class ServiceSession {

		/// <summary>
		/// Reports a received response. A request sent to a group gets one response from each
		/// member: the first one is stored and wakes the waiting threads, each further one replaces
		/// the stored response and is reported to the claimant as well.
		/// </summary>
		internal void ReportResponseOrFurther(ServicePacket responsePacket) {
			lock (this) {
				if (_response == null) {
					ReportResponse(responsePacket);
					return;
				}
				_response = responsePacket;
			}
			if (Claimant != null && IsActive)
				HandleResponse();
		}
	}
}
