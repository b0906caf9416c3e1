/*
 * Endat21 is zero, the default of the type, so an unset value reads as Endat21.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public enum EndatVersion {
        
        Endat21 = 0,
        
        Endat22 = 1,
    }
}
