using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Serialization;

namespace Melbenex.Tam.Configuration {

    using Melbenex.Configuration;

    /// <summary>
    /// The <see cref="TamSystem" /> and its configuration root objects for XML (de)serialization.
    /// </summary>
    [XmlType(TypeName = "TamSystem")]
    public class TamSystemConfiguration : TamNodeCompositeConfiguration<TamSystem, TamAdapterConfiguration> {
        Uri _address;

        /// <summary>
        /// Constructs the configuration of <paramref name="configuredSystem" /> including its configured adapters.
        /// </summary>
        /// <param name="configuredSystem">Source and target of this configuration.</param>
        /// <param name="parent">Same as <see cref="ITamConfigurationNode.Parent" />.
        /// Mutual reference is one way.</param>
        /// <param name="serializer">Queried about which adapters are configured.</param>
        internal TamSystemConfiguration(TamTopologyConfiguration parent, TamSystem configuredSystem, TamSerializer serializer)
            : base(parent, configuredSystem, serializer, true) {
            if (configuredSystem == null) {
                throw new ArgumentNullException(nameof(configuredSystem));
            }
            if (serializer == null) {
                throw new ArgumentNullException(nameof(serializer));
            }
            _address = configuredSystem.Address;
            // Only adapters the serializer reports as configured get a child configuration.
            foreach (TamAdapter configurationChild in configuredSystem.Adapters) {
                if (serializer.IsConfigured(configurationChild)) {
                    Add(new TamAdapterConfiguration(this, configurationChild, serializer));
                }
            }
        }

        /// <summary>
        /// Parameterless default constructor needed for deserialization. Inert.
        /// </summary>
        public TamSystemConfiguration() : base(true) { }

        /// <summary>
        /// Saved in XML to discriminate among TAM system topologies.
        /// </summary>
        /// <value>String representation of absolute URI</value>
        [XmlAttribute(AttributeName = "Address")]
        // do not add an XmlIgnore statement here
        public string PersistedAddress {
            get {
                // AbsoluteUri is written so the XML holds the normalized form that Check compares
                // against.
                return _address?.AbsoluteUri;
            }
            set {
                try {
                    // Relative strings are rejected here so AddressSegment is always absolute for
                    // the segment check and for Address.
                    _address =new Uri(value, UriKind.Absolute);
                } catch (UriFormatException ex) {
                    throw new UriFormatException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            "TAM system address {0} is not an absolute URI: {1}", value, ex.Message));
                }
                // Segments counts the root "/" too, so only an address whose path is just "/"
                // passes.
                if (AddressSegment.Segments.Length != 1) {
                    throw new UriFormatException($"TAM system address {value} does not have exactly one segment.");
                }
            }
        }

        IEnumerable<TamNodeComponentConfiguration<TamAdapter>> ChildIterator() {
            return Children;
        }

        internal override Uri AddressSegment => _address;

        /// <summary>
        /// Cannot move to parent class because this overrides the latter class's address logic.
        /// </summary>
        [XmlIgnore]
        public override Uri Address => AddressSegment;

        // nameMatching is ignored
        internal override int Check(TamSystem tamNode, bool nameMatching) {
            // The comparison is by string, so differences in normalization between ToString and
            // AbsoluteUri make the addresses unequal.
            return tamNode.Address.ToString() == PersistedAddress ? 1 : 0;
        }

        /// <summary>
        /// Matches this configuration and its adapter configurations to the given system, provided the addresses
        /// agree.
        /// </summary>
        /// <param name="tamNode">The actual system.</param>
        /// <param name="nameMatching">Indicates whether name equality is required for the children.</param>
        /// <param name="resultAccumulator">Collects match errors, warnings and information.</param>
        /// <returns>The mismatch if the addresses differ, else <c>null</c>.</returns>
        internal override MatchException Match(
            TamSystem tamNode, bool nameMatching, MatchResult resultAccumulator
        ) {
            MatchException result = null;
            if (Check(tamNode, nameMatching) > 0) {
                // Adapters are matched first and with mismatches as errors; the system's own match
                // and counting follow.
                TamNodeComponentConfiguration<TamAdapter>.Match(tamNode, ChildIterator(), tamNode.Adapters, nameMatching, false, resultAccumulator);
                base.Match(tamNode, nameMatching, resultAccumulator);
            } else {
                result = new TamConfigurationMatchException($"System configuration {Name} doesn't match the actual system {tamNode.ShortDescriptionOrName}.", MismatchCode.WrongAddress, this, tamNode);
            }

            return result;
        }

        /// <summary>
        /// Verifies that the address was deserialized.
        /// </summary>
        /// <param name="configurationFile">Path of the file this configuration was deserialized from.</param>
        /// <exception cref="ConfigurationException">
        /// Address attribute missing.
        /// </exception>
        public override void DoPostDeserialization(string configurationFile) {
            // address is XML attribute in contrast to name and version
            if (_address == null) {
                throw new ConfigurationException("The Address attribute of the TAM system configuration must be present and not empty.");
            }

            base.DoPostDeserialization(configurationFile);
        }

        /// <summary>
        /// Takes over the address of <paramref name="target" /> if there are no child configurations or the target
        /// has nodes.
        /// </summary>
        /// <seealso cref="Match" />
        protected override bool AdaptTo(ITamNode target) {
            bool result;
            // An address is not taken from a system without nodes while adapter configurations
            // exist, since those could no longer match.
            if (Children.Count == 0 || ((ITamNodeComposite)target).Nodes.Count > 0) {
                _address = target.Address;
                result = true;
            } else {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns the address of the system.
        /// </summary>
        public override string ToString() {
            // Throws if no address was set, as in a default-constructed instance before
            // deserialization.
            return _address.ToString();
        }
    }
}
