/*
 * Exposes the station's periphery layout, looked up from the link by this station's link address
 * on every read, and a display serial number built from the firmware ID and the identity and batch
 * numbers of the station's unique device ID.
 */
namespace Melbenex.Tam
{
    using Melbenex.Configuration;
    using Melbenex.Tam.Periphery;
    using Melbenex.TriaLink;
    using System.ComponentModel;

    public sealed partial class TamStation
    {
        /// <summary>
        /// Gets the periphery layout of this station.
        /// </summary>
        [Description("Information about parts of the station which are peripheral to the main controllers. The periphery layout ID distinguishes different sets of available functionality within one product revision.")]
        [Category("Behavior")]
        public PeripheryLayout Periphery => Link.GetPeripheryLayout(LinkAddress);

        /// <summary>
        /// Each number is printed as eight lowercase hex digits with leading zeros, so a firmware
        /// ID of 0x1A2B appears as "ID 00001a2b".
        /// </summary>
        [Category("Identification")]
        [Description("The serial number is used to number each produced device of a hardware device type. The combination of hardware ID and hardware serial number is unique.")]
        [DisplayName("Device serial number")]
        [NonAdvanced]
        public string SerialNumber =>
            string.Format("ID {0:x8}, device number {1:x8}-{2:x8}",
                FirmwareId,
                station!.UniqueDeviceId.IdentityNumber,
                station.UniqueDeviceId.BatchNumber
            );
    }
}
