/*
 * Public face of the protocol over one ITriaLink. It holds constants for firmware range limits and
 * register addresses, and a factory that wires the session, boot, subscription and group managers
 * to the new instance. Most methods build a request and hand it to a SessionManager factory, or
 * queue an instruction built by BootManager, and return the session. The status readers start from
 * StatusPacket.GetInitializedContent and overwrite the messaging word and word 2 to select what is
 * read. Dispose tears the managers down only when objectCount is zero, then closes the tunnelling
 * streams and waits for the pipe server; explicit ITriaLinkBootProtocol members route to the same
 * internals.
 */
using System;
using System.ComponentModel;
using System.IO.Pipes;
using System.Threading.Tasks;
using System.Timers;
using Melbenex.TriaLink.Adapter;
using Melbenex.TriaLink.Adapter.Pipes;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.IPTunnel;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Sessions;
using Melbenex.TriaLink.Subscriptions;
using Melbenex.Utilities;

namespace Melbenex.TriaLink
{
	/// <summary>
	/// TriaLink protocol.
	/// </summary>
	public sealed partial class TriaLinkProtocol : ITriaLinkBootProtocol, IDisposable
	{
		/// <summary>
		/// Minimum firmware range length.
		/// </summary>
		public const byte MinimumFirmwareRangeLength = 1;

		/// <summary>
		/// Maximum firmware range length.
		/// </summary>
		public const byte MaximumFirmwareRangeLength = 20;

		internal const int ChecksumLength = 16;

		/// <summary>
		/// The obsolete upper-case constants carry the same values under the old names.
		/// EditorBrowsable Never hides them from IntelliSense, while the Obsolete warning names the
		/// replacement.
		/// </summary>
		[Obsolete("Renamed to " + nameof(MinimumFirmwareRangeLength) + ".")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const byte MINIMUM_FIRMWARE_RANGE_LENGTH = MinimumFirmwareRangeLength;

		[Obsolete("Renamed to " + nameof(MaximumFirmwareRangeLength) + ".")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const byte MAXIMUM_FIRMWARE_RANGE_LENGTH = MaximumFirmwareRangeLength;

		/// <summary>
		/// Used as the message of the error-level Obsolete attribute on GetRegisterRangeChecksum.
		/// </summary>
		internal const string ChecksumDeprecation = "Read the desired registers and calculate an MD5 checksum.";

		internal const uint PllRegisterAddress = 0;

		/// <summary>
		/// Hardware ID register address.
		/// </summary>
		public const uint HwidRegisterAddress = 256;

		/// <summary>
		/// Hardware revision ID register address.
		/// </summary>
		public const uint HridRegisterAddress = 257;

		/// <summary>
		/// Hardware serial number register address.
		/// </summary>
		public const uint HwsnRegisterAddress = 258;

		/// <summary>
		/// FPGA firmware ID register address.
		/// </summary>
		public const uint FfidRegisterAddress = 259;

		/// <summary>
		/// Peripheral layout ID register address.
		/// </summary>
		public const uint PlidRegisterAddress = 260;

		#region Obsolete Names

#pragma warning disable CS0618 // Type or member is obsolete

		/// <summary>
		/// Hardware ID register address.
		/// </summary>
		[Obsolete("Renamed to " + nameof(HwidRegisterAddress) + ".", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const uint HWID_REGISTER_ADDRESS = HwidRegisterAddress;

		/// <summary>
		/// Hardware revision ID register address.
		/// </summary>
		[Obsolete("Renamed to " + nameof(HridRegisterAddress) + ".", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const uint HRID_REGISTER_ADDRESS = HridRegisterAddress;

		/// <summary>
		/// Hardware serial number register address.
		/// </summary>
		[Obsolete("Renamed to " + nameof(HwsnRegisterAddress) + ".", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const uint HWSN_REGISTER_ADDRESS = HwsnRegisterAddress;

		/// <summary>
		/// FPGA firmware ID register address.
		/// </summary>
		[Obsolete("Renamed to " + nameof(FfidRegisterAddress) + ".", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const uint FFID_REGISTER_ADDRESS = FfidRegisterAddress;

		/// <summary>
		/// Peripheral layout ID register address.
		/// </summary>
		[Obsolete("Renamed to " + nameof(PlidRegisterAddress) + ".", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const uint PLID_REGISTER_ADDRESS = PlidRegisterAddress;

#pragma warning restore CS0618 // Type or member is obsolete

		#endregion

		#region constructors

		/// <summary>
		/// Gets a new instance of the <see cref="TriaLinkProtocol"/> that is related to the
		/// unique instance associated with the <see cref="Link"/>.
		/// </summary>
		/// <param name="link"><see cref="ITriaLink"/> used for this <see cref="TriaLinkProtocol"/>.</param>
		/// <returns>The new instance.</returns>
		public static TriaLinkProtocol GetTriaLinkProtocol(ITriaLink link)
		{
			// A null stream means no tunnelling start marker is written for this instance.
			TriaLinkProtocol result = new TriaLinkProtocol(link, null);
			// The session manage has to know the protocol it serves,
			// but the protocol constructor cannot be changed for
			// backwards compatibility reasons.
			result.SessionManager.TriaLinkProtocol = result;
			// The tick rate is set only after the session manager knows its protocol, and it is
			// taken from the manager's own TickTime.
			result.SetTickRate(result.SessionManager.TickTime);
			return result;
		}

		// Client connecting.
		TriaLinkProtocol(ITriaLink link, NamedPipeClientStream stream)
		{
			// The link is stored first, because the role check and the managers built below use
			// this instance.
			this.link=link;
			// The role is read once here and kept in the get-only IsPipeClient.
			if(link.Role==TriaLinkRole.PipeClient) {
				IsPipeClient=true;
			}

			// Each manager receives this instance while it is still being constructed.
			sessionManager=SessionManager.GetSessionManager(this);
			bootManager=new BootManager(this);
			subscriptionManager=new SubscriptionManager(this);
			groupManager = new GroupManager(this);

			// When a pipe client stream is given, the start marker byte is written and flushed
			// before the constructor returns, so the client sees it before any tunnelled data.
			if(stream!=null) {   // Inform client about the start of the tunneling session.
				stream.WriteByte(StartOfPipeTunnelingSessionMarker);
				stream.Flush();
			}
		}

		#endregion

		#region methods

		/// <summary>
		/// Dispose-pattern method.
		/// </summary>
		public void Dispose()
		{
			// Object count promotes the protocol to the instance count of the SessionManager
			// and the BootManager. So we need to be sure that we are not responsible
			// for the disposal in case the promotion already has taken place.
			if(objectCount==0) {
				// The managers are disposed only when objectCount is zero; the pipe teardown below
				// runs either way.
				SessionManager?.Dispose();
				BootManager?.Dispose();
			}

			// Close tunneling pipe.
			if(pipeStreamIn!=null) {
				pipeStreamIn.Dispose();
				// pipeStreamOut is disposed without its own null check whenever pipeStreamIn is
				// set.
				pipeStreamOut.Dispose();

				// IPCThread actually uses Task.Wait() in Close()
				// but blocking just happens if wait handles are disposed.
				// However, we have to make sure the handles are disposed
				// only when the background task terminates. The safest way
				// will be to join the task.
				if(PipeServerThread!=null) {
					// The -1 argument is passed as the wait limit, and Wait() blocks the disposing
					// thread until the returned task finishes.
					PipeServerThread.WaitForTermination(-1).Wait();
				}
				// Clearing pipeStreamIn makes TxPipe return false afterwards and makes a repeated
				// Dispose skip this block.
				pipeStreamIn=null;
				ipTunnelingProtocol=null;
			}
		}

		#endregion

		#region interface ITriaLinkBootProtocol

		#region properties

		TriaLinkRole ITriaLinkBootProtocol.AdapterRole
		{
			get
			{
				// Reads the field directly, so unlike the internal AdapterRole it skips the
				// disposal check.
				return link.Role;
			}
		}

		/// <summary>
		/// Gets the timeout in milliseconds for all <see cref="ISession"/> with respect to write timeouts.
		/// </summary>
		public int DefaultTimeout { get; }

		IGroupManager ITriaLinkBootProtocol.GroupManager
		{
			get
			{
				// These explicit members forward to the class's own properties, so the
				// SessionManager, SubscriptionManager and Link versions keep the disposal check.
				return GroupManager;
			}
		}

		ISessionManager ITriaLinkBootProtocol.SessionManager
		{
			get
			{
				return SessionManager;
			}
		}

		ISubscriptionManager ITriaLinkBootProtocol.SubscriptionManager
		{
			get
			{
				return SubscriptionManager;
			}
		}

		ITriaLink ITriaLinkBootProtocol.Link
		{
			get
			{
				return Link;
			}
		}

		#endregion

		#region methods

		void ITriaLinkBootProtocol.RestartStations()
		{
			// The command is built for the UInt32 type and written as configuration value 0; no
			// session is returned to the caller.
			PublicationCommand publicationCommand = new PublicationCommand(typeof(UInt32));
			SetProcessorControlConfigurationValue(0, publicationCommand);
		}

		void ITriaLinkBootProtocol.ResetEndpoints()
		{
			// BootManager builds the instruction, and it is queued with null as the second
			// argument, so the caller gets no session.
			IInstructionPacket instructionPacket = BootManager.ResetInterface();
			EnqueueInstruction(instructionPacket, null);
		}

		/// <exclude/>
		internal IAddressControlSession ControlAddress(
			object clientData, IAddressControlResponseHandler responseHandler, IAddressee destination,
			bool expectResponse, AddressControlCommand command,
			uint hardwareId, UniqueDeviceId uniqueDeviceId, byte address, SubBus subordinateBus)
		{
			// The as cast yields null, not an exception, when the factory result is not an
			// IAddressControlSession.
			return SessionManager.CreateAddressControlSession(clientData,
				responseHandler, destination, expectResponse, command,
				hardwareId, uniqueDeviceId, address, subordinateBus) as IAddressControlSession;
		}

		IAddressControlSession ITriaLinkBootProtocol.ControlAddress(
			object clientData, IAddressControlResponseHandler responseHandler, IAddressee destination,
			bool expectResponse, AddressControlCommand command,
			uint hardwareId, UniqueDeviceId uniqueDeviceId, byte address, SubBus subordinateBus)
		{
			// The explicit member adds nothing; both paths end in the same factory call.
			return ControlAddress(clientData,
				responseHandler, destination, expectResponse, command,
				hardwareId, uniqueDeviceId, address, subordinateBus);
		}

		IIdentificationSession ITriaLinkBootProtocol.ReadIdentifications(
			object clientData, IIdentificationResponseHandler responseHandler, IAddressee destination)
		{
			// The same as cast applies: a result of another type becomes null.
			return SessionManager.CreateIdentificationSession(clientData,
				responseHandler, destination) as IIdentificationSession;
		}

		IUriReadSession ITriaLinkBootProtocol.ReadUris(IAddressee destination,
			uint index0,
			uint index1,
			uint index2,
			uint index3,
			uint index4,
			uint index5)
		{
			// The explicit member and the internal ReadUris call the same six-index factory.
			return SessionManager.CreateUriSession(destination,
				index0, index1, index2, index3, index4, index5);
		}

		/// <summary>
		/// This functionality is deprecated and will be removed in future versions of this software.
		/// </summary>
		[Obsolete(ChecksumDeprecation, true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public IChecksumSession GetRegisterRangeChecksum(
			object clientData, IRegisterRangeResponseHandler responseHandler,
			IAddressee destination,
			ushort checksumRangeOffset, ushort checksumRangeLength)
		{
			// Always throws. The error-level Obsolete attribute turns any compiled call into a
			// build error.
			throw new NotSupportedException();
		}

		/// <exclude/>
		public IControlStatisticsSession ControlStatistics(
			IAddressee destination, bool expectResponse,
			StatisticSelector statisticSelector, bool resetStatistics, SubBus bus)
		{
			// The statistics session gets no client data or handler; results come only from the
			// returned session.
			return SessionManager.CreateControlStatisticsSession(destination, expectResponse, statisticSelector, resetStatistics, bus);
		}

		#endregion

		#endregion

		#region public

		/// <exclude/>
		internal IPTunneling IPTunnelingProtocol
		{
			get
			{
				// The tunnelling protocol is only returned after the disposal check.
				ThrowIfDisposed();
				return ipTunnelingProtocol;
			}
		}

		/// <exclude/>
		internal bool IsPipeClient { get; }

		/// <exclude/>
		internal bool IsPipeServer { get; set; }

		#region methods

		internal Task WaitForPipeClientDisconnectAsync()
		{
			// With no pipe server, a completed task is returned, so awaiting callers continue at
			// once.
			return PipeServerThread?.WaitForTermination() ?? Task.CompletedTask;
		}

		/// <exclude/>
		internal IStatusSession ReadHardwareId(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination)
		{
			// Starts from the default status content and sets two words: the messaging word gets
			// the ReadHardwareId mask and word 2 gets NoOperation.
			TamValue32[] packet = StatusPacket.GetInitializedContent();
			packet[StatusPacket.MessagingWord0Offset] =
				new TamValue32((UInt32)StatusPacket.TxWord1Masks.ReadHardwareId);
			packet[StatusPacket.Word2Offset] =
				new TamValue32((UInt32)StatusPacket.TxWord2Masks.NoOperation);

			IStatusSession session = SessionManager.CreateStatusSession(
				clientData,
				responseHandler,
				destination,  // Mostly, it is a single station.
				packet);
			return session;
		}

		/// <exclude/>
		internal IStatusSession ReadHardwareRevisionId(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination)
		{
			// Same layout as ReadHardwareId; only the word 2 value differs, and it selects the
			// item read. The serial number, FPGA firmware and peripheral layout readers follow the
			// same pattern.
			TamValue32[] packet = StatusPacket.GetInitializedContent();
			packet[StatusPacket.MessagingWord0Offset] =
				new TamValue32((UInt32)StatusPacket.TxWord1Masks.ReadHardwareId);
			packet[StatusPacket.Word2Offset] =
				new TamValue32((UInt32)StatusPacket.TxWord2Masks.ReadHardwareRevisionId);

			IStatusSession session = SessionManager.CreateStatusSession(
				clientData,
				responseHandler,
				destination,  // Mostly, it is a single station.
				packet);
			return session;
		}

		/// <exclude/>
		internal IStatusSession ReadHardwareSerialNumber(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination)
		{
			TamValue32[] packet = StatusPacket.GetInitializedContent();
			packet[StatusPacket.MessagingWord0Offset] =
				new TamValue32((UInt32)StatusPacket.TxWord1Masks.ReadHardwareId);
			packet[StatusPacket.Word2Offset] =
				new TamValue32((UInt32)StatusPacket.TxWord2Masks.ReadHardwareSerialNumber);

			IStatusSession session = SessionManager.CreateStatusSession(
				clientData,
				responseHandler,
				destination,  // Mostly, it is a single station.
				packet);
			return session;
		}

		/// <exclude/>
		internal IStatusSession ReadFpgaFirmwareId(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination)
		{
			TamValue32[] packet = StatusPacket.GetInitializedContent();
			packet[StatusPacket.MessagingWord0Offset] =
				new TamValue32((UInt32)StatusPacket.TxWord1Masks.ReadHardwareId);
			packet[StatusPacket.Word2Offset] =
				new TamValue32((UInt32)StatusPacket.TxWord2Masks.ReadFpgaFirmwareId);

			IStatusSession session = SessionManager.CreateStatusSession(
				clientData,
				responseHandler,
				destination,  // Mostly, it is a single station.
				packet);
			return session;
		}

		/// <exclude/>
		internal IStatusSession ReadPeripheralLayoutId(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination)
		{
			TamValue32[] packet = StatusPacket.GetInitializedContent();
			packet[StatusPacket.MessagingWord0Offset] =
				new TamValue32((UInt32)StatusPacket.TxWord1Masks.ReadHardwareId);
			packet[StatusPacket.Word2Offset] =
				new TamValue32((UInt32)StatusPacket.TxWord2Masks.ReadPeripheralLayoutId);

			IStatusSession session = SessionManager.CreateStatusSession(
				clientData,
				responseHandler,
				destination,  // Mostly, it is a single station.
				packet);
			return session;
		}

		/// <exclude/>
		internal TriaLinkOrderingBias GetOrderingBias(TriaLinkEndpointType endPoint)
		{
			// The ordering bias comes straight from the link for the given endpoint.
			return link.GetOrderingBias(endPoint);
		}

		/// <summary>
		/// Queues a packet for transmission if it should go on the wire.
		/// </summary>
		/// <param name="rxPacket">Packet to send.</param>
		/// <exclude/>
		internal bool TxPipe(TamValue32[] rxPacket)
		{
			// Returns false when no tunnelling pipe is open, so the caller knows the packet was
			// not passed on.
			if(pipeStreamIn==null){
				return false;
			}

			// Pass the packet to the client if IPC is on.
			byte[] buffer=new byte[rxPacket.Length*TamValue32.SizeInBytes];
			TamValue32.GetBytes(rxPacket, buffer, 0);
			pipeStreamIn.Write(buffer, 0, buffer.Length);

			return true;
		}

		/// <summary>
		/// Gets the stations known to this protocol.
		/// </summary>
		/// <returns>The stations.</returns>
		public TriaLinkStation[] GetStations()
		{
			return Stations.ToArray();
		}

		#endregion

		#region clients

		/// <exclude/>
		internal void ControlGroups(object clientData, IStatusResponseHandler responseHandler, bool assign, ITriaLinkStation destination, params GroupMembership[] groups)
		{
			// The packet is built from a fresh array rather than GetInitializedContent, so the
			// header word is set explicitly.
			TamValue32[] packet = new TamValue32[StatusPacket.Length];
			packet[StatusPacket.HeaderWordOffset] = new TamValue32(StatusPacket.MessagingTypeValue);
			// Assign selects WriteGroupAssignment with the retire bit clear. Read selects
			// ReadGroupAssignment with 1 shifted to RetireGroupMembershipBit. Safety0TxWord0Mask
			// is ORed in either way.
			packet[StatusPacket.MessagingWord0Offset] = (
				assign
				? StatusPacket.TxWord0Masks.WriteGroupAssignment
				: StatusPacket.TxWord0Masks.ReadGroupAssignment) |
				new TamValue32((assign ? 0 : 1u) << StatusPacket.RetireGroupMembershipBit) | // Tolerated by all firmwares.
				new TamValue32((uint)Safety0TxWord0Mask)
				;
			packet[StatusPacket.MessagingWord1Offset] = new TamValue32(0);
			packet[StatusPacket.Word2Offset] = new TamValue32((UInt32)StatusPacket.TxWord2Masks.NoOperation);

			// Pads Stations up to MaximumNumberOfStations so that the loop below can index every
			// slot; the added stations stay in the list.
			while(Stations.Count<TriaLinkStation.MaximumNumberOfStations){
				Stations.Add(new TriaLinkStation());
			}

			for(int i=0; i<TriaLinkStation.MaximumNumberOfStations; i++){
				ITriaLinkStation s=Stations[i];
				foreach(GroupMembership group in groups){
					if((s.GroupAssignments & group) != 0){
						// Slot i+GroupsOffset belongs to station i. If a station matches several
						// groups, the last matching group in the array wins; e.g. for groups A
						// then B and a station in both, the slot holds B. Stations that match none
						// keep the default value.
						packet[i+StatusPacket.GroupsOffset] = new TamValue32((UInt32)group);
					}
				}
			}

			// 500 ms expressed in ticks: 500 × 10,000 = 5,000,000 ticks.
			EnqueueStatus(
				clientData,
				responseHandler,
				packet,
				destination,
				TimeSpan.FromTicks((int)(500*TimeSpan.TicksPerMillisecond)));
		}

		#endregion

		#region queries

		/// <exclude/>
		public IStatusSession ReadStatus(object clientData, IStatusResponseHandler responseHandler)
		{
			// The all-stations read has its own factory and takes no destination.
			return SessionManager.CreateAllStationsStatusSession(clientData, responseHandler);
		}

		/// <exclude/>
		internal IStatusSession WriteStatus(
			bool expectResponse,
			IAddressee destination,
			StatusPacket.TxWord2Masks controlCommand,
			ITriaLinkStation stationAddressee)
		{
			TamValue32[] packet = StatusPacket.GetInitializedContent();
			if(expectResponse){
				// The response request word is set only when expectResponse is true; otherwise it
				// keeps its initialized content.
				packet[StatusPacket.ResponseRequestOffset]=
					new TamValue32((UInt32)StatusPacket.ResponseWords2Masks.ResponseRequest);
			}

			packet[StatusPacket.MessagingWord0Offset]=
				new TamValue32((UInt32)StatusPacket.TxWord1Masks.ReadHardwareId);
			packet[StatusPacket.Word2Offset]= new TamValue32((UInt32)controlCommand);

			// The session is created with no client data and no handler, so results are available
			// only from the returned session.
			IStatusSession session=SessionManager.CreateStatusSession(
				null,
				null,
				destination,  // Mostly, it is a single station.
				packet);
			return session;
		}

		/// <exclude/>
		public IStatusSession ReadStatus(object clientData, IStatusResponseHandler responseHandler, IAddressee destination)
		{
			// The default status content is sent unchanged, which makes this a plain status read.
			return SessionManager.CreateStatusSession(clientData, responseHandler, destination, StatusPacket.GetInitializedContent());
		}

		IStatusSession ITriaLinkBootProtocol.WriteStatus(bool expectResponse, IAddressee destination, StatusPacket.TxWord2Masks controlCommand, ITriaLinkStation stationAddressee) => WriteStatus(expectResponse, destination, controlCommand, stationAddressee);

		/// <exclude/>
		public IStatusSession ReadPeripheryRegister(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination, byte peripheryDeviceAddress, uint peripheryRegisterAddress)
		{
			// The read and write periphery calls use the same factory and differ only in the
			// trailing data argument.
			return SessionManager.CreateStatusPeripheryRegisterSession(clientData, responseHandler, destination, peripheryDeviceAddress, peripheryRegisterAddress);
		}

		/// <exclude/>
		public IStatusSession WritePeripheryRegister(object clientData, IStatusResponseHandler responseHandler, ITriaLinkStation destination, byte peripheryDeviceAddress, uint peripheryRegisterAddress, TamValue32 peripheryData)
		{
			return SessionManager.CreateStatusPeripheryRegisterSession(clientData, responseHandler, destination, peripheryDeviceAddress, peripheryRegisterAddress, peripheryData);
		}

		ISession ITriaLinkBootProtocol.PingSelf()
		{
			// A unicast addressee names a station with InvalidStationAddress on SubBus.High, and
			// the status read runs without client data or a handler.
			IAddressee destination=new Addressee("Self", AddressType.Unicast, new TriaLinkStation(TriaLinkStation.InvalidStationAddress, SubBus.High));

			return ReadStatus(null, null, destination);
		}

		void ITriaLinkBootProtocol.UpdateTime(EtherCatTime time)
		{
			// BootManager turns the time into an instruction, which is queued without a session.
			IInstructionPacket instructionPacket=BootManager.UpdateTime(time);
			EnqueueInstruction(instructionPacket, null);
		}

		#endregion

		#region move commands

		/// <exclude/>
		[Obsolete("Use the overload taking an additional parameter usePathPlannerRequest.", false), EditorBrowsable(EditorBrowsableState.Never)]
		public IMoveSession SendMoveCommand(object clientData, IMoveCommandResponseHandler responseHandler, IAddressee destination, AxisNumbers axisNumber, PathPlannerCommand command, PathPlannerDirection direction, bool limitTorque, float moveValue1, float moveValue2, float velocity, float acceleration)
		{
			// The floats are wrapped in TamValue32 and the double layout is turned off.
			return SendMoveCommand(clientData, responseHandler, destination, axisNumber, command, direction, limitTorque, new TamValue32(moveValue1), new TamValue32(moveValue2), velocity, acceleration, false);
		}

		/// <exclude/>
		[Obsolete("Use the overload taking an additional parameter limitTorque.", false), EditorBrowsable(EditorBrowsableState.Never)]
		public IMoveSession SendMoveCommand(object clientData, IMoveCommandResponseHandler responseHandler, IAddressee destination, AxisNumbers axisNumber, PathPlannerCommand command, PathPlannerDirection direction, float moveValue1, float moveValue2, float velocity, float acceleration)
		{
			// Supplies limitTorque as false and goes through the other obsolete overload, so both
			// obsolete overloads end at the TamValue32 overload.
			return SendMoveCommand(clientData, responseHandler, destination, axisNumber, command, direction, false /* used to be implied*/, moveValue1, moveValue2, velocity, acceleration);
		}

		/// <exclude/>
		public IMoveSession SendMoveCommand(object clientData, IMoveCommandResponseHandler responseHandler, IAddressee destination, AxisNumbers axisNumber, PathPlannerCommand command, PathPlannerDirection direction, bool limitTorque, TamValue32 moveValue1, TamValue32 moveValue2, float velocity, float acceleration, bool useDoubleLayout)
		{
			return SessionManager.CreateMoveSession(clientData, responseHandler, destination, axisNumber, command, direction, limitTorque, moveValue1, moveValue2, velocity, acceleration, useDoubleLayout);
		}

		/// <exclude/>
		public ITestSignalSession SendTestSignalCommand(object clientData, IServiceResponseHandler responseHandler, IAddressee destination, AxisNumbers axisNumber,
			CurrentControllerTestSignalCommand testSignalCommand, float frequency, float amplitude, ushort frameSize, ushort waitSize)
		{
			return SessionManager.CreateTestSignalSession(clientData, responseHandler, destination, axisNumber, testSignalCommand, frequency, amplitude, frameSize, waitSize);
		}

		#endregion

		#endregion

		#region hidden

		public void ResetTriaLink()
		{
			// Delegates straight to the link's pipe reset and returns no session.
			link.VoidPipeReset();
		}

		/// <exclude/>
		public int Boot(TriaLinkBootMode bootMode)
		{
			// The boot mode goes to BootManager, and its integer result is returned unchanged.
			return BootManager.Boot(bootMode);
		}

		#region registers

		/// <exclude/>
		public IRegisterSession ReadRegisters(object clientData, IRegisterResponseHandler responseHandler, IAddressee destination, ushort registerOffset0, ushort registerOffset1, ushort registerOffset2, ushort registerOffset3)
		{
			// Read and write register sessions share a factory name; the write overload adds four
			// values, one per offset.
			return SessionManager.CreateRegisterSession(clientData, responseHandler, destination, registerOffset0, registerOffset1, registerOffset2, registerOffset3);
		}

		/// <exclude/>
		public IRegisterSession WriteRegisters(object clientData, IRegisterResponseHandler responseHandler, IAddressee destination, ushort registerOffset0, ushort registerOffset1, ushort registerOffset2, ushort registerOffset3, TamValue32 registerValue0, TamValue32 registerValue1, TamValue32 registerValue2, TamValue32 registerValue3)
		{
			return SessionManager.CreateRegisterSession(clientData, responseHandler, destination, registerOffset0, registerOffset1,registerOffset2, registerOffset3, registerValue0, registerValue1, registerValue2, registerValue3);
		}

		/// <exclude/>
		public IRegisterRangeSession ReadRegisterRange(object clientData, IRegisterRangeResponseHandler responseHandler, IAddressee destination, UInt32 registerRangeOffset, RegisterRangeLength rangeLength)
		{
			return SessionManager.CreateRegisterRangeSession(clientData, responseHandler, destination, registerRangeOffset, rangeLength);
		}

		/// <exclude/>
		public IRegisterRangeSession WriteRegisterRange(object clientData, IRegisterRangeResponseHandler responseHandler, IAddressee destination, UInt32 registerRangeOffset, params TamValue32[] registerRangeValues)
		{
			// params lets callers pass the values inline, and the array goes to the factory as
			// given.
			return SessionManager.CreateRegisterRangeSession(clientData, responseHandler, destination, registerRangeOffset, registerRangeValues);
		}

		#endregion

		#region uris

		/// <exclude/>
		internal IUriReadSession ReadUris(
			IAddressee destination,
			UInt32 index0,
			UInt32 index1,
			UInt32 index2,
			UInt32 index3,
			UInt32 index4,
			UInt32 index5)
		{
			return SessionManager.CreateUriSession(
				destination,
				index0,
				index1,
				index2,
				index3,
				index4,
				index5);
		}

		/// <exclude/>
		internal IUriWriteSession WriteUris(
			IAddressee destination,
			UInt32 index0,
			UInt32 index1,
			UInt32 index2,
			TamValue32 value0,
			TamValue32 value1,
			TamValue32 value2)
		{
			// This write overload takes three index and value pairs, where the read overload takes
			// six indexes.
			return SessionManager.CreateUriSession(
				destination,
				index0,
				index1,
				index2,
				value0,
				value1,
				value2);
		}

		#endregion

		/// <exclude/>
		public IDriveControlSession ControlDrive(object clientData, IDriveControlResponseHandler responseHandler, IAddressee destination, bool expectResponse, DriveControlCommands commands, DriveStopCommand driveStopCommand, MotorBaseConfiguration motorBaseConfiguration, BridgePowerSwitch powerSwitch)
		{
			// All drive control arguments reach the factory unchanged.
			return SessionManager.CreateDriveControlSession(clientData, responseHandler, destination, expectResponse, commands, driveStopCommand, motorBaseConfiguration, powerSwitch);
		}

		/// <exclude/>
		public IAxisControlSession ControlAxis(object clientData, IAxisControlResponseHandler responseHandler, IAddressee destination, AxisNumbers axisNumbers, AxisControlCommands control)
		{
			return SessionManager.CreateAxisControlSession(clientData, responseHandler, destination, axisNumbers, control);
		}

		/// <exclude/>
		public ITamaControlSession ControlTama(
			object clientData, IDriveControlResponseHandler responseHandler,
			IAddressee destination, TamaControlCommands commands,
			TamaVMCommand isochronousVMCommand, TamaVMCommand asynchronousVMCommand,
			UInt16 codeRangeLength)
		{
			// The two VM commands and the code range length are forwarded unchanged to the
			// factory.
			return SessionManager.CreateTamaControlSession(
				clientData, responseHandler, destination,
				commands, isochronousVMCommand, asynchronousVMCommand, codeRangeLength);
		}

		#endregion
	}
}
