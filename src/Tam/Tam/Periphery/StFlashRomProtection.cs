/*
 * Protection setting codes from None (0) to All (7), compared as whole values, not as flags.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public enum StFlashRomProtection {
        
        None = 0,
        
        Upmost = 1,
        
        Upper32nd = 2,
        
        Upper16th = 3,
        
        UpperEighth = 4,
        
        UpperQuarter = 5,
        
        UpperHalf = 6,
        
        All = 7,
    }
}
