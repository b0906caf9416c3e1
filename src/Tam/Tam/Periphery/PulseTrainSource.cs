/*
 * Two-way source choice; CyclicData is zero and so the default.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public enum PulseTrainSource {
        
        CyclicData = 0,
        
        LocalBus = 1,
    }
}
