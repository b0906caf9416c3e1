/*
 * Holds ten read-only 4-byte signal slots: eight float test signals at 0 to 28, then two int
 * merged state words at 32 and 36, for 40 bytes in all.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface GeneralPurposeSignals
    {
        float TestSignal0 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        float TestSignal1 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        float TestSignal2 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        float TestSignal3 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
        float TestSignal4 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get; }
        float TestSignal5 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get; }
        float TestSignal6 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        float TestSignal7 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        /// <summary>
        /// The slot type switches from float to int here, so these two are read as whole words.
        /// </summary>
        int MergedPlcStates1 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get; }
        int MergedPlcStates2 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get; }
    }
}
