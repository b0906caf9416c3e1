/*
 * Read-only register that returns an int from ReadValue and reports a Width.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public interface IPeripheryReadonlyInt : IPeripheryRegister {
        
        byte Width {
            get;
        }

        int ReadValue();
    }
}
