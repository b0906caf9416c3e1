namespace Melbenex.Tama.Rlid4 {
  
  using Melbenex.Tama.Registers;
  
  
  /// <summary>Accessor class for the numeric command value used to excite sinusoidal excitation.</summary>
  public interface AngleSearchSignalOutput {
    
    /// <summary>
    /// These members are load-only, with two floats at offsets 0 and 4.
    /// </summary>
    float SignalAmplitude {
      [TamaRegisterLoadAttribute(Offset = 0)]
      get;
    }
    
    float SignalAngle {
      [TamaRegisterLoadAttribute(Offset = 4)]
      get;
    }
  }
}
