using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;

namespace Melbenex.Firmware {
    /// <summary>Describes a system which can be updated with firmware.</summary>
    public interface IFlashArea {
        /// <summary>Where the area is located</summary>
        Uri Address { get; }

        /// <summary>Describes the firmware running in the area.</summary>
        FirmwareInfo FirmwareInfo { [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Global")] get; }

        /// <summary>
        /// Gets an instance of a  <see cref="FirmwareDownloader"/> to transfer data to the current instance.
        /// May be replaced by a custom field later, provided there is a need.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This may be null if an instance in a specialized hardware couldn&apos;t determine the type.
        /// Even if the downloader is not null, the instance itself might be non-initialized.
        /// </para>
        /// </remarks>
        FirmwareDownloader FirmwareDownloader { get; }

        /// <summary>The name of the flash area in the given context.</summary>
        string FlashName { [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Global")] get; }

        /// <summary>
        /// Represents the physical revision which increments on PCB change, as well as FPGA revision change.
        /// </summary>
        ushort MajorRevision { [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Global")] get; }

        /// <summary>
        /// Tells where this area is. Like in the following rack: X13.2
        /// </summary>
        string Position { [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Global")] get; }

        /// <summary>Reply whether the target area is still present.</summary>
        /// <returns><c>true</c> if this area is operational.</returns>
        bool Ping();
    }

    /// <summary>Distinguishes firmware for the same hardware, but exposing different functionality.</summary>
    [TypeConverter(typeof(StringConverter))]
    public interface IFeatureSet : IFormattable {
        /// <summary>Gets the friendly name.</summary>
        string Name { [SuppressMessage("ReSharper", "MemberCanBeMadeStatic.Global")] get; }

        /// <summary>Gets the serialization id.</summary>
        byte Serialize();
    }
}
