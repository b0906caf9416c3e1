using System;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Subscriptions;
using sc = System.Collections;
using sic = System.Collections.Generic;
using static Melbenex.Tam.Subscriptions.SubscriptionParticipant;

namespace Melbenex.Tam.Subscriptions {
  /// <summary>
  /// Collects data on subscriptions.
  /// </summary>
  public class Subscriber : SubscriptionParticipant, ISubscriber {
    /// <summary>
    /// Initializes a new instance of the <see cref="Subscriber" /> class.
    /// </summary>
    /// <param name="shrinkFloat40">if set to <c>true</c> destinations with a
    /// <see cref="ISubscribable.ValueType"/> of <see cref="Float40"/> are treated as if they
    /// were only of <see cref="float"/> type with a <see cref="ISubscribable.Size"/> of 4.</param>
    /// <param name="timestampDestination">A subscribable defining where to store timestamps.
    /// If <c>null</c>, no timestamping is used.</param>
    /// <param name="destinations">The subscribables to subscribe.</param>
    /// <exception cref="ArgumentNullException"/>
    /// <exception cref="ArgumentException"/>
    public Subscriber(ISubscribable timestampDestination, bool shrinkFloat40, params ISubscribable[] destinations)
      : base(shrinkFloat40, destinations) {
      // A timestamp register on another station is rejected, since only one station is addressed
      // by the link-level subscriber.
      if (timestampDestination != null) {
        foreach (var subscribable in this) {
          if (subscribable != null && subscribable.Station != timestampDestination.Station) {
            throw new ArgumentException(
              "The timestamp destination register  must belong to the same TAM station as other destination registers",
              nameof(timestampDestination)
              );
          }
        }
      }

      TimestampDestination = timestampDestination;

      // For maximum performance, the subscription prototypes are constructed
      // only once and reused for several subscriptions.

      var subscriptionTimestampDestinationAddress =
        timestampDestination == null ? 0 : timestampDestination.Offset;

      // One slot per word, so an 8-byte destination fills two consecutive entries.
      var offsets = new uint[Length];

      // td walks the subscribables and i walks the word slots; i can advance twice in one pass for
      // an 8-byte destination.
      for (int td = 0, i = 0, count = (int)Length; i < count; i++) {
        var subscribable = this[td];
        // A null destination keeps its word slot with address 0, so the positions of the following
        // values stay the same.
        if (subscribable == null) { // skip current
          offsets[i] = 0;
        }
        else {
          offsets[i] = subscribable.Offset;
          if (subscribable.Size > sizeof(uint)) {
            // The second word of an 8-byte register goes to the next slot, and that slot is
            // skipped by the loop.
            offsets[++i] = TamStation.GetSecondAddress(subscribable.Offset);
          }
        }
        td++;
      }

      var subscriptionManager = TriaLinkStation.Link.SubscriptionManager;
      TriaLinkSubscriber = subscriptionManager.CreateSubscriber(
        subscriptionTimestampDestinationAddress,
        TriaLinkStation,
        offsets);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="Subscriber" /> class.
    /// </summary>
    /// <param name="timestampDestination">A subscribable defining where to store timestamps. If <c>null</c>, no timestamping is used.</param>
    /// <param name="destinations">The subscribables to subscribe.</param>
    /// <exception cref="ArgumentNullException"/>
    /// <exception cref="ArgumentException"/>
    public Subscriber(ISubscribable timestampDestination, params ISubscribable[] destinations) 
      : this(timestampDestination, false, destinations) {
    }

    internal Melbenex.TriaLink.Subscriptions.Subscriber TriaLinkSubscriber { get; }

    /// <summary>
    /// Gets the subscribable defining where to store timestamps.
    /// </summary>
    public ISubscribable TimestampDestination { get; }
  }
}
