/*
 * Builds an event-tracking subscription whose packet buffer holds one frame per packet, tolerates
 * loss and reports to the manager's event packet listener. Create constructs it, registers it with
 * the manager, subscribes, and only then attaches the packet callback.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.Tam.Subscriptions {
  /// <summary>
  /// A high level event-tracking subscription.
  /// </summary>
  internal sealed class EventSubscription<THandler>:ClientSubscription<THandler>
    where THandler : class, ISubscriptionHandler {

    [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "ownership transferred to 'subscription'.")]
    private EventSubscription(SubscriptionManager manager, TimeSpan timeout, int bufferCapacity, IPublisher publisher)
      : base(manager, SubscriptionPurpose.EventTracking, publisher,
      new PacketBuffer(
        timeout: timeout,
        framesPerPacket: 1,
        blocksCapacity: CalculateBufferCapacity(bufferCapacity, publisher),
        isLossTolerant: true,
        packetChannelListener: manager.EventPacketListener)) {
    }

    /// <exception cref="SubscriptionException"/>
    internal static EventSubscription<THandler> Create(SubscriptionManager manager, TimeSpan timeout, int bufferCapacity, IPublisher publisher) {
      EventSubscription<THandler> subscription;
      try {
        subscription = new EventSubscription<THandler>(manager, timeout, bufferCapacity, publisher);
      }
      catch (TamException exception) {
        // A TamException during construction is wrapped, so callers of Create deal only with
        // SubscriptionException.
        throw new SubscriptionException("Failed to create the subscription handler.", exception);
      }

      manager.Register(subscription);
      // The flag is set straight after registration, before Subscribe can fail.
      subscription._registered = true;
      try {
        subscription.Subscribe();
      }
      catch (SubscriptionException) {
        // A failed Subscribe disposes the registered subscription, and the bare throw keeps the
        // original exception's stack trace.
        subscription.Dispose();
        throw;
      }

      // HandlePacket is attached only after Subscribe has succeeded.
      subscription.TriaLinkSubscription.SubscriptionChunkCallback = subscription.HandlePacket;

      return subscription;
    }
  }
}
