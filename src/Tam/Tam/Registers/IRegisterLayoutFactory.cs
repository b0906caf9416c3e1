/*
 * Builds the register tree for a device and looks up a RegisterResolver for a given rlid.
 */
namespace Melbenex.Tam.Registers {
    using Melbenex.Tam.Registers.Configuration.Resolving;


    public interface IRegisterLayoutFactory {
        RegisterComposite CreateRegisterLayout(ITamDevice device);

        RegisterResolver GetResolverToRlid(uint rlid);
    }
}
