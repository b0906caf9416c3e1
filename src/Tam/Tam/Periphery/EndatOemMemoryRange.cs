/*
 * Four OEM range codes; zero has no member, so default(EndatOemMemoryRange) is unnamed.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public enum EndatOemMemoryRange {
        
        Range0 = 169,
        
        Range1 = 171,
        
        Range2 = 173,
        
        Range3 = 175,
    }
}
