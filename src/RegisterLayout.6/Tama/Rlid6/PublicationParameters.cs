using Melbenex.Tama.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tama.Rlid6 {
  /// <summary>
  /// The layout of the 'Publication_Parameters' struct.
  /// </summary>
  public interface PublicationParameters {

    /// <summary>
    /// Gets the member 'Activation'.
    /// </summary>
    PublicationCommand Activation {
      // Every member of this struct is load-only, so publication settings cannot be changed
      // through this interface.
      [TamaRegisterLoad(Offset = 0)]
      get;
    }

    /// <summary>
    /// Gets the member 'Publication_Id'.
    /// </summary>
    int PublicationId {
      [TamaRegisterLoad(Offset = 4)]
      get;
    }

    /// <summary>
    /// Gets the member 'Publication_Owner'.
    /// </summary>
    int PublicationOwner {
      [TamaRegisterLoad(Offset = 8)]
      get;
    }

    /// <summary>
    /// Gets the member 'Publication_Destination'.
    /// </summary>
    int PublicationDestination {
      [TamaRegisterLoad(Offset = 12)]
      get;
    }

    /// <summary>
    /// Gets the member 'Publication_Destination_Port'.
    /// </summary>
    Port PublicationDestinationPort {
      [TamaRegisterLoad(Offset = 16)]
      get;
    }

    /// <summary>
    /// Gets the member 'Downsampling_factor'.
    /// </summary>
    int DownsamplingFactor {
      [TamaRegisterLoad(Offset = 20)]
      get;
    }

    /// <summary>
    /// Gets the member 'Register_Offsets'.
    /// </summary>
    ITamaReadOnlyArray<int> RegisterOffsets {
      // Five int offsets at 4 bytes each fill 24 to 43, so TriggerSignalOffset starts at 44.
      [TamaRegisterComposite(Offset = 24, ShadowOffset = 24, Length = 5)]
      get;
    }

    /// <summary>
    /// Gets the member 'Trigger_signal_offset'.
    /// </summary>
    int TriggerSignalOffset {
      [TamaRegisterLoad(Offset = 44)]
      get;
    }

    /// <summary>
    /// Gets the member 'Trigger_Data_Type'.
    /// </summary>
    TriggerDataType TriggerSignalDataType {
      [TamaRegisterLoad(Offset = 48)]
      get;
    }

    /// <summary>
    /// Gets the member 'Trigger_level_or_epsilon'.
    /// </summary>
    int TriggerLevelOrEpsilon {
      // This is read as an int even though other trigger-related members carry a data type.
      [TamaRegisterLoad(Offset = 52)]
      get;
    }

    /// <summary>
    /// Gets the member 'High_Speed'.
    /// </summary>
    bool HighSpeed {
      [TamaRegisterLoad(Offset = 56)]
      get;
    }

    /// <summary>
    /// Gets the member 'Endpoint_1'.
    /// </summary>
    bool EndpointOne {
      [TamaRegisterLoad(Offset = 60)]
      get;
    }

    /// <summary>
    /// Gets the member 'Write_Index_Base'.
    /// </summary>
    int WriteIndexBase {
      [TamaRegisterLoad(Offset = 64)]
      get;
    }

    /// <summary>
    /// Gets the member 'High_Speed_Signal_Buffer'.
    /// </summary>
    ITamaReadOnlyArray<int> HighSpeedSignalBuffer {
      // Twenty ints fill 68 to 147, giving a struct size of 148. That matches the spacing of the
      // Publishers entries in Subscriptions.
      [TamaRegisterComposite(Offset = 68, ShadowOffset = 68, Length = 20)]
      get;
    }

  }
}
