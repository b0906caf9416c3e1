/*
 * Flags enum with one hardware error per bit, from 1 to 64; several can be set together, so test
 * single bits with a mask.
 */
namespace Melbenex.Tam.Periphery {
    
    
    [System.FlagsAttribute()]
    public enum EndatHardwareErrors {
        
        LightSource = 1,
        
        SignalAmplitude = 2,
        
        PositionError = 4,
        
        OverVoltage = 8,
        
        UnderVoltage = 16,
        
        OverCurrent = 32,
        
        BatteryFailure = 64,
        
        None = 0,
    }
}
