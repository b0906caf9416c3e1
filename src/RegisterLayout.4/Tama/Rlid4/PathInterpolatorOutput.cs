/*
 * Read-only interpolator output: an eight-unit position at 0, then velocity at 8 and acceleration
 * at 12, sixteen units in all.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface PathInterpolatorOutput
    {
        ReadonlyFloat40 Position
        {
            [Melbenex.Tama.Registers.TamaRegisterComposite(Offset = 0, ShadowOffset = 0)] get;
        }
        float Velocity { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 8)] get; }
        float Acceleration { [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 12)] get; }
    }
}
