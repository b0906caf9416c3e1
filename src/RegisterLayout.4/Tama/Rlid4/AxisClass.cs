/*
 * Declares accessor interfaces for one axis: Axis splits into parameter, command and signal
 * composites at offsets 300, 600 and 748, and AxisCommands splits its own block into five
 * composites at relative offsets.
 */
namespace Melbenex.Tama.Rlid4 {
  
  using Melbenex.Tama.Registers;
  
  
  /// <summary>Accessor class for the axis.</summary>
  public interface Axis {
    
    AxisParameters Parameters {
      // Commands and Signals use a shadow offset equal to their offset, but Parameters pairs
      // offset 300 with ShadowOffset 0.
      [TamaRegisterCompositeAttribute(Offset = 300, ShadowOffset = 0)]
      get;
    }
    
    AxisCommands Commands {
      [TamaRegisterCompositeAttribute(Offset = 600, ShadowOffset = 600)]
      get;
    }
    
    AxisSignals Signals {
      [TamaRegisterCompositeAttribute(Offset = 748, ShadowOffset = 748)]
      get;
    }
  }
  
  /// <summary>Accessor class for the axis commands.</summary>
  public interface AxisCommands {
    
    GeneralAxisCommands General {
      [TamaRegisterCompositeAttribute(Offset = 0, ShadowOffset = 0)]
      get;
    }
    
    PathPlannerCommands PathPlanner {
      // Gaps between sibling offsets bound each block: General has 16 before PathPlanner starts,
      // and PathPlanner 48 before PositionController at 64.
      [TamaRegisterCompositeAttribute(Offset = 16, ShadowOffset = 16)]
      get;
    }
    
    PositionControllerCommands PositionController {
      [TamaRegisterCompositeAttribute(Offset = 64, ShadowOffset = 64)]
      get;
    }
    
    OriginTranslationCommands OriginTranslation {
      [TamaRegisterCompositeAttribute(Offset = 96, ShadowOffset = 96)]
      get;
    }
    
    CurrentControllerCommands CurrentController {
      [TamaRegisterCompositeAttribute(Offset = 112, ShadowOffset = 112)]
      get;
    }
  }
}
