/*
 * Metadata shared by periphery registers: owning device, name, description, access flags, unit and
 * a uint address; it has no read or write method itself.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public interface IPeripheryRegister {

        PeripheryDevice Device {
            get;
        }

        string Name {
            get;
        }

        string Description {
            get;
        }

        PeripheryAccess Access {
            get;
        }

        string Unit {
            get;
        }

        uint Address {
            get;
        }
    }
}
