/*
 * Flags enum of EnDat error bits; several can be set at once, and None (zero) means no bit is set.
 */
namespace Melbenex.Tam.Periphery {
    
    
    [System.FlagsAttribute()]
    public enum EndatErrors {
        
        Error1 = 1,
        
        Error2 = 2,
        
        CrcMainError = 16,
        
        CrcError1 = 32,
        
        CrcError2 = 64,
        
        None = 0,
    }
}
