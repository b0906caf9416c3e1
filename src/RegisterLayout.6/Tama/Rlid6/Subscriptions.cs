using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid6 {
  /// <summary>
  /// The layout of the 'Subscriptions' struct.
  /// </summary>
  public interface Subscriptions {

    /// <summary>
    /// Gets the member 'Publishers[0]'.
    /// </summary>
    PublicationParameters Publishers_0 {
      // Each publisher entry spans 148 bytes (0, 148, 296, 444).
      [TamaRegisterComposite(Offset = 0, ShadowOffset = 0)]
      get;
    }

    /// <summary>
    /// Gets the member 'Publishers[1]'.
    /// </summary>
    PublicationParameters Publishers_1 {
      [TamaRegisterComposite(Offset = 148, ShadowOffset = 148)]
      get;
    }

    /// <summary>
    /// Gets the member 'Publishers[2]'.
    /// </summary>
    PublicationParameters Publishers_2 {
      [TamaRegisterComposite(Offset = 296, ShadowOffset = 296)]
      get;
    }

    /// <summary>
    /// Gets the member 'Publishers[3]'.
    /// </summary>
    PublicationParameters Publishers_3 {
      [TamaRegisterComposite(Offset = 444, ShadowOffset = 444)]
      get;
    }

    /// <summary>
    /// Gets the member 'Subscribers[0]'.
    /// </summary>
    SubscriptionParameters Subscribers_0 {
      // The subscriber entries start where the publishers end, at 4 × 148 = 592. They are then 32
      // bytes apart.
      [TamaRegisterComposite(Offset = 592, ShadowOffset = 592)]
      get;
    }

    /// <summary>
    /// Gets the member 'Subscribers[1]'.
    /// </summary>
    SubscriptionParameters Subscribers_1 {
      [TamaRegisterComposite(Offset = 624, ShadowOffset = 624)]
      get;
    }

    /// <summary>
    /// Gets the member 'Subscribers[2]'.
    /// </summary>
    SubscriptionParameters Subscribers_2 {
      [TamaRegisterComposite(Offset = 656, ShadowOffset = 656)]
      get;
    }

    /// <summary>
    /// Gets the member 'Subscribers[3]'.
    /// </summary>
    SubscriptionParameters Subscribers_3 {
      // The last subscriber ends at 688 + 32 = 720 bytes.
      [TamaRegisterComposite(Offset = 688, ShadowOffset = 688)]
      get;
    }

  }
}
