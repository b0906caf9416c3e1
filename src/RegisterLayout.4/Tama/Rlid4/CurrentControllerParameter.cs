/*
 * Lays out the current controller's tuning values as ten writable floats, each with matching load
 * and store offsets, so a value stored through a property is read back from the same slot. The
 * block spans 40 bytes, and AxisParameters places it at 260. It therefore ends at 300, exactly the
 * limit noted there, and adding a field here would push past it.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface CurrentControllerParameter
    {
        /// <summary>
        /// The D and Q axes each have five floats in the same order: Kr, Tn, error limit,
        /// integrator limit and output limit. Q starts at 20, which is 5 × 4 bytes after D.
        /// </summary>
        float KrD
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        float TnD
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
        float CurrentErrorLimitD
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 8)] set;
        }
        /// <summary>
        /// The integrator limit sits between the error limit and the output limit. The Q group
        /// keeps that order, so IntegratorOutputLimitQ lands at 12 + 20 = 32.
        /// </summary>
        float IntegratorOutputLimitD
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
        float OutputLimitD
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 16)] set;
        }
        float KrQ
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 20)] set;
        }
        float TnQ
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 24)] set;
        }
        float CurrentErrorLimitQ
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 28)] set;
        }
        float IntegratorOutputLimitQ
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 32)] set;
        }
        /// <summary>
        /// At 36 this is the last slot, and 36 + 4 = 40 is the size of the block.
        /// </summary>
        float OutputLimitQ
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 36)] set;
        }
    }
}
