/*
 * Declares the boot modes and the protocol that a boot manager, made by
 * ITriaLink.CreateBootManager, uses to reach the link, its group, session and subscription
 * managers, and the sessions for addressing, identifying and reading or writing station status.
 */
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;
using Melbenex.TriaLink.Subscriptions;
using System.ComponentModel;

namespace Melbenex.TriaLink
{
	/// <summary>
	/// Reset shares the value of None, so a stored value cannot show which of the two names was
	/// used.
	/// </summary>
	public enum TriaLinkBootMode
	{
		[Browsable(false)]
		None,

		[Description("Initialize stations, retaining addresses if appropriate")]
		Initialize,

		[Description("Identify stations unintrusively")]
		Identify,

		/// <summary>Same as <see cref="None"/>: the link was only reset, no stations were booted.</summary>
		[Browsable(false)]
		Reset = None
	}

	/// <summary>
	/// Passed to ITriaLink.CreateBootManager.
	/// </summary>
	public interface ITriaLinkBootProtocol
	{
		int DefaultTimeout { get; }

		TriaLinkRole AdapterRole { get; }

		IGroupManager GroupManager { get; }

		ISessionManager SessionManager { get; }

		ISubscriptionManager SubscriptionManager { get; }

		ITriaLink Link { get; }

		void RestartStations();

		void ResetEndpoints();

		/// <summary>
		/// Besides the new address and subordinate bus, the command also carries the hardware id
		/// and unique device id.
		/// </summary>
		IAddressControlSession ControlAddress(
			object clientData, IAddressControlResponseHandler responseHandler,
			IAddressee destination, bool expectResponse, AddressControlCommand command,
			uint hardwareId, UniqueDeviceId uniqueDeviceId, byte address, SubBus subordinateBus);

		IIdentificationSession ReadIdentifications(object clientData, IIdentificationResponseHandler responseHandler, IAddressee destination);

		/// <summary>
		/// Reads six URI indices in one session and takes no client data or response handler.
		/// </summary>
		IUriReadSession ReadUris(IAddressee destination, uint index0, uint index1, uint index2, uint index3, uint index4, uint index5);

		IStatusSession ReadStatus(object clientData, IStatusResponseHandler responseHandler, IAddressee destination);

		/// <summary>
		/// stationAddressee defaults to null, so callers may omit it.
		/// </summary>
		IStatusSession WriteStatus(bool expectResponse, IAddressee destination, Packets.StatusPacket.TxWord2Masks controlCommand, ITriaLinkStation stationAddressee = null);

		IStatusSession ReadPeripheryRegister(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination, byte peripheryDeviceAddress, uint peripheryRegisterAddress);

		IStatusSession WritePeripheryRegister(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination, byte peripheryDeviceAddress, uint peripheryRegisterAddress, TamValue32 peripheryData);

		ISession PingSelf();

		void UpdateTime(EtherCatTime time);
	}
}
