using System;
using System.ComponentModel;
using System.Globalization;

namespace Melbenex.Firmware {
    /// <summary>The meta data of a firmware.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class FirmwareInfo {
        /// <summary>Gets an entity which describes an <see cref="IncoherentFirmwareRelease"/> build.</summary>
        public static readonly FirmwareInfo Empty = new FirmwareInfo();

        /// <summary>Gets an unique binary of an executable of live code.</summary>
        /// <remarks>For mission-critical software it must be immutable, not even changeable by debugger machinery.</remarks>
        [Description("Unique name of the running firmware used to discriminate applicable firmwares from others.")]
        [DisplayName("Firmware")]
        public string Name { get; }

        /// <summary>
        /// Zero means that no hardware prefix appears in ToString.
        /// </summary>
        [Description("Index of the running firmware related to the support of different product revisions.")]
        [DisplayName("Hardware compatibility number")]
        public byte HardwareCompatibility { get; }

        /// <summary>
        /// Release may be null, as for Empty; ToString then leaves the version out.
        /// </summary>
        [Description("Version of the running firmware which distinguishes it from other releases of the same development.")]
        [DisplayName("Release version")]
        public IFirmwareRelease Release { get; }

        /// <summary>
        /// A zero HardwareCompatibility leaves out the "HW" prefix, giving for example "FW1_1.2.3"
        /// instead of "HW3_FW1_1.2.3".
        /// </summary>
        public override string ToString() => (HardwareCompatibility != 0 ? "HW" + HardwareCompatibility + '_' : string.Empty) + Name + '_' + Release?.ToString(null, CultureInfo.CurrentCulture);
    }
}
