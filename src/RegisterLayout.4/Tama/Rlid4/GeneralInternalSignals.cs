/*
 * Internal signal block in which every member is load-only or a read-only array. Arrays take one
 * 4-unit slot per element, so their Length fixes where the next field starts.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface GeneralInternalSignals
    {
        int MergedStates { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        int MergedErrors { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        int TamRequest { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        /// <summary>
        /// A length-3 array starting at 12 occupies 12, 16 and 20, so the next field begins at 24.
        /// </summary>
        Melbenex.Tama.Registers.ITamaReadOnlyArray<int> OutputPhases
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 12, ShadowOffset = 12, Length = 3)] get;
        }
        int SupervisionLogicMonitor { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        int SupervisionBridgeMonitor { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        /// <summary>
        /// Two elements at 32 and 36; the timing floats resume at 40.
        /// </summary>
        Melbenex.Tama.Registers.ITamaReadOnlyArray<int> SwitchStatesAndTimes
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 32, ShadowOffset = 32, Length = 2)] get;
        }
        float TimingLowPriorityTask { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get; }
        float TimingHighPriorityTask { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get; }
        /// <summary>
        /// Nested general-purpose block starts at 48, right after the two timing floats.
        /// </summary>
        GeneralPurposeSignals GeneralSignals
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 48, ShadowOffset = 48)] get;
        }
    }
}
