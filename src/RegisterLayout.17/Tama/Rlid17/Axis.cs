/*
 * Maps an axis register block to four composite sub-structures, each placed at the offset its
 * attribute gives.
 */
namespace Melbenex.Tama.Rlid17
{
    using Melbenex.Tama.Registers;

    public interface Axis
    {
        AxisParameters Parameters {
            // Only here does the shadow offset (0) differ from the offset (392).
            [TamaRegisterComposite(Offset = 392u, ShadowOffset = 0u)]
            get;
        }

        AxisCommands Commands {
            [TamaRegisterComposite(Offset = 784u, ShadowOffset = 784u)]
            get;
        }

        AxisSignals Signals {
            [TamaRegisterComposite(Offset = 944u, ShadowOffset = 944u)]
            get;
        }

        AxisCalibration Calibration {
            [TamaRegisterComposite(Offset = 1344u, ShadowOffset = 1344u)]
            get;
        }
    }
}
