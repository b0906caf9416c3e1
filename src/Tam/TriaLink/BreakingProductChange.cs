using System.Xml.Serialization;

namespace Melbenex.TriaLink {
    /// <summary>
    /// Describes that the combination of firmware and base firmware identified by the numbers
    /// are incompatible with the master controller.
    /// </summary>
    public struct BreakingProductChange {

        /// <summary>
        /// Gets the firmware identifier.
        /// </summary>
        [XmlAttribute(AttributeName = "fwid")]
        public uint FirmwareId { get; set; }

        /// <summary>
        /// Gets the base firmware identifier.
        /// </summary>
        [XmlAttribute(AttributeName = "fbid")]
        public uint BaseFirmwareId { get; set; }
    }
}
