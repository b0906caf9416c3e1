/*
 * Owner of a periphery layout, exposing its TamLink, the layout id as a uint and the
 * PeripheryLayout itself, besides being a node and a flash area.
 */
namespace Melbenex.Tam.Periphery {
    using Melbenex.Tam;
    using Melbenex.Firmware;
    using Melbenex.Tam.Firmware;
    
    
    public interface IPeripheryLayoutOwner : ITamNode, Melbenex.Firmware.IFlashArea {
        
        TamLink Link {
            get;
        }

        uint PeripheryLayoutId {
            get;
        }

        PeripheryLayout Periphery {
            get;
        }
    }
}
