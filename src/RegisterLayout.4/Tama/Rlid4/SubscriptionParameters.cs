namespace Melbenex.Tama.Rlid4 {
	using Melbenex.Tama.Registers;

  /// <summary>
  /// The layout of the 'Subscription_Parameters' struct.
  /// </summary>
  public interface SubscriptionParameters {

    /// <summary>
    /// Gets the member 'Subscription_Id'.
    /// </summary>
    int SubscriptionId {
      // All four members are load-only. Five offsets of 4 bytes from 12 end at 32, the struct size
      // implied by the Subscribers spacing.
      [TamaRegisterLoad(Offset = 0)]
      get;
    }

    /// <summary>
    /// Gets the member 'Subscription_Owner'.
    /// </summary>
    int SubscriptionOwner {
      [TamaRegisterLoad(Offset = 4)]
      get;
    }

    /// <summary>
    /// Gets the member 'Register_Offset_Timestamp'.
    /// </summary>
    int RegisterOffsetTimestamp {
      [TamaRegisterLoad(Offset = 8)]
      get;
    }

    /// <summary>
    /// Gets the member 'Register_Offsets'.
    /// </summary>
    ITamaReadOnlyArray<int> RegisterOffsets {
      [TamaRegisterComposite(Offset = 12, ShadowOffset = 12, Length = 5)]
      get;
    }

  }
}
