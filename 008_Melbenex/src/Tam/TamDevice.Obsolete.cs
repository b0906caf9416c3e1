namespace Melbenex.Tam
{
    using System;
    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink;

    public partial class TamDevice
    {
        /// <summary>
        /// Version value of the hardware, stored in ESI NV-RAM.
        /// </summary>
        HardwareIdentification ITamDevice.HardwareIdDetails => Station.HardwareIdDetails;

        /// <summary>
        /// Hardware ID stored in ESI NV-RAM.
        /// </summary>
        uint ITamDevice.FirmwareId => FirmwareInfo.ComponentId;
    }
}
