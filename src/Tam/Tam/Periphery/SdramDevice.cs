using System;
using System.Globalization;
using System.Linq;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery {
    /// <summary>
    /// Represents the SDRAM device.
    /// </summary>
    public sealed class SdramDevice : PeripheryDevice {

        /// <summary>
        /// The device identification.
        /// </summary>
        public const PeripheryDeviceIdentification IDENTIFICATION = TriaLink.PeripheryDeviceIdentification.Sdram;

        /// <summary>
        /// The device description.
        /// </summary>
        public const string DESCRIPTION = "Periphery device for read and write access to the SDRAM";

        /// <summary>
        /// The device is always created at index 0, so a layout holds at most one SDRAM device
        /// instance.
        /// </summary>
        internal SdramDevice(PeripheryLayout layout)
            : base(layout, TriaLink.PeripheryDeviceIdentification.Sdram, 0, null, "Periphery device for read and write access to the SDRAM") {
            // The capacity is eight words per packet feeder unit; a layout reporting 1024 gives
            // 8192 addressable words, valid addresses 0 to 8191.
            WordCapacity = layout.GetPacketFeederCapacity() * 8;
        }

        /// <summary>
        /// Gets the word capacity of the SDRAM.
        /// </summary>
        public uint WordCapacity { get; }

        /// <summary>
        /// Reads a 32 bit value on the specified address.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <returns>The value read from the SDRAM.</returns>
        public TamValue32 Read(uint address) {
            // Addresses are word indices, not byte offsets; the check rejects the first index past
            // the end, so WordCapacity itself is out of range.
            if (address >= WordCapacity) {
                throw new ArgumentOutOfRangeException("address", string.Format(CultureInfo.InvariantCulture, "Address must be less than {0}", WordCapacity));
            }
            // The word index is passed unchanged as the periphery register address of this device.
            return Layout.ReadPeripheryRegister(this, address);
        }

        /// <summary>
        /// Writes the specfied value onto the SDRAM.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="value">The value.</param>
        public void Write(uint address, TamValue32 value) {
            // The same bound as Read applies, so nothing is written at or beyond WordCapacity.
            if (address >= WordCapacity) {
                throw new ArgumentOutOfRangeException("address", string.Format(CultureInfo.InvariantCulture, "Address must be less than {0}", WordCapacity));
            }
            Layout.WritePeripheryRegister(this, address, value);
        }
    }

}
