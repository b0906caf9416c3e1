/*
 * Top-level register map; each block sits at a fixed offset, and the gap to the next offset gives
 * its size, e.g. Subscriptions fills 4 up to 804.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface General
    {
        /// <summary>
        /// Load-only word at offset 0, hidden from editor completion.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int InvalidAddress { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        Subscriptions Subscriptions
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 4, ShadowOffset = 4)] get;
        }
        GeneralParameters Parameters
        {
            // Unlike the other blocks, the shadow offset here is 80 below the main offset (724
            // against 804), so both values must be kept when this block moves.
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 804, ShadowOffset = 724)] get;
        }
        GeneralCommands Commands
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 884, ShadowOffset = 884)] get;
        }
        GeneralSignals Signals
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 952, ShadowOffset = 952)] get;
        }
    }
}
