/*
 * Maps the axis calibration block as two four-byte registers at offsets 0 and 4.
 */
namespace Melbenex.Tama.Rlid17
{
    using System.ComponentModel;
    using Melbenex.Tama.Registers;

    public interface AxisCalibration
    {
        float OffsetCommutationAngleEncoderAngle {
            [TamaRegisterLoad(Offset = 0u)]
            get;
            [TamaRegisterStore(Offset = 0u)]
            set;
        }

        /// <summary>
        /// Hidden from editor browsing and getter-only, so offset 4 is only loaded.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Pad {
            [TamaRegisterLoad(Offset = 4u)]
            get;
        }
    }
}
