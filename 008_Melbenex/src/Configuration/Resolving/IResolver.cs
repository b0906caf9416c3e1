using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Melbenex.Tam.Configuration;

namespace Melbenex.Configuration.Resolving {
    /// <summary>
    /// Defines a resolver of configuration mismatches 
    /// applying XPath fix-ups to serialized data object structures
    /// after they were loaded, but before they are mapped to common language run-time object.
    /// </summary>
    public interface IResolver {
        /// <summary>
        /// Gets the supported codes of <see cref="Fault"/> to be resolved.
        /// </summary>
        IEnumerable SupportedCodes { get; }

        /// <summary>
        /// Gets executed when the deserializer detects a mismatch; tries to resolve the mismatch.
        /// </summary>
        /// <param name="mismatch">The mismatch object with data about the casuse of the failed match.</param>
        /// <returns><see langword="true"/> if the instance of the mismatch was handled and applied; otherwise <see langword="false"/>.</returns>
        bool Resolve(MatchException mismatch);
    }

    /// <summary>
    /// Defines the shape of the version resolver that patches
    /// old configurations so they can be loaded anyway.
    /// </summary>
    /// <param name="oldVersionReader">An reader for the XML origin.</param>
    /// <returns>An XML reader for the fixed-up XML origin.</returns>
    public delegate XmlReader VersionResolver(XmlReader oldVersionReader);
}
