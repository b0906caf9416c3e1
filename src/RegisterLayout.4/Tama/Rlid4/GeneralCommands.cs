/*
 * General command block laid out in 4-unit slots from 0 to 44, with a nested internal-commands
 * block at 48. The commit flag, both outputs, external error and the pulse-train value accept
 * stores. The power-switch, bridge-shutdown and LED flags expose only loads. General places this
 * block at 884 and Signals at 952, a gap of 68 units, so Internals has at most 20 units before the
 * signals begin.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface GeneralCommands
    {
        /// <summary>
        /// Same read-write commit flag at offset 0 as in the other command blocks.
        /// </summary>
        bool CommitParameter
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        /// <summary>
        /// No store attribute, so these flags can be read but not set through this interface.
        /// </summary>
        bool PowerSwitchDisable1 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        bool PowerSwitchDisable2 { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        bool PowerBridgeShutdown { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
        bool Output1
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 16)] set;
        }
        bool Output2
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 20)] set;
        }
        /// <summary>
        /// The four LED flags are load-only as well.
        /// </summary>
        bool LedPowerGreen { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        bool LedPowerRed { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        bool LedStatusGreen { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get; }
        bool LedStatusRed { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get; }
        bool ExternalError
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 40)] set;
        }
        float PulseTrainCyclicOutputValue1
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 44)] set;
        }
        GeneralInternalCommands Internals
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 48, ShadowOffset = 48)] get;
        }
    }
}
