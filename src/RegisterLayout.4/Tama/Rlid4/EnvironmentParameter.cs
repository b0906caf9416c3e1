/*
 * Maps the axis environment settings for the motor, the encoder and homing as fourteen writable
 * 4-byte slots from 0 to 52. Each property has a load and a store attribute at the same offset, so
 * a stored value reads back from where it was written. The enum-typed settings occupy the same
 * 4-byte slots as the numbers and bools.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface EnvironmentParameter
    {
        Melbenex.Tam.Registers.CommutationPhasingMethod CommutationPhasingMethod
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        Melbenex.Tam.Registers.EnablingMethod EnablingMethod
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
        Melbenex.Tam.Registers.MotorBrakeReleaseAction MotorBrakeReleaseAction
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 8)] set;
        }
        /// <summary>
        /// Stored as an int. The shown code places no range on it.
        /// </summary>
        int MotorNumberOfPolePairs
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 12)] set;
        }
        bool MotorInvertDirection
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 16)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 16)] set;
        }
        /// <summary>
        /// EncoderType uses the enum from this namespace, which names only NoEncoder at 0. Nothing
        /// in this map ties the encoder settings at 24 to 32 to the type chosen here.
        /// </summary>
        EncoderType EncoderType
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 20)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 20)] set;
        }
        float EncoderPitch
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 24)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 24)] set;
        }
        /// <summary>
        /// EncoderCountsPerRevolution is an int while EncoderPitch beside it is a float. Their
        /// slots cannot be swapped without the stored bits being read as the wrong type.
        /// </summary>
        int EncoderCountsPerRevolution
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 28)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 28)] set;
        }
        bool EncoderInvertDirection
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 32)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 32)] set;
        }
        float MotorPeakCurrent
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 36)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 36)] set;
        }
        float MotorNominalCurrent
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 40)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 40)] set;
        }
        float MotorI2tTimeConstant
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 44)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 44)] set;
        }
        float ReferencePosition
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 48)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 48)] set;
        }
        /// <summary>
        /// At 52 this is the last slot, and it ends the block at 56, where AxisParameters starts
        /// PathPlanner. A new field here would overlap that block unless its offset moved as well.
        /// </summary>
        bool DoIndexLatchHoming
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 52)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 52)] set;
        }
    }
}
