namespace Melbenex.Tam.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Melbenex.Configuration;
    using System.Xml.Serialization;

    /// <summary>
    /// Configuration of a tamLink.
    /// </summary>
    [XmlType(TypeName = "TamLink")]
    public class TamLinkConfiguration:TamNodeCompositeConfiguration<TamLink, TamStationConfiguration>
    {
        /// <summary>
        /// Returns a configuration for the given tam bus.
        /// </summary>
        /// <param name="parent">
        /// The parent configuration.
        /// </param>
        /// <param name="configuredLink">
        /// The tamLink to capture.
        /// </param>
        /// <param name="serializer">
        /// The serializer to use for subconfiguration serialization.
        /// </param>
        internal TamLinkConfiguration(TamAdapterConfiguration parent, TamLink configuredLink, TamSerializer serializer)
            : base(parent, configuredLink, serializer, false)
        {
            // The base constructor runs before these checks, so it receives configuredLink and
            // serializer before they are checked for null.
            if (configuredLink == null)
            {
                throw new ArgumentNullException("configuredLink");
            }

            if (serializer == null)
            {
                throw new ArgumentNullException("serializer");
            }            

            // Add stations
            foreach (var configuredStation in from s in configuredLink.Stations
                                              orderby s.Name
                                              select s)
            {
                // Only add stations that can contribute to the configuration.
                if (serializer.IsConfigured(configuredStation))
                {
                    // Stations are visited in name order, so children are added sorted by name
                    // whatever the order of configuredLink.Stations.
                    this.Add(new TamStationConfiguration(this, configuredStation, serializer));
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TamLinkConfiguration"/> class.
        /// </summary>
        public TamLinkConfiguration()
            : base(false)
        {
            // xml deserialization
        }

        internal override MatchException Match(TamLink tamNode, bool nameMatching, MatchResult resultAccumulator)
        {
            // Stations are matched against the live link first, then base matching runs. The
            // result of the station match is not returned; only what the base returns is.
            TamNodeComponentConfiguration<TamStation>.Match(tamNode, this.ChildIterator(), tamNode.Stations, nameMatching, false, resultAccumulator);
            
            return base.Match(tamNode, nameMatching, resultAccumulator);
        }

        /// <summary>
        /// Exposes Children as the component-configuration sequence that the static Match expects.
        /// </summary>
        private IEnumerable<TamNodeComponentConfiguration<TamStation>> ChildIterator()
        {
            return this.Children;
        }
    }
}
