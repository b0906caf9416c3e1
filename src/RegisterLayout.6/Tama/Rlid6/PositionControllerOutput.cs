using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid6 {
  /// <summary>
  /// The layout of the 'Position_Controller_Output' struct.
  /// </summary>
  public interface PositionControllerOutput {

    /// <summary>
    /// Gets the member 'Actual_position'.
    /// </summary>
    ReadonlyFloat40 ActualPosition {
      // Everything in this struct is load-only. ActualPosition fills 0 to 7, and the float outputs
      // follow in 4-byte steps from 8 to 28.
      [TamaRegisterComposite(Offset = 0, ShadowOffset = 0)]
      get;
    }

    /// <summary>
    /// Gets the member 'Position_Error'.
    /// </summary>
    float PositionError {
      [TamaRegisterLoad(Offset = 8)]
      get;
    }

    /// <summary>
    /// Gets the member 'Position_Control_Output'.
    /// </summary>
    float PositionControlOutput {
      [TamaRegisterLoad(Offset = 12)]
      get;
    }

    /// <summary>
    /// Gets the member 'Feed_forward_Output'.
    /// </summary>
    float FeedForwardOutput {
      [TamaRegisterLoad(Offset = 16)]
      get;
    }

    /// <summary>
    /// Gets the member 'Controller_Output'.
    /// </summary>
    float ControllerOutput {
      [TamaRegisterLoad(Offset = 20)]
      get;
    }

    /// <summary>
    /// Gets the member 'Control_output_current_d'.
    /// </summary>
    float ControlOutputCurrentD {
      // The d and q current outputs are adjacent, at 24 and 28.
      [TamaRegisterLoad(Offset = 24)]
      get;
    }

    /// <summary>
    /// Gets the member 'Control_output_current_q'.
    /// </summary>
    float ControlOutputCurrentQ {
      [TamaRegisterLoad(Offset = 28)]
      get;
    }

    /// <summary>
    /// Gets the member 'Latched_Position'.
    /// </summary>
    ReadonlyFloat40 LatchedPosition {
      // LatchedPosition is a second 8-byte position value, at 32 to 39, which pushes TestSignal to
      // 40.
      [TamaRegisterComposite(Offset = 32, ShadowOffset = 32)]
      get;
    }

    /// <summary>
    /// Gets the member 'Test_Signal'.
    /// </summary>
    float TestSignal {
      [TamaRegisterLoad(Offset = 40)]
      get;
    }

    /// <summary>
    /// Gets the member 'Aligned'.
    /// </summary>
    bool Aligned {
      // The status bools Aligned, Enabled and Error each take a 4-byte slot at 44, 52 and 56, with
      // the AlignAngle float between them at 48.
      [TamaRegisterLoad(Offset = 44)]
      get;
    }

    /// <summary>
    /// Gets the member 'Align_Angle'.
    /// </summary>
    float AlignAngle {
      [TamaRegisterLoad(Offset = 48)]
      get;
    }

    /// <summary>
    /// Gets the member 'Enabled'.
    /// </summary>
    bool Enabled {
      [TamaRegisterLoad(Offset = 52)]
      get;
    }

    /// <summary>
    /// Gets the member 'Error'.
    /// </summary>
    bool Error {
      [TamaRegisterLoad(Offset = 56)]
      get;
    }

  }
}
