/*
 * Describes a command block of five read-write registers, one 4-byte slot each at offsets 0, 4, 8,
 * 12 and 16, so the block spans 20 bytes. Each getter and setter pair names the same offset, so a
 * stored value can be read back from the same slot.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface GeneralInternalCommands
    {
        int TamRequest
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        /// <summary>
        /// Event and the two timing selectors are enum-typed, yet the spacing gives each the same
        /// 4-byte slot as the ints.
        /// </summary>
        Melbenex.TriaLink.DeviceEvent Event
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
        int EventParameter
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 8)] set;
        }
        Melbenex.Tam.Registers.TimingAnalysisLowPriorityTaskCommand TimingSelectorLowPriorityTask
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
        Melbenex.Tam.Registers.TimingAnalysisHighPriorityTaskCommand TimingSelectorHighPriorityTask
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 16)] set;
        }
    }
}
