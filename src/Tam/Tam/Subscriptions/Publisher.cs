using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Subscriptions;

namespace Melbenex.Tam.Subscriptions {
  /// <summary>
  /// Collects data that is to be published.
  /// </summary>
  public class Publisher : SubscriptionParticipant, IPublisher {
    /// <summary>
    /// Initializes a new instance of the <see cref="Publisher" /> class for
    /// publishing in a specified sample rate.
    /// </summary>
    /// <param name="downsampling">The downsampling, the initial
    /// sample rate will be fast task rate divided by downsampling.</param>
    /// <param name="speed">The speed to be used, wether high speed or normal speed.</param>
    /// <param name="shrinkFloat40">if set to <c>true</c> [shrink float40].</param>
    /// <param name="subscribables">The subscribables.</param>
    /// <exception cref="ArgumentNullException"/>
    /// <exception cref="ArgumentException"/>
    public Publisher(ushort downsampling, SubscriptionSpeed speed, bool shrinkFloat40, params ISubscribable[] subscribables)
      : base(shrinkFloat40, subscribables) {
      // Unlike a subscriber, a publisher accepts no empty slots, because every published word
      // needs a source register.
      int index = 0;
      foreach (var subscribable in this) {
        if (subscribable == null) {
          throw new ArgumentNullException(nameof(subscribables),
            $"The publication register at index {index} must be defined");
        }
        index++;
      }

      // Checked before any link-level object is created, so an invalid value leaves nothing to
      // release.
      SubscriptionManager.CheckDownsampling(downsampling);
      Downsampling = downsampling;

      _speed = speed;

      // calculate initial register list
      int registerCount = speed == SubscriptionSpeed.Regular ? Length : 1;

      _offsetIndices = new Dictionary<ISubscribable, ushort>(subscribables.Length);

      uint[] offsets = new uint[registerCount];
      int i = 0;
      // j counts words and i counts subscribables; j can advance by two in one pass for an 8-byte
      // register.
      for (ushort j = 0; j < registerCount;) {
        // The index is taken from the caller's array rather than the wrapped list, so
        // GetValueIndex must be called with the original objects. Example: registers of 4, 8 and 4
        // bytes get indices 3, 4 and 6.
        _offsetIndices[subscribables[i]] = (ushort)(j + 3); // plus three because of version 2 packets
        var subscribable = this[i];
        var offset = subscribable.Offset;
        // In high-speed mode only one word is published, namely the first register's address.
        if (speed != SubscriptionSpeed.Regular) { // single word mode
          offsets[j++] = offset;
        }
        else { // multi word mode
          offsets[j++] = offset;

          switch (subscribable.Size) {
            case sizeof(int):
              break;
            case sizeof(long):
              // An 8-byte register takes two slots: its own address and the second address derived
              // from it.
              offsets[j++] = TamStation.GetSecondAddress(offset);
              break;
            default:
              // After the base checks only shrunken or 4/8-byte registers are expected here; any
              // other size stops construction before a publisher is created.
              throw new NotSupportedException("Register size must be 1 or 2 words.");
          }
        }

        i++;
      }

      var subscriptionManager = TriaLinkStation.Link.SubscriptionManager;
      TriaLinkPublisher = subscriptionManager.CreatePublisher(TriaLinkStation, offsets);
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="Publisher" /> class for
    /// publishing in a specified sample rate.
    /// </summary>
    /// <param name="downsampling">The downsampling, the initial sample rate will be fast task rate divided by downsampling.</param>
    /// <param name="speed">The speed to be used, wether high speed or normal speed.</param>
    /// <param name="subscribables">The subscribables.</param>
    public Publisher(ushort downsampling, SubscriptionSpeed speed, params ISubscribable[] subscribables)
      : this(downsampling, speed, false, subscribables) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="Publisher" /> class.
    /// </summary>
    /// <param name="shrinkFloat40">The shrink float40.</param>
    /// <param name="subscribables">The subscribables.</param>
    /// <exception cref="ArgumentNullException"/>
    /// <exception cref="ArgumentException"/>
    public Publisher(bool shrinkFloat40, params ISubscribable[] subscribables)
      : this(1, SubscriptionSpeed.Regular, shrinkFloat40, subscribables) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="Publisher" /> class for
    /// publishing in a specified sample rate.
    /// </summary>
    /// <param name="downsampling">The downsampling, the initial sample rate will be fast task rate divided by downsampling.</param>
    /// <param name="subscribables">The subscribables.</param>
    public Publisher(ushort downsampling, params ISubscribable[] subscribables)
      : this(downsampling, SubscriptionSpeed.Regular, false, subscribables) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="Publisher" /> class.
    /// </summary>
    /// <param name="subscribables">The subscribables.</param>
    public Publisher(params ISubscribable[] subscribables)
      : this(1, SubscriptionSpeed.Regular, false, subscribables) { }

    /// <summary>
    /// Obsolete. Use an overload with a speed argument instead.
    /// </summary>
    [Obsolete("Use an overload with a speed argument instead."), EditorBrowsable(EditorBrowsableState.Never)]
    public Publisher(ushort downsampling, bool isHighspeed, bool shrinkFloat40, params ISubscribable[] subscribables)
      : this(downsampling, isHighspeed ? SubscriptionSpeed.Fast : SubscriptionSpeed.Regular, shrinkFloat40, subscribables) { }

    /// <summary>
    /// Obsolete. Use an overload with a speed argument instead.
    /// </summary>
    [Obsolete("Use an overload with a speed argument instead."), EditorBrowsable(EditorBrowsableState.Never)]
    public Publisher(ushort downsampling, bool isHighspeed, params ISubscribable[] subscribables)
      : this(downsampling, isHighspeed ? SubscriptionSpeed.Fast : SubscriptionSpeed.Regular, subscribables) { }

    /// <summary>
    /// Gets the downsampling. The initial sample rate will be
    /// the fast task rate divided by downsampling.
    /// </summary>
    /// <value>The downsampling.</value>
    public ushort Downsampling { get; }

    /// <summary>
    /// Obsolete. Use the <see cref="PublishSpeed.Speed" /> property of this instance's <see cref="Speed" /> property.
    /// </summary>
    [Obsolete("Use the Speed property of this instance's Speed property."), EditorBrowsable(EditorBrowsableState.Never)]
    public bool IsHighspeed => Speed.Speed != SubscriptionSpeed.Regular;

    /// <summary>
    /// Obsolete. Use the <see cref="PublishSpeed.SamplesPerPacket" /> property of this instance's <see cref="Speed" /> property.
    /// </summary>
    [Obsolete("Use the SamplesPerPacket property of this instance's Speed property."), EditorBrowsable(EditorBrowsableState.Never)]
    public int SamplesPerPacket => Speed.SamplesPerPacket;

    /// <summary>
    /// Obsolete. Use the <see cref="PublishSpeed.SamplesPerPacket" /> and <see cref="PublishSpeed.Upsampling" /> properties of this instance's <see cref="Speed" /> property.
    /// </summary>
    [Obsolete("Use the SamplesPerPacket and Upsampling properties of this instance's Speed property.", true), EditorBrowsable(EditorBrowsableState.Never)]
    public uint IsochronousBasePeriod => throw new NotSupportedException("This function is now obsolete. Use the SamplesPerPacket and Upsampling properties of this instance's Speed property.");

    /// <summary>
    /// Gets the publishing speed.
    /// </summary>
    public PublishSpeed Speed {
      get {
        // Computed lazily on first read and cached; a value equal to the default is treated as not
        // yet computed.
        if (_publishSpeed == default(PublishSpeed)) {
          var device = Station.Device;
          if(device != null) {
            // The integer ratio of isochronous base period to fast task period, e.g. 500 µs / 125
            // µs gives 4.
            _publishSpeed = PublishSpeed.Create(
              (int)(device.IsochronousBasePeriod.Ticks / device.FastTaskPeriod.Ticks),
              _speed);
          }
          else {
            // Without a device the ratio cannot be derived, so regular speed is assumed.
            _publishSpeed = PublishSpeed.Regular;
          }
        }

        return _publishSpeed;
      }
    }

    /// <summary>
    /// Gets the underlying TriaLink publisher.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public Melbenex.TriaLink.Subscriptions.Publisher TriaLinkPublisher { get; }

    /// <summary>
    /// Gets the offset in bytes of a specified <see cref="ISubscribable"/> in the <see cref="ISubscriptionValues"/>
    /// that are published.
    /// </summary>
    public ushort GetValueIndex(ISubscribable subscribable) => _offsetIndices[subscribable];

    internal const string IsHighSpeedDeprecation = "Use the Speed property of this instance's Speed property.";
    internal const string IsochronousBasePeriodDeprecation = "Use the SamplesPerPacket and Upsampling properties of this instance's Speed property.";
    internal const string SamplesPerPacketDeprecation = "Use the SamplesPerPacket property of this instance's Speed property.";

    private readonly Dictionary<ISubscribable, ushort> _offsetIndices;
    private readonly SubscriptionSpeed _speed;
    private PublishSpeed _publishSpeed;
  }
}
