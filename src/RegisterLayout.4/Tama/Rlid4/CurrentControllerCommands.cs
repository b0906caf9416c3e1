/*
 * Register layout for current controller commands: a read-write commit flag at offset 0, followed
 * by a nested test-signal block that starts at offset 4.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface CurrentControllerCommands
    {
        bool CommitParameter
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        CurrentControllerTestSignalCommands TestSignal
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 4, ShadowOffset = 4)] get;
        }
    }
}
