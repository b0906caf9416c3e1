/*
 * Declares a register accessor for six float angle-search parameters, with each getter's load
 * attribute and setter's store attribute sharing one offset.
 */
namespace Melbenex.Tama.Rlid4 {
  
  using Melbenex.Tama.Registers;
  
  
  /// <summary>Accessor class for the parameters used to excite sinusoidal excitation.</summary>
  public interface AngleSearchParameter {
    
    /// <summary>
    /// Offsets step by 4, the size of a float, so the six values sit back to back from offset 0 to
    /// 20 and span 24 units; a new field would start at 24.
    /// </summary>
    float StartTime {
      [TamaRegisterLoadAttribute(Offset = 0)]
      get;
      [TamaRegisterStoreAttribute(Offset = 0)]
      set;
    }
    
    float RampRiseTime {
      [TamaRegisterLoadAttribute(Offset = 4)]
      get;
      [TamaRegisterStoreAttribute(Offset = 4)]
      set;
    }
    
    float RampConstTime {
      [TamaRegisterLoadAttribute(Offset = 8)]
      get;
      [TamaRegisterStoreAttribute(Offset = 8)]
      set;
    }
    
    float CurrentAmplitude {
      [TamaRegisterLoadAttribute(Offset = 12)]
      get;
      [TamaRegisterStoreAttribute(Offset = 12)]
      set;
    }
    
    float SineAmplitude {
      [TamaRegisterLoadAttribute(Offset = 16)]
      get;
      [TamaRegisterStoreAttribute(Offset = 16)]
      set;
    }
    
    float SineFrequency {
      [TamaRegisterLoadAttribute(Offset = 20)]
      get;
      [TamaRegisterStoreAttribute(Offset = 20)]
      set;
    }
  }
}
