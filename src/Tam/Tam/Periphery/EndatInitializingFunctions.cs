/*
 * Flags enum of initializing functions, one bit each from 1 to 16384, so several functions can be
 * requested in one value. Activation and deactivation of the same function are separate bits, so a
 * value may hold either, both or neither of a pair. Some functions have only an activated bit,
 * such as the multiturn overflow alarm and latch or the diagnostic reset.
 */
namespace Melbenex.Tam.Periphery {
    
    
    [System.FlagsAttribute()]
    public enum EndatInitializingFunctions {
        
        RecoveryTime1p25usTo3p75usActivated = 1,
        
        RecoveryTime10usTo30usActivated = 2,
        
        ReferencePulseInitializationActivated = 4,
        
        ReferencePulseInitializationDeactivated = 8,
        
        OversamplingActivated = 16,
        
        OversamplingDeactivated = 32,
        
        Endat22CommandsActivated = 64,
        
        Endat22CommandsDeactivated = 128,
        
        MultiTurnOverflowAlarmActivated = 256,
        
        MultiTurnOverflowLatchActivated = 512,
        
        MultiTurnPositionAlarmActivated = 1024,
        
        MultiTurnCounterResetActivated = 2048,
        
        MultiTurnCounterResetDeactivated = 4096,
        
        DiagnosticResetActivated = 8192,
        
        /// <summary>
        /// Continuous transmission of EnDat 2.2 position values; cleared when the EnDat 2.2 recovery
        /// time is set.
        /// </summary>
        ContinousTransmissionEndat22Activated = 16384,
        
        None = 0,
    }
}
