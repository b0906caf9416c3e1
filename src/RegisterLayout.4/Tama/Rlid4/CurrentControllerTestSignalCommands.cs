/*
 * Maps the current controller's test-signal settings as eight writable 4-byte slots. These are a
 * command at 0, four floats for frequency, amplitude, offset and angle, two int sizes and a bool
 * at 28. The block is 32 bytes, so from its base of 4 inside CurrentControllerCommands its last
 * slot ends at absolute 36.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface CurrentControllerTestSignalCommands
    {
        Melbenex.TriaLink.CurrentControllerTestSignalCommand Command
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        float Frequency
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
        float Amplitude
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 8)] set;
        }
        float SignalOffset
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
        float Angle
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 16)] set;
        }
        /// <summary>
        /// FrameSize and WaitSize are stored as ints, and the shown code places no range on them,
        /// so zero or negative values are not rejected by this map.
        /// </summary>
        int FrameSize
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 20)] set;
        }
        int WaitSize
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 24)] set;
        }
        /// <summary>
        /// This is the last slot, at 28, and it ends the block at 32.
        /// </summary>
        bool AddTestSignalToInput
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 28)] set;
        }
    }
}
