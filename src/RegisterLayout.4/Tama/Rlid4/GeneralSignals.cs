/*
 * Exposes the top-level read-only signal block: seven scalar registers from 0 to 24, then the
 * nested internal signals at 28, whose own offsets count from there.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface GeneralSignals
    {
        Melbenex.TriaLink.DeviceState DriveState { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        Melbenex.TriaLink.DeviceErrorIdentification DriveError { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        /// <summary>
        /// This timestamp is unsigned as well, and the same wrap rule applies when comparing
        /// values.
        /// </summary>
        uint TriaLinkTimestamp { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        /// <summary>
        /// CommandTimestamp sits right after TriaLinkTimestamp, both uint, at 8 and 12.
        /// </summary>
        uint CommandTimestamp { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
        int InputBits { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get; }
        int Supervision { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get; }
        float ActualBridgeVoltage { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        GeneralInternalSignals Internals
        {
            // Internals is the last member, so anything inserted before it shifts the offset of
            // every internal signal.
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 28, ShadowOffset = 28)] get;
        }
    }
}
