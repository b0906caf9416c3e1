/*
 * Two-way choice: Original is zero and so the default, and Inverted is one.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public enum PulseTrainActiveLowSignal {
        
        Original = 0,
        
        Inverted = 1,
    }
}
