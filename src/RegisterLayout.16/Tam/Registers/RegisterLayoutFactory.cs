using Melbenex.Tam.Registers.Configuration.Resolving;
using System;

[assembly: Melbenex.Tam.Registers.RegisterLayoutFactory(typeof(Melbenex.Tam.Registers.RegisterLayoutFactory))]

namespace Melbenex.Tam.Registers
{
    /// <summary>
    /// Provides instances of a specific register layout.
    /// </summary>
    class RegisterLayoutFactory : IRegisterLayoutFactory
    {
        /// <summary>
        /// Creates the register layout instance for the given device.
        /// </summary>
        /// <param name="device">The device on which to base the layout on.</param>
        /// <returns>An instance of the device's register layout.</returns>
        public RegisterComposite CreateRegisterLayout(Tam.ITamDevice device) {
            // Rejects a missing device before any register tree is built.
            if (device == null)
                throw new ArgumentNullException("device");
            // Builds a new layout tree on every call; nothing is cached per device, so each caller
            // gets its own register objects.
            return new Rlid16.Register(device);
        }
                /// <summary>
        /// Gets the resolver for the specific rlid or null if the rlid is unknown or references a static layout.
        /// </summary>
        /// <param name="rlid">The resolver for this rlid.</param>
        /// <returns>The resolver for the given rlid.</returns>
        public RegisterResolver GetResolverToRlid(uint rlid) {
            // Always null here, which callers must treat as an unknown rlid or static layout.
            RegisterResolver result = null;
            return result;
        } 
    }
}
