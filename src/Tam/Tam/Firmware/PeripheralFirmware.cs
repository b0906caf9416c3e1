/*
 * Describes a peripheral firmware image for XML serialization and property-grid editing. Setting
 * FirmwarePath reads the entire file as text into ImageData. The path itself is not serialized, so
 * only the URL, the image text and the hardware and firmware attributes are written.
 */
using System.ComponentModel;
using System.Drawing.Design;
using String = System.String;
using System.IO;
using System.Xml.Serialization;
using CLSCompliantAttribute = System.CLSCompliantAttribute;

namespace Melbenex.Tam.Firmware {
    [EditorBrowsable(EditorBrowsableState.Never), XmlType(TypeName = "Firmware")]
    [DefaultProperty("FirmwarePath")]
    public class PeripheralFirmware {
        /// <summary>
        /// Gets or sets the name of the updatable child within the principal updatable node.
        /// </summary>
        [Category("TAM Node"), Description("The name of the updatable child within the principal updatable node.")]
        public string Url { get; set; }
        /// <summary>
        /// Gets or sets the firmware file path.
        /// </summary>
        [Editor("Melbenex.Tam.UI.Design.PeripheralFirmwareFileNameEditor, Tam.UI", typeof(UITypeEditor))]
        [Category("Firmware"), Description("The firmware path."), DisplayName("Firmware path")]
        [XmlIgnore]
        public string FirmwarePath {
            get { return _firmwarePath; }
            // The file is read before the path is stored, so a failed read keeps the previous path
            // and image; a null value makes File.ReadAllText throw.
            set {
                // Read the file
                ImageData = File.ReadAllText(value);
                _firmwarePath = value;
            }
        }
        private string _firmwarePath;
        [XmlElement("Image"), Browsable(false)]
        public string ImageData { get; set; }
        [XmlAttribute(AttributeName = "HardwareType")]
        [Category("Firmware"), Description("The supported target hardware type."), DisplayName("Product type")]
        public string FirmwareName { get; set; }
        [XmlAttribute]
        [Category("Firmware"), Description("The supported target hardware revision."), DisplayName("Hardware revision")]
        [DefaultValue((byte)0)]
        public byte TargetHardwareRevision { get; set; }
        [XmlAttribute(AttributeName = "FirmareId")]
        [Category("Firmware"), Description("The firmware identifier of the image."), DisplayName("Firmware ID")]
        public uint FirmwareId { get; set; }
        /// <summary>
        /// Shows the file name without extension once a path is set, and otherwise the default type
        /// name; after deserialization the path is always unset.
        /// </summary>
        public override string ToString() => FirmwarePath == null ? base.ToString() : Path.GetFileNameWithoutExtension(FirmwarePath);
    }
}
