using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading.Tasks;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Packets.Interpretation;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.Tam.Subscriptions {
    /// <summary>
    ///     A client subscription.
    /// </summary>
    ///
    /// <typeparam name="THandler"> Type of the handler. </typeparam>
    ///
    /// <seealso cref="Melbenex.Tam.Subscriptions.IClientSubscription{THandler}" />
    // ReSharper disable once InconsistentNaming
    internal partial class ClientSubscription<THandler> : Subscription, IClientSubscription<THandler> where THandler : class, ISubscriptionHandler {

        /// <summary>
        /// Example: 1608 samples at 1000 Hz cover 1.608 s.
        /// </summary>
        internal const int DEFAULT_BUFFER_SIZE = 1608; // 1.608 seconds * 1000 Hz

        internal static ClientSubscription<THandler> Create(SubscriptionManager manager, bool doRegister,
                                                            SubscriptionPurpose purpose, int dequeueChunkSize,
                                                            TimeSpan timeout, IPublisher publisher) {
            // Highspeed publishers get a plain ClientSubscription. Others get a value-buffered one
            // with the chunk size. Both are sized for 1000 ms.
            var highspeed = publisher.SupportsHighspeed;
            return highspeed
              ? new ClientSubscription<THandler>(manager, doRegister, purpose, timeout,
                                                         CalculateBufferCapacity(1000, publisher), publisher, highspeed)
              : new ValueBufferClientSubscription<THandler>(manager, doRegister, purpose, timeout, dequeueChunkSize,
                                                       CalculateBufferCapacity(1000, publisher));
        }

        internal static ClientSubscription<THandler> Create(SubscriptionManager manager, bool doRegister,
                                                            SubscriptionPurpose purpose, TimeSpan timeout, int bufferCapacity,
                                                            IPublisher publisher) {
            // Here the caller supplies the capacity instead of the 1000 ms sizing.
            return publisher.SupportsHighspeed
              ? new ClientSubscription<THandler>(manager, doRegister, purpose, timeout, bufferCapacity, publisher)
              : new ValueBufferClientSubscription<THandler>(manager, doRegister, purpose, timeout, bufferCapacity);
        }

        protected override void Dispose(bool disposing) {
            // Dispose is started on a task and also called directly below, so PacketSender.Dispose
            // must tolerate being called twice and concurrently.
            Task.Factory.StartNew(PacketSender.Dispose);
            base.Dispose(disposing);
            // The buffer is disposed only when the subscription is buffered.
            if (IsBuffered)
                TargetBuffer.Dispose();
            PacketSender.Dispose();
        }

        /// <summary>
        ///     Calculates the buffer capacity.
        /// </summary>
        ///
        /// <param name="durationMilliseconds"> The duration in milliseconds. </param>
        /// <param name="publisher">        The publisher. </param>
        ///
        /// <returns>
        ///     The calculated buffer capacity.
        /// </returns>
        protected static int CalculateBufferCapacity(int durationMilliseconds, IPublisher publisher) {
            // Example: 1000 ms with a 0.25 ms tick period gives 4000. With a 0.3 ms tick it gives
            // 3333.3, rounded up to 3334.
            var samplesPerDuration = (double)durationMilliseconds / publisher.TickPeriod.TotalMilliseconds;
            return (int)Math.Ceiling(samplesPerDuration);
        }

        /// <summary>
        ///     Handles packets.
        /// </summary>
        ///
        /// <param name="packet"> The packet received. </param>
        protected void HandlePacket(TamValue32[] packet) {
            // Any handler failure is rewrapped as a ring exception. Up to the first two words of
            // the packet go into the message.
            try {
                Handler.OnPacket(packet);
            } catch (Exception e) {
                if (packet != null) {
                    switch (packet.Length) {
                        case 0:
                            throw new TriaLinkRingException(Station, e, "Error while calling OnPacket of Callback-Handler (Length 0)!");
                        case 1:
                            // A single-word packet reports only its head word. Indexing packet[1]
                            // would throw.
                            throw new TriaLinkRingException(Station, e, string.Format("Error while calling OnPacket of Callback-Handler (Head: 0x:0{0:X})!", packet[0].Word));
                        default:
                            throw new TriaLinkRingException(Station, e, string.Format("Error while calling OnPacket of Callback-Handler (Head: 0x:0{0:X} || Body: 0x:0{1:X})!", packet[0].Word, packet[1].Word));
                    }
                }
                throw new TriaLinkRingException(Station, e, "Error while calling OnPacket of Callback-Handler (Packet: null)!");
            }
        }

        /// <summary>
        ///     Enables this subscription.
        /// </summary>
        ///
        /// <param name="triggerCondition">    The trigger condition. </param>
        /// <param name="trigger">             The trigger subscribable. </param>
        /// <param name="triggerLevel">        The trigger level. </param>
        ///
        /// <returns>
        ///     The timestamp.
        /// </returns>
        public sealed override Timestamp Enable(PublicationCommand triggerCondition, ISubscribable trigger, TamValue32 triggerLevel) {
            // The sender is resumed before enabling, so packets that arrive right away get a live
            // sender.
            PacketSender.Resume();
            // Packing is enabled only when more than one sample travels per packet.
            return Enable(triggerCondition, trigger, triggerLevel, PublisherSpeed, PublisherSpeed.SamplesPerPacket > 1);
        }

        /// <summary>
        ///     Unsubscribes this object.
        /// </summary>
        public override void Unsubscribe() {
            if (IsSubscribed) {
                try {
                    // A fresh sequence number is taken for the publication-off request.
                    SequenceNumber = Station.GetSequenceNumber();

                    // The callback is unregistered before the off request is sent, so late packets
                    // are not delivered to this subscription.
                    Receiver.UnregisterCallback(this, ResponsePacketTail);

                    var triggerCondition = PublicationCommand.PublicationOff;
                    var trigger = (ISubscribable)Station.MasterParameters.GatewayRing;
                    var triggerLevel = new TamValue32();

                    var requestPacket = CreatePacket(triggerCondition, trigger, triggerLevel, PublisherSpeed, HighspeedEnabled);
                    Station.CreateRequest().SendRequest(requestPacket);
                } catch (ObjectDisposedException) {
                    // A disposed station or receiver means that unsubscribing has nothing left to
                    // do.
                    return;
                } catch (Exception e) {
                    Trace.TraceError(e.Unfold());
                    throw new SubscriptionException(string.Format("Error while trying to disable subscription '{0}'!", SignalNames), e);
                }
            }
        }

        /// <summary>Gets the handler.</summary>
        ISubscriptionHandler IClientSubscription.Handler {
            get { return Handler; }
            // The cast throws InvalidCastException for a handler of another type.
            set { Handler = (THandler)value; }
        }

        public IPacketSender PacketSender { get; } = new DummyPacketSender();

        /// <summary>
        /// Gets or sets the subscription handler.
        /// </summary>
        /// <value>The handler.</value>
        public THandler Handler { get; set; }

        /// <summary>
        /// Gets or sets the notification mode. Determines, what happens if an exception is thrown in a notification thread.
        /// </summary>
        public SubscriptionNotification Notification { get; set; }

        /// <summary>
        /// Waits for subscription condition to take effect.
        /// </summary>
        /// <param name="maximalWaitingPeriod">
        /// Maximal time to wait for a trigger. It is hence assumed that the trigger of the subscription
        /// won't change state in the range of that time.
        /// </param>
        /// <returns>
        /// True if a trigger has occurred or the subscription is purged; false if the client thread is released from waiting.
        /// </returns>
        public bool WaitForTrigger(TimeSpan maximalWaitingPeriod) {
            try {
                // Returns false on timeout. After disposal it reports true, as if triggered.
                return PacketSender.TriggerSignal.WaitOne(maximalWaitingPeriod);
            } catch (ObjectDisposedException) {
                return true;
            }
        }

        /// <summary>
        /// Allows the procedure to continue if <see cref="WaitForTrigger"/> would have timed out.
        /// </summary>
        public override Timestamp Disable() {
            // Setting the signal releases any WaitForTrigger caller. The empty timestamp carries
            // no time.
            PacketSender.TriggerSignal.Set();
            return new Timestamp();
        }
        public Timestamp Disable(bool purge) {
            // purge is ignored.
            return Disable();
        }
    }
}
