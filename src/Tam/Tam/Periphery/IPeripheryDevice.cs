/*
 * Common view of a periphery device: its layout, identification and name, plus a Ping that returns
 * true or false.
 */
namespace Melbenex.Tam.Periphery {
    using Melbenex.TriaLink;
    
    
    public interface IPeripheryDevice {
        
        PeripheryLayout Layout {
            get;
        }

        PeripheryDeviceIdentification Identification {
            get;
        }

        string Name {
            get;
        }
        
        bool Ping();
    }
}
