/*
 * Describes the current controller's output block as a read-only register map, since every
 * property has only a TamaRegisterLoad attribute and nothing here can be stored. Its 18 fields
 * each take a 4-byte slot from 0 to 68, making a 72-byte block, which AxisSignals places at 180.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface CurrentControllerOutput
    {
        float ActualCurrentD { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        float CurrentErrorD { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        float ControlOutputVoltageD { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        /// <summary>
        /// The D group has three fields and the Q group has four, because only Q has
        /// ControllerOutputQ at 20. So the Q fields do not sit at a fixed distance from their D
        /// counterparts.
        /// </summary>
        float ActualCurrentQ { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
        float CurrentErrorQ { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get; }
        float ControllerOutputQ { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get; }
        float ControlOutputVoltageQ { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        /// <summary>
        /// This value combines the position controller's Q-current output with the added test
        /// signal.
        /// </summary>
        float PosControlOutputCurrentQAndTestSignal { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        float ActualCurrentIsSquare { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get; }
        float ActualCurrentIsSquareI2t { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get; }
        float TestSignal { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get; }
        /// <summary>
        /// This counter and its sampled copy at 48 are ints. FrameSize and WaitSize are likewise
        /// counts and not times.
        /// </summary>
        int TestSignalFrameCount { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get; }
        int TestSignalFrameCountSampled { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 48)] get; }
        float CommutationAngle { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 52)] get; }
        float CosinePhi { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 56)] get; }
        float SinePhi { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 60)] get; }
        /// <summary>
        /// The two bools take full 4-byte slots like the floats. Error at 68 is the last slot and
        /// ends the block at 72.
        /// </summary>
        bool Enabled { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 64)] get; }
        bool Error { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 68)] get; }
    }
}
