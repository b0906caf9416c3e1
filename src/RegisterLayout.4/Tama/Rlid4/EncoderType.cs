/*
 * Int-backed encoder kind; its single value, NoEncoder, is also the default zero.
 */
namespace Melbenex.Tama.Rlid4 {

    public enum EncoderType : int
    {
        NoEncoder = 0,
    }
}
