#pragma warning disable CS1591 // Missing XML comments. A lot of them and they go with com comments.

/// <summary>Service requests and responses.</summary>
namespace Melbenex.TriaLink
{
	public interface ITrackingRequest : IServiceRequest
	{
		/// <summary>
		/// A packed 32-bit word; its bit fields follow the internal request offsets and masks, with
		/// the low bits selecting virtual machines, then an 8-bit source and a 16-bit session.
		/// </summary>
		TamValue32 TamRequest
		{ get; }
	}

	public interface IUriReadRequest : IServiceRequest
	{
		/// <summary>Gets the register index according to the order of URIs specified in the request.</summary>		
		bool TryGetIndex(int registerIndex, out uint index);

		/// <summary>
		/// Entries may be null for registers that could not be read; the array order follows the
		/// URI order of the request.
		/// </summary>
		IUriReadResponse CreateResponse(byte sourceAddress, Port sourcePort, TamValue32?[] registerValues);
	}

	public interface IUriReadResponse : IServiceResponse, ITriaLinkResponse
	{
		/// <summary>Gets the value of the register at the specified index.</summary>
		bool TryGetValue(int index, out TamValue32 value);
	}

	/// <summary>
	/// The three indices travel with both request and response, so a response can be matched to the
	/// writes it confirms.
	/// </summary>
	public interface IUriWriteCommand // Contains information that can be sent with a request and returned with a response.
	{
		/// <summary>Gets the number of first URI register.</summary>
		uint Index0
		{ get; }

		/// <summary>Gets the number of second URI register.</summary>
		uint Index1
		{ get; }

		/// <summary>Gets the number of third URI register.</summary>
		uint Index2
		{ get; }

	}

	public interface IUriWriteRequest : IUriWriteCommand, IServiceRequest
	{
		/// <summary>Gets the first URI register value to write.</summary>
		TamValue32 Value0
		{ get; }

		/// <summary>Gets the second URI register value to write.</summary>
		TamValue32 Value1
		{ get; }

		/// <summary>Gets the third URI register value to write.</summary>
		TamValue32 Value2
		{ get; }

		/// <summary>
		/// The response echoes only the indices, not the written values.
		/// </summary>
		IUriWriteResponse CreateResponse(byte sourceAddress, Port sourcePort, uint index0, uint index1, uint index2);
	}
}
#pragma warning restore CS1591
