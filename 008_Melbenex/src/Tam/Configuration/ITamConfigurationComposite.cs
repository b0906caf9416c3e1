using System;

namespace Melbenex.Tam.Configuration {
    /// <summary>
    /// Defines the common obligations for a TAM configuration of a 
    /// compound object here tested for about the integratablity of the configuration 
    /// in structure of the target and provides methods to integrate this configuration 
    /// into the target structure, too.
    /// </summary>
    public interface ITamConfigurationComposite : ITamConfigurationNode {
        /// <summary>
        /// Adds a child configuration to this composite.
        /// </summary>
        void Add(ITamConfigurationNode child);
        /// <summary>
        /// Returns whether the given descendant was found and removed.
        /// </summary>
        Boolean Remove(ITamConfigurationNode descendant);
    }
}
