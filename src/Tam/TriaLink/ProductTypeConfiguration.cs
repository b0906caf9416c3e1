using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

namespace Melbenex.TriaLink {
    /// <summary>
    /// Represents the configuration of a <see cref="Melbenex.TriaLink.ProductType"/>.
    /// </summary>
    [DefaultProperty(nameof(Name))]
    [XmlType(TypeName = "ProductType")]
    public sealed class ProductTypeConfiguration {

        /// <summary>
        /// Gets the product types that the configured product type depends upon.
        /// </summary>
        [XmlArray(ElementName = "DependentUpon")]
        [XmlArrayItem(ElementName = "ProductType")]
        public string[] DependentUponProductTypes { get; set; }

        /// <summary>
        /// Gets a Boolean flag indicating whether the configured product type depends on enabled safety.
        /// </summary>
        [XmlAttribute("dependsOnSto")]
        public bool DependsOnSto { get; set; }

        /// <summary>
        /// Gets a Boolean flag indicating whether the product type allows uploads, even if the controller is operational.
        /// </summary>
        [XmlAttribute("allowUpdateWhenOperational")]
        public bool AllowUpdateWhenOperational { get; set; }

        /// <summary>
        /// Gets the name of the product whose firmware is to be deployed to the station.
        /// </summary>
        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets the value (as hexadecimal string) of the product whose firmware is to be deployed to the station.
        /// </summary>
        [XmlAttribute(AttributeName = "value")]
        public string HexValue { get; set; }

        /// <summary>
        /// Gets the type of the product whose firmware is to be deployed to the station.
        /// </summary>
        [XmlAttribute(AttributeName = "type")]
        public StationType StationType { get; set; }

        /// <summary>
        /// Gets a human-readable description of the product.
        /// </summary>
        [XmlAttribute(AttributeName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets the name of the manufacturer of the product.
        /// </summary>
        [XmlAttribute(AttributeName = "manufacturer")]
        public string Manufacturer { get; set; }

        /// <summary>
        /// Gets the supported motor-base configurations of the product.
        /// </summary>
        [XmlArray(ElementName = "MBCs")]
        [XmlArrayItem(ElementName = "MBC")]
        public MotorBaseConfiguration[] SupportedMotorBaseConfigurations { get; set; }

        /// <summary>
        /// Gets the virtual product types to which the product is equivalent.
        /// </summary>
        [XmlArray(ElementName = "CompliantTypes")]
        [XmlArrayItem(ElementName = "ProductType")]
        public string[] CompliantProductTypes { get; set; }

        /// <summary>
        /// Gets a collection of firmware identifiers and base firmware identifiers which upon firmware update
        /// have changes that the master controller does not support dynamic reconfiguration for.
        /// </summary>
        [XmlArray]
        [XmlArrayItem(ElementName = "BreakingChange")]
        public BreakingProductChange[] BreakingChanges { get; set; }

        /// <summary>
        /// HexValue must start with a two-character prefix that is dropped before parsing, e.g.
        /// "0x1A" becomes "1A", which parses to 26. A null or shorter value throws, and so do
        /// non-hex digits or a value above uint.MaxValue. Parsing uses the invariant culture so the
        /// result does not depend on the machine's locale. Arrays missing from the XML are passed
        /// to ProductType as null.
        /// </summary>
        internal ProductType AsReadonly()
            => new ProductType(
                this.Name,
                uint.Parse(
                    this.HexValue.Substring(2, this.HexValue.Length - 2),
                    NumberStyles.HexNumber,
                    CultureInfo.InvariantCulture),
                this.StationType,
                this.Description,
                this.Manufacturer,
                this.SupportedMotorBaseConfigurations,
                this.CompliantProductTypes,
                this.DependsOnSto,
                this.DependentUponProductTypes,
                this.AllowUpdateWhenOperational,
                this.BreakingChanges);

        // Used for serialization
        public ProductTypeConfiguration() { }
    }
}
