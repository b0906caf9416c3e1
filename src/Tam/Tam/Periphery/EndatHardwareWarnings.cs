/*
 * Flags enum with one hardware warning per bit, from 1 to 16; None, zero, means no warning.
 */
namespace Melbenex.Tam.Periphery {
    
    
    [System.FlagsAttribute()]
    public enum EndatHardwareWarnings {
        
        FrequencyCollision = 1,
        
        TemperatureExceeded = 2,
        
        LightSourceControlReserve = 4,
        
        BatteryCharge = 8,
        
        TraverseReferencePoint = 16,
        
        None = 0,
    }
}
