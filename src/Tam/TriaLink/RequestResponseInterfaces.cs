#pragma warning disable CS1591 // Missing XML comments. A lot of them and they go with com comments.

/// <summary>Service requests and responses.</summary>
namespace Melbenex.TriaLink
{
	/// <summary>
	/// A timed response is both a service response and a link response, so it can be queued for
	/// transmission and also carries when it was accepted.
	/// </summary>
	public interface ITimedResponse : IServiceResponse, ITriaLinkResponse
	{
		/// <summary>Gets the acceptance date.</summary>
		Timestamp AcceptanceDate
		{ get; }
	}

	public interface ITriaLinkResponse
	{
		/// <summary>Gets the transmitting station address.</summary>
		byte SenderAddress
		{ get; }

		/// <summary>
		/// Writes this response into the given transmit queue as one or more packets.
		/// </summary>
		void Enqueue(Adapter.ITxFifo txFifo);
	}
}
#pragma warning restore CS1591
