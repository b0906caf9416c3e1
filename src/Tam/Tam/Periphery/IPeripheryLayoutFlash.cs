/*
 * Internal flash-side layout owner: it joins the layout owner with both flash area interfaces and
 * adds the TriaLink station and a factory method for flash validation parameters.
 */
namespace Melbenex.Tam.Periphery {
    using Melbenex.TriaLink.Groups;
    using Melbenex.Tam;
    using Melbenex.Firmware;
    using Melbenex.Tam.Firmware;
    
    
    internal interface IPeripheryLayoutFlash : IPeripheryLayoutOwner, ITamNode, Melbenex.Firmware.IFlashArea, Melbenex.Tam.Firmware.ITamFlashArea {

        TriaLinkStation Station {
            get;
        }

        Melbenex.Tam.Firmware.IFlashValidationParameters CreateValidationParameters();
    }
}
