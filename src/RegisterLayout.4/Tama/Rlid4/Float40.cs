/*
 * Pairs a float at offset 0 with an int extension at offset 4, so it spans eight offset units;
 * both members are read-write.
 */
namespace Melbenex.Tama.Rlid4 {

    public interface Float40
    {
        float Float32
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 0)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 0)] set;
        }
        int Extension
        {
            [Melbenex.Tama.Registers.TamaRegisterLoad(Offset = 4)] get;
            [Melbenex.Tama.Registers.TamaRegisterStore(Offset = 4)] set;
        }
    }
}
