/*
 * Describes a signed firmware package as XML with the root element TamFirmware, and loads it only
 * through the signature verifier. The loaders pass the signature element name and an RSA public
 * key to SignedXmlVerifier, then deserialize the reader it returns with one shared XmlSerializer.
 * Deserialization failures are rethrown as TamException. Firmware and bootloader images are stored
 * as base64 text and exposed as byte arrays through properties that the serializer ignores.
 * CreateDefaultInstance fills in starting values for authoring a new file.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Serialization;
using Melbenex.Properties;
using Melbenex.Xml;

namespace Melbenex.Tam.Firmware
{
    [XmlRoot(ElementName = "TamFirmware")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class FirmwareFile
    {
        public FirmwareFile()
        {
        }

        public const string FIRMWARE_TAG_NAME = "TamFirmware";
        public const string IMAGE_TAG_NAME = "Image";
        public const string SIGNATURE_TAG_NAME = "Signature";

        /// <summary>
        /// Created once and reused by both loaders, since building an XmlSerializer for a type is
        /// costly.
        /// </summary>
        private static readonly XmlSerializer Deserializer = new XmlSerializer(typeof(FirmwareFile));

        public static FirmwareFile CreateDefaultInstance()
        {
            var value = new FirmwareFile
            {
                Title = "TAM firmware",
                Description = "Firmware file for TAM device []",
                Company = "Melbenex Motion AG",
                Product = "TAM",
                Date = DateTime.Now,
                Guid = Guid.NewGuid(),
                IsochronousPeriod = 100,
                FirmwareDownloaderId = 5,
            };
            // The year comes from Date so the two stay consistent, and the invariant culture keeps
            // the year's digits independent of the user's locale.
            value.Copyright = string.Format(CultureInfo.InvariantCulture, "Copyright © {0} Melbenex Motion AG", value.Date.Year);
            return value;
        }

        /// <summary>
        /// Verifies the integrity of a firmware file.
        /// </summary>
        public static FirmwareFile VerifyAndLoad(string path)
        {
            // The using block disposes the verifier's reader once deserialization has finished or
            // thrown.
            using (var reader = SignedXmlVerifier.VerifyAndLoad(path, SIGNATURE_TAG_NAME, PublicKey))
                return Deserialize(reader);
        }

        public static FirmwareFile VerifyAndLoad(Stream stream)
        {
            using (var reader = SignedXmlVerifier.VerifyAndLoad(stream, SIGNATURE_TAG_NAME, PublicKey))
                return Deserialize(reader);
        }

        private static FirmwareFile Deserialize(XmlReader reader)
        {
            try
            {
                // XmlSerializer reports malformed or mismatched XML as InvalidOperationException,
                // which is wrapped here with the original kept as the inner exception.
                return (FirmwareFile)Deserializer.Deserialize(reader);
            }
            catch (InvalidOperationException ioex)
            {
                throw new TamException("Failed to deserialize the firmware file content.", ioex);
            }
        }

        public static void Verify(string path)
        {
             // Only checks the signature; no content is deserialized.
             SignedXmlVerifier.Verify(path, SIGNATURE_TAG_NAME, PublicKey);
        }

        private static AsymmetricAlgorithm PublicKey
        {
            get
            {
                // A new provider is built on each access from the public-key XML in the resources,
                // so each verification gets its own key object.
                var key = new RSACryptoServiceProvider();
                key.FromXmlString(Resources.TamPublicKey);
                return key;
            }
        }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Company { get; set; }

        public string Product { get; set; }

        public string Copyright { get; set; }

        /// <summary>
        /// DataType "date" writes only the calendar date, so the time part of DateTime.Now is not
        /// kept in the file.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime Date { get; set; }

        public Guid Guid { get; set; }

        public uint FirmwareDownloaderId { get; set; }

        public uint DspFirmwareId { get; set; }

        public uint RegisterLayoutId { get; set; }

        public uint TamaVirtualMachineId { get; set; }

        public uint FpgaFirmwareId { get; set; }

        public uint PeripheryLayoutId { get; set; }

        public uint IsochronousPeriod { get; set; }

        [XmlArray(ElementName = "TargetHardwareType")]
        [XmlArrayItem(ElementName = "HardwareType")]
        public string[] TargetProductTypes { get; set; }

        [XmlArray(ElementName = "TargetHardwareRevision")]
        public byte[] TargetHardwareRevisions { get; set; }

        [XmlArray(ElementName = "Peripherals")]
        public PeripheralFirmware[] PeripheralFirmwares { get; set; }

        /// <summary>
        /// Base64 text of the firmware image, written as the Image element; Image is the decoded
        /// view of it.
        /// </summary>
        [XmlElement(IMAGE_TAG_NAME)]
        public string ImageData { get; set; }

        /// <summary>
        /// Gets or sets the memory buffer for the firmware.
        /// </summary>
        [XmlIgnore]
        public byte[] Image
        {
            // Decodes again on every get and returns a new array; unlike BootloaderImage, a null
            // ImageData is not mapped to null, and Convert throws.
            get { return Convert.FromBase64String(ImageData); }
            // InsertLineBreaks wraps the base64 text every 76 characters to keep the XML readable.
            set { ImageData = Convert.ToBase64String(value, Base64FormattingOptions.InsertLineBreaks); }
        }

        public string BootloaderImageData { get; set; }

        /// <summary>
        /// Gets or sets the memory buffer for the bootloader (loader) firmware.
        /// </summary>
        [XmlIgnore]
        public byte[] BootloaderImage
        {
            get
            {
                // Null means the file carries no bootloader image.
                return BootloaderImageData == null ? null : Convert.FromBase64String(BootloaderImageData);
            }
            set
            {
                // This setter has no null path, because Convert.ToBase64String rejects a null
                // array.
                BootloaderImageData = Convert.ToBase64String(value, Base64FormattingOptions.InsertLineBreaks);
            }
        }
    }
}
