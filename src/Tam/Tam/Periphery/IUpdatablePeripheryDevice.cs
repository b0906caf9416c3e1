/*
 * Extends a periphery device with read-only firmware, hardware and hardware revision id registers,
 * a secondary periphery index and a description.
 */
namespace Melbenex.Tam.Periphery {
    
    
    public interface IUpdatablePeripheryDevice : IPeripheryDevice {

        PeripheryReadonlyUInt FirmwareId {
            get;
        }

        PeripheryReadonlyUInt HardwareId {
            get;
        }

        PeripheryReadonlyUInt HardwareRevisionId {
            get;
        }

        int SecondaryPeripheryIndex {
            get;
        }

        string Description {
            get;
        }
    }
}
