/*
 * Int-backed firmware feature kind; its single value, Standard, is also the default zero.
 */
namespace Melbenex.Tama.Rlid4 {

    public enum FirmwareFeatureType : int
    {
        Standard = 0,
    }
}
