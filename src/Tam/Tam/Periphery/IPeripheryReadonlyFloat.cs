/*
 * Read-only register that returns a float from ReadValue and reports a Width.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public interface IPeripheryReadonlyFloat : IPeripheryRegister {
        
        byte Width {
            get;
        }

        float ReadValue();
    }
}
