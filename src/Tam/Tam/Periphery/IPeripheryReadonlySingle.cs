/*
 * Like the float register, but its read method is ReadScaledValue, which returns a float.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public interface IPeripheryReadonlySingle : IPeripheryRegister {
        
        byte Width {
            get;
        }

        float ReadScaledValue();
    }
}
