/*
 * Per-axis general status block of sixteen 32-bit fields at offsets 0 through 60, so it spans 64
 * units, which is where AxisSignals places its PathPlanner block. Axis state and error use
 * TriaLink types, while the remaining fields are plain ints, floats and bools. Every field is
 * load-only except the commutation offset angle at the end.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface GeneralAxisOutput
    {
        Melbenex.TriaLink.AxisState AxisState { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get; }
        Melbenex.TriaLink.AxisErrorIdentification AxisError { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get; }
        int TamRequest { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        uint CommandTimestamp { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
        bool EncoderIndex { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get; }
        bool EncoderIndexLatch { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get; }
        float AnalogEncoderSine { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get; }
        float AnalogEncoderCosine { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get; }
        /// <summary>
        /// Count and High words sit in adjacent slots, 32/36 here and 44/48 for the actual position
        /// below.
        /// </summary>
        int LatchedPositionCount { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get; }
        int LatchedPositionCountHigh { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get; }
        int CommutationAngleCount { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get; }
        int ActualPositionCount { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get; }
        int ActualPositionCountHigh { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 48)] get; }
        float ActualCurrentA { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 52)] get; }
        float ActualCurrentC { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 56)] get; }
        /// <summary>
        /// The only writable member of this block; load and store share offset 60.
        /// </summary>
        float OffsetCommutationAngleEncoderAngle
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 60)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 60)] set;
        }
    }
}
