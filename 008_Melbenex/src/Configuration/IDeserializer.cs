using System;

namespace Melbenex.Configuration {
    /// <summary>
    /// Internal counterpart of the match step in IApplicableConfiguration.
    /// </summary>
    interface IDeserializer {
        /// <summary>
        /// Matches the configuration with the instance being configured.
        /// </summary>
        /// <param name="configuredInstance">The instance being configured.</param>
        /// <returns>The result of the match.</returns>
        MatchResult Match(Object configuredInstance);
    }
}
