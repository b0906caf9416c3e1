/*
 * Writable counterpart of the read-only single register; WriteValue takes a scaled float.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public interface IPeripherySingle : IPeripheryReadonlySingle, IPeripheryRegister {
        
        void WriteValue(float scaledValue);
    }
}
