/*
 * Adds WriteValue to a readable int register, giving it read and write access.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public interface IPeripheryInt : IPeripheryReadonlyInt, IPeripheryRegister {
        
        void WriteValue(int value);
    }
}
