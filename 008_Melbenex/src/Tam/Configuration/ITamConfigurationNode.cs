using System;
using System.ComponentModel;
using Melbenex.Configuration;

namespace Melbenex.Tam.Configuration {
    /// <summary>
    /// Gives configuration files the TAMcfg and xml extensions and a human-readable description.
    /// </summary>
    [SerializedFileExtension("TAMcfg", "xml"), Description("TAM configuration")]
    public interface ITamConfigurationNode {
        /// <summary>
        /// Gets the parent node if the node is a member of a composition of configurations.
        /// </summary>
        ITamConfigurationComposite Parent { get; }

        /// <summary>
        /// Gets the address of this configured (within the composition) object.
        /// </summary>
        Uri Address { get; }

        /// <summary>
        /// Sets the parent of this definition.
        /// </summary>
        /// <param name="parent">The composition object defining the composite.</param>
        void EstablishParentNavigation(ITamConfigurationComposite parent);

        /// <summary>
        /// Checks whether this configuration definition describes
        /// a configuration that is integratable into the 
        /// instance of the target.
        /// </summary>
        /// <param name="target">The instance to examine for compliance.</param>
        /// <returns>Whether the definition can be integrated.</returns>
        Boolean IsCompliant(ITamNode target);

        /// <summary>
        /// Adapts the target to the configuration.
        /// </summary>
        /// <param name="target">The instance to be ajusted.</param>
        /// <returns>Whether the configuration has been adapted</returns>
        Boolean Adapt(ITamNode target);
    }
}
