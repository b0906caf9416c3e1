using System;
using Melbenex.Collections;

namespace Melbenex.Configuration {
    /// <summary>
    /// Provides an object configuration and a matching procedure
    /// to be applied as infrastructure.
    /// </summary>
    public interface IApplicableConfiguration {
        /// <summary>
        /// Gets the object the configuration is applied to.
        /// </summary>
        Object Target { get; }

        /// <summary>
        /// Provides the serialized version either
        /// to check whether it is current, match it or deserialize it.
        /// </summary>
        String ExpectedVersion { get; }

        /// <summary>
        /// Hook to apply fix-ups after deserialization.
        /// </summary>
        /// <param name="configurationFile">The path the configuration was deserialized from if any.</param>
        void DoPostDeserialization(string configurationFile);

        /// <summary>
        /// Provides a match of a configured ok deserialized configuration
        /// with the target type configured.
        /// </summary>
        /// <param name="configuredInstance">The instance being configured.</param>
        /// <returns>A composite that contains the match that can be revised
        /// and applied.</returns>
        MatchResult Match(Object configuredInstance);

        /// <summary>
        /// Re-applies the configuration to the instance.
        /// </summary>
        /// <param name="matchResult">The result of a preceding match.</param>
        void Apply(MatchResult matchResult);
    }
}
