/*
 * Protection setting codes, not flags: None is zero, MBitHalf to MBit128 run from 1 to 9, and All
 * is 15, with 10 to 14 unnamed.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public enum Micron128FlashRomProtection {
        
        None = 0,
        
        MBitHalf = 1,
        
        MBit = 2,
        
        MBit2 = 3,
        
        MBit4 = 4,
        
        MBit8 = 5,
        
        MBit16 = 6,
        
        MBit32 = 7,
        
        MBit64 = 8,
        
        MBit128 = 9,
        
        All = 15,
    }
}
