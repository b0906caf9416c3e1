/*
 * Drives one subscription through a chain of sessions on the protocol. Creation starts a subscribe
 * and a publish session. When the publish completes OK, the subscribe session's responses are
 * hooked, and its first OK response lays out one chunk word per publisher register and issues two
 * enable sessions. An OK enable response then issues a subscribe in enabled mode. Enable and
 * Disable reissue an enable session and track its acknowledgement in a TaskCompletionSource, and
 * Unsubscribe runs an unpublish session; handlers detach themselves and clear their job fields,
 * and Dispose detaches what remains and frees the ID slot in the manager.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Melbenex.Diagnostics;
using Melbenex.Tam;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.TriaLink.Subscriptions {
	// The class is used for communicating with a device,
	// it is not a plain store of data.
	/// <summary>
	/// One instance of this class per subscription.
	/// </summary>
	sealed class Subscription : IDisposable {

		ISubscribeSession	jobSubscriptionStart;
		IEnableSubscriptionSession	jobSubscriptionControl;
		ISubscribeSession	jobSubscriptionEnd;

		IPublishSession jobPublicationStart;
		IEnableSubscriptionSession jobPublicationControl;
		IPublishSession jobPublicationEnd;

		/// <summary>
		/// Pending acknowledgement of Enable or Disable. It is completed when the enable session
		/// reports ExpectedCompleted, and cancelled on an InvalidOffset rejection, on a newer
		/// Enable call, or when the start publication completes.
		/// </summary>
		TaskCompletionSource<object> subscriptionAcknowledgeTaskSource;

		#region construction

		internal static Subscription Create(SubscriptionManager manager, SubscriptionChunkHandler subscriptionChunkCallback, Publisher publisher, TriaLinkEndpointType destinationEndpoint, SubscriptionSpeed speed, ushort downsampling, params Subscriber[] subscribers) {

			// Sums register counts over all subscribers; e.g. subscribers with 2 and 3 registers
			// give a chunkSize of 5.
			var chunkSize = 0;
			for(var i = 0; i < subscribers.Length; i++) {
				chunkSize += subscribers[i].RegisterCount;
			}
			var s = new Subscription(manager, subscriptionChunkCallback, publisher, destinationEndpoint, speed, downsampling, chunkSize);

			// Sessions start only after the constructor has taken an ID and registered, so every
			// request carries the final Id.
			s.OnCreationSucceeded();
			return s;
		}

		Subscription(SubscriptionManager manager, SubscriptionChunkHandler subscriptionChunkCallback, Publisher publisher, TriaLinkEndpointType destinationEndpoint, SubscriptionSpeed speed, ushort downsampling, int chunkSize) {

			Manager = manager;
			SubscriptionChunkCallback = subscriptionChunkCallback;
			Publisher = publisher;
			DestinationEndpoint = destinationEndpoint;
			Downsampling = downsampling;
			Speed = speed;
			// Reservation and Register must stay paired. The reservation only finds the lowest
			// empty slot, so without Register the next subscription would receive the same ID.
			Id = manager.ReserveSubscriptionId();
			manager.Register(this);

			ChunkSize = chunkSize;
			Chunk = new TamValue32[0];
		}

		#endregion

		#region Dispose-Pattern

		/// <summary>
		/// Unregister frees the ID for reuse at once and State becomes Zombie. Sessions still held
		/// only lose this object's handlers here.
		/// </summary>
		public void Dispose() {
			Tracer.Info("Diposing "+this.GetType().Name+"...");
			Manager.Unregister(this);
			// Terminate the session in an unexpected manner.
			State = SubscriptionState.Zombie;

			// Try to abort the allocation session if still active.
			if(jobPublicationStart!=null) {
				jobPublicationStart.ExpectedCompleted-=OnPublicationCompleted;
				if(jobSubscriptionStart!=null) jobSubscriptionStart.PartialResponseArrived-=OnSubscriptionResponseArrived;
				if(jobSubscriptionControl!=null) jobSubscriptionControl.PartialResponseArrived-=OnEnableSubscriptionResponseArrived;
				if(jobSubscriptionEnd!=null) jobSubscriptionEnd.PartialResponseArrived-=OnSubscriptionResponseArrived;
				jobPublicationStart=null;
			}
			if(jobPublicationControl!=null) {
				jobPublicationControl.PartialResponseArrived-=OnEnableSubscriptionResponseArrived;
				jobPublicationControl=null;
				jobSubscriptionEnd=null;
			}
			if(jobPublicationEnd!=null) {
				jobPublicationEnd.ExpectedCompleted-=OnUnpublicationCompleted;
				jobPublicationEnd=null;
			}
		}

		#endregion

		#region properties

		internal SubscriptionManager Manager { get; }

		internal Publisher Publisher { get; }

		internal byte Id { get; }

		/// <summary>
		/// returns the subscriber's port.
		/// </summary>
		internal Port SubscriberPort => Publisher.Participant.Port;

		internal int SubscriberCount => Publisher.Participant.Subscribers.Count;

		/// <summary>
		/// The memory area, where the data of one recievd packet are stored
		/// before beeing passed to the Clients SubscriptionDataReceived() method.
		/// </summary>
		TamValue32[] Chunk { get; set; }

		/// <summary>
		/// Number of registers of all subscribers.
		/// </summary>
		int ChunkSize { get; }

		/// <summary>
		/// Downsampling rate of current subscription.
		/// </summary>
		public ushort Downsampling { get; }

		public TriaLinkEndpointType DestinationEndpoint { get; }

		/// <summary>
		/// Getter of the SubscriptionSpeed.
		/// </summary>
		public SubscriptionSpeed Speed { get; }

		public Addressee SubscriberGroup { get; private set; }

		/// <summary>
		/// Called back when one of the enabled data set values chnaged 
		/// its value or the TimesTemp.
		/// </summary>
		public SubscriptionChunkHandler SubscriptionChunkCallback { get; internal set; }

		/// <summary>
		/// State of the subscription
		/// </summary>
		public SubscriptionState State { get; private set; }

		#endregion

		#region methods

		internal Subscriber GetSubscriber(int index) {

			return (Subscriber)Publisher.Participant.Subscribers[index].Participant;
		}

		void OnCreationSucceeded() {

			SubscriberGroup = Publisher.Participant.Subscribers.GetPortAddressee(Id);

			var dataPacket = new DataPacket {
				ModeId = (byte)SubscriptionMessagingMode.SubscriptionDisabled,
				SubscriptionId = Id
			};
			// A publisher with no registers (IsImplicit) gets StopPublish and any other publisher
			// gets Start; the response handler repeats the same rule.
			PublicationCommand publisherCommand = Publisher.IsImplicit ? PublicationCommand.MarksStartStop.StopPublish : PublicationCommand.MarksStartStop.Start;

			var request = new SubscriptionMarksRequest(SubscriberGroup, dataPacket, publisherCommand);

			// Subscribe uses subscriber index 0. Only the publish session is hooked now; the
			// subscribe session's handlers are added once publication succeeds.
			jobSubscriptionStart = Manager.TriaLink.Subscribe(request, null, this, 0);
			jobPublicationStart = Manager.TriaLink.Publish(request, null, this);
			jobPublicationStart.ExpectedCompleted+=OnPublicationCompleted;
		}

		void OnPublicationCompleted(object sender, EventArgs<ISessionResult> e) {

			jobPublicationStart.ExpectedCompleted-=OnPublicationCompleted;

			// Only the status of the first result decides the path.
			if ((PartialStatus)e.Data[0].Status == PartialStatus.Ok) {

				jobSubscriptionStart.PartialResponseArrived+=OnSubscriptionResponseArrived;
				jobSubscriptionStart.SessionCompleted+=OnSubscriptionCompleted;

				jobPublicationStart = null;
			}
			else if(jobSubscriptionStart.ActiveResponses==0){
				jobSubscriptionStart.AbortSession(SessionAbortionReason.SessionCompleted);
				jobSubscriptionStart = null;
			}

			// Any pending acknowledgement is cancelled here, whatever the outcome.
			subscriptionAcknowledgeTaskSource?.SetCanceled();
			subscriptionAcknowledgeTaskSource = null;
		}

		void OnSubscriptionResponseArrived(object sender, EventArgs<ISessionResult> e) {
			// Only the initial subscribe session builds the layout and starts enabling.
			if(sender != jobSubscriptionStart) {
				// jobSubscriptionEnd shares this handler, so its responses stop here and build no
				// second layout.
				return;
			}
			// do not long do within response arrived
			// create enable job
			if((PartialStatus)e.Data[0].Status == PartialStatus.Ok) {

				GetSubscriptionLayout(out var registerOffsets, out var dataSizes);

				var counts = registerOffsets.Length;
				var subscriptionValues = new AddressingDataChunk[counts];
				for(var index = 0; index < counts; index++) {
					AddressingDataChunk subscriptionValue;
					subscriptionValue.Source = registerOffsets[index];
					subscriptionValue.Size   = dataSizes[index];
					// Destination is the chunk length before the append. E.g. with three registers
					// and an empty Chunk, Destinations are 0, 1 and 2, and Chunk ends with three
					// words.
					subscriptionValue.Destination = Chunk.Length;

					subscriptionValues[index] = subscriptionValue;
					Chunk = Chunk.Concat(new TamValue32[subscriptionValue.Size]).ToArray();
				}

				var enableCommand = new EnableMarksCommand(Speed, 0, RegisterDataType.UInt32, 0, subscriptionValues);
				DataPacket dataPacket = new DataPacket();
				dataPacket.ModeId = (byte)SubscriptionMessagingMode.SubscriptionDisabled;
				dataPacket.SubscriptionId = Id;
				SubscriberGroup = Publisher.Participant.Subscribers.GetPortAddressee(Id);

				PublicationCommand publicationCommand = (Publisher.IsImplicit ? PublicationCommand.MarksStartStop.StopPublish : PublicationCommand.MarksStartStop.Start);

				TamValue32 triggerLevel = TamValue32.Constant0;
				var triggerDataType = TriggerDataType.NoTrigger;

				// Manager[Id] reads the slot this object filled at construction, so it normally
				// yields this subscription.
				var testSubscription = Manager[Id];

				// Two enable sessions are created from equal requests, and only the second one
				// gets handlers here.
				jobPublicationControl = testSubscription.Manager.TriaLink.EnableSubscription(new SubscriptionMarksRequest(SubscriberGroup, dataPacket, enableCommand), null,
					this,
					publicationCommand,
					0,
					triggerDataType,
					triggerLevel);

				jobSubscriptionControl = testSubscription.Manager.TriaLink.EnableSubscription(new SubscriptionMarksRequest(SubscriberGroup, dataPacket, enableCommand), null,
					this,
					publicationCommand,
					0,
					triggerDataType,
					triggerLevel);
				jobSubscriptionControl.PartialResponseArrived+=OnEnableSubscriptionResponseArrived;
				jobSubscriptionControl.SessionCompleted+=OnEnableSubscriptionCompleted;
			} else {

				// Something failed. Request is cancelled by factory. Forget about it.
			}
		}

		void OnSubscriptionCompleted(object sender, EventArgs<ISessionResult> e) {

			// Only SucceededWithWarning leads to Enabled; every other status marks the
			// subscription Broken.
			State = e.Data[0].Status == SessionStatus.SucceededWithWarning
				? SubscriptionState.Enabled
				: SubscriptionState.Broken;
		}

		void OnEnableSubscriptionResponseArrived(object sender, EventArgs<ISessionResult> e) {

			Debug.Assert(sender == jobSubscriptionControl);

			// The handler detaches before acting, so only the first partial response of the enable
			// session is handled.
			jobSubscriptionControl.PartialResponseArrived-=OnEnableSubscriptionResponseArrived;

			switch((PartialStatus)e.Data[0].Status) {
				case PartialStatus.Ok:

					// Subscriber.InvalidOffset is 0, the value documented as no/ignore.
					Publisher.Participant.OnGoingDataRegisters = Subscriber.InvalidOffset;

					// The follow-up subscribe switches the mode to SubscriptionEnabled and asks
					// for no publication.
					jobSubscriptionEnd=Manager.TriaLink.Subscribe(new SubscriptionMarksRequest(SubscriberGroup, new DataPacket { ModeId=(byte)SubscriptionMessagingMode.SubscriptionEnabled, SubscriptionId=Id }, PublicationCommand.NoPublication), null, this, 0);
					jobSubscriptionEnd.PartialResponseArrived+=OnSubscriptionResponseArrived;
					break;
				// A rejected offset cancels any pending Enable acknowledgement.
				// WorkAddressRequestFailed and all other statuses change nothing.
				case PartialStatus.InvalidOffset:

					Publisher.Participant.OnGoingDataRegisters = Subscriber.InvalidOffset;
					// toggle flag in subscription to recognize that target was rejected;
					subscriptionAcknowledgeTaskSource?.SetCanceled();
					subscriptionAcknowledgeTaskSource = null;
					break;

				case PartialStatus.WorkAddressRequestFailed:
					break;

				default:
					break;
			}
		}

		void GetSubscriptionLayout(out uint[] registerOffsets, out byte[] dataSizes) {
			// Both arrays are sized by the publisher's register count; when it is zero they stay
			// empty and the early return skips the loop.
			registerOffsets = new uint[RegisterCount];
			dataSizes = new byte[RegisterCount];
			if(RegisterCount == 0) {
				return;
			}
			// Each register takes one word of the chunk, the enable command's RegisterDataType.UInt32.
			for(var i = 0; i < RegisterCount; i++) {
				// Offsets follow the publisher's register order, which fixes the order of the
				// words in Chunk.
				registerOffsets[i] = Publisher.Participant.Registers[i].Offset;
				dataSizes[i] = 1;
			}
		}

		void OnEnableSubscriptionCompleted(object sender, EventArgs<ISessionResult> e) {

			Debug.Assert(sender == jobSubscriptionControl);

			// On failure the job fields stay set; only a SucceededWithWarning result clears them.
			if(e.Data[0].Status != SessionStatus.SucceededWithWarning) {
				State = SubscriptionState.Broken;
			} else {
				// Successfull result after responses have come back. Continue.

				jobPublicationControl.PartialResponseArrived-=OnEnableSubscriptionResponseArrived;

				jobSubscriptionControl = null;
				jobPublicationControl = null;
				jobSubscriptionEnd=null;
			}
		}

		void OnUnpublicationCompleted(object sender, EventArgs<ISessionResult> e) {

			jobPublicationEnd.ExpectedCompleted-=OnUnpublicationCompleted;

			jobPublicationEnd = null;
			// With the callback cleared, no further chunks are handed on after unpublication.
			SubscriptionChunkCallback = null;
		}

		#region subscribe-package members

		#region subscribe methods

		/// <summary>
		/// Requests enabling of the subscription with all registered clients.
		/// </summary>
		public Timestamp Enable() => Enable(
				triggerCondition: PublicationCommand.MarksStartStop.Start,
				triggerRegisterOffset: 0,
				triggerDataType: TriggerDataType.NoTrigger,
				triggerLevel: TamValue32.Constant0);

		/// <summary>
		/// Requests enabling of the subscription with all registered clients.
		/// </summary>
		public Timestamp Enable(PublicationCommand triggerCondition, UInt32 triggerRegisterOffset, TriggerDataType triggerDataType, TamValue32 triggerLevel) {

			// A newer Enable replaces one that is still unacknowledged, and the waiter of the
			// older call sees cancellation.
			if(subscriptionAcknowledgeTaskSource!=null) {
				subscriptionAcknowledgeTaskSource.SetCanceled();
				subscriptionAcknowledgeTaskSource=null;
			}
			subscriptionAcknowledgeTaskSource=new TaskCompletionSource<object>();

			GetSubscriptionLayout(out var registerOffsets, out var dataSizes);
			// Chunk is reset before the layout so Destinations restart at 0. Without the reset,
			// each call would append its words behind the old ones.
			Chunk = new TamValue32[0];

			var counts = registerOffsets.Length;
			var subscriptionValues = new AddressingDataChunk[counts];
			for(var index = 0; index < counts; index++) {
				AddressingDataChunk subscriptionValue;
				subscriptionValue.Source = registerOffsets[index];
				subscriptionValue.Size = dataSizes[index];
				subscriptionValue.Destination = Chunk.Length;

				subscriptionValues[index] = subscriptionValue;
				Chunk = Chunk.Concat(new TamValue32[subscriptionValue.Size]).ToArray();
			}

			var enableCommand = new EnableMarksCommand(Speed, 0, RegisterDataType.UInt32, 0, subscriptionValues);
			DataPacket dataPacket = new DataPacket();
			dataPacket.ModeId = (byte)SubscriptionMessagingMode.SubscriptionDisabled;
			dataPacket.SubscriptionId = Id;
			SubscriberGroup = Publisher.Participant.Subscribers.GetPortAddressee(Id);
			// Unlike the response path, the caller's trigger settings are passed through here, and
			// only ExpectedCompleted is watched.
			jobPublicationControl = Manager.TriaLink.EnableSubscription(new SubscriptionMarksRequest(SubscriberGroup, dataPacket, enableCommand), null,
				this,
				triggerCondition,
				triggerRegisterOffset,
				triggerDataType,
				triggerLevel);
			jobPublicationControl.ExpectedCompleted+=OnEnableSubscriptionCompletedWithWarning;

			// Returns a default Timestamp, not a value taken from the device.
			return new Timestamp();
		}

		/// <exclude/>
		public Timestamp Disable() => Enable(
				triggerCondition: PublicationCommand.MarksStartStop.StopPublish,
				triggerRegisterOffset: 0,
				triggerDataType: TriggerDataType.NoTrigger,
				triggerLevel: TamValue32.Constant0);

		/// <summary>
		/// Requests removal of the subscription with the supplied client.
		/// </summary>
		public void Unsubscribe()
		{
			// No client data or handler is passed; the session is built from this subscription
			// alone.
			jobPublicationEnd = Manager.TriaLink.Unpublish(null, null, this);
			jobPublicationEnd.ExpectedCompleted+=OnUnpublicationCompleted;
		}

		#endregion

		#endregion

		void OnEnableSubscriptionCompletedWithWarning(object sender, EventArgs<ISessionResult> e) {

			jobPublicationControl.ExpectedCompleted -= OnEnableSubscriptionCompletedWithWarning;

			// The acknowledgement completes with a null result without checking the session's
			// status.
			subscriptionAcknowledgeTaskSource?.SetResult(null);
			subscriptionAcknowledgeTaskSource = null;
		}

		#endregion

		/// <summary>Convenience getter</summary>
		int RegisterCount => Publisher.Participant.Registers.Count;

		/// <summary>Gets whether the publisher supports enabling with a date.</summary>
		public bool IsEnableDateSupported => Publisher.Participant.Version >= 2;
	}

}
