using System;

using Melbenex.Kithara.Base;

namespace Melbenex.Kithara.IoPort.Pci {
    /// <summary>
    /// Represents an object that exposes a PCI bus device.
    /// </summary>
    public interface IPciDeviceComponent {

        /// <summary>
        /// Gets the associated kithara driver.
        /// </summary>
        /// <value>The kithara driver.</value>
        KitharaDriver Driver { get; }
        /// <summary>
        /// Gets the bus number the device resides.
        /// </summary>
        UInt32 Bus { get; }
        /// <summary>
        /// Gets the logical device number on the bus, corresponds to device number field on the bus.
        /// </summary>
        UInt32 BusDevice { get; }
        /// <summary>
        /// Gets the logical function number on the device.
        /// </summary>
        UInt32 BusFunction { get; }
        /// <summary>
        /// Gets the logical slot number of the device on the bus.
        /// </summary>
        UInt32 Slot { get; }
        /// <summary>
        /// Gets the identifier for the hardware's supplier.
        /// </summary>
        /// <remarks>
        /// The vendor id assigned to a particular vendor is specified by the PCI SIG. The value 0xFFFF is invalid and can be used to determine if a device is present in this slot.
        /// </remarks>
        UInt16 VendorId { get; }
        /// <summary>
        /// Gets the device identifier.
        /// </summary>
        UInt16 DeviceId { get; }
        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        PciDeviceData.Commands Command { get; set; }
        /// <summary>
        /// Gets the PCI bus status.
        /// </summary>
        /// <remarks>
        /// Register is used to record the status information for PCI bus related events. Bits of this register with undefined action should always be written back as zero. This register is read/write, registers cleared by writing 1.
        /// </remarks>
        PciDeviceData.States Status { get; }
        /// <summary>
        /// Gets the speed at which the device will assert on of the device selection signals.
        /// </summary>
        /// <remarks>
        /// Device selection delay. Read-only register. Not applicaple to Compact PCI devices.
        /// </remarks>
        PciDeviceData.DevSelSpeed DevSelTiming { get; }
        /// <summary>
        /// Gets the revision code.
        /// </summary>
        /// <remarks>
        /// This register specifies the revision code of the board and can be viewed as an extension of the Device ID.
        /// </remarks>
        Byte RevisionId { get; }
        /// <summary>
        /// Gets the identifier for the type of programming interface.
        /// </summary>
        /// <value>The type of the programming interface.</value>
        Byte ProgrammingInterface { get; }
        /// <summary>
        /// Gets the identifier for the device's function.
        /// </summary>
        Byte Subclass { get; }
        /// <summary>
        /// Gets the identifier for the type of device.
        /// </summary>
        PciDeviceData.BaseClassType BaseClass { get; }
        /// <summary>
        /// Gets the type of classification the device belongs to.
        /// </summary>
        PciDeviceData.ClassCodeType ClassCode { get; }
        /// <summary>
        /// Gets the line size.
        /// </summary>
        /// <remarks>
        /// The values are in terms of 32-bit words. Contains memory cache line size in 32-bit words. Only used for memory writes in cache line size increments.
        /// </remarks>
        Byte CacheLineSize { get; }
        /// <summary>
        /// Gets the latency timer.
        /// </summary>
        /// <remarks>
        /// Holds the latency timer value, in PCI bus clock units. Only used by PCI masters.
        /// </remarks>
        Byte LatencyTimer { get; }
        /// <summary>
        /// Gets the type of the device.
        /// </summary>
        PciDeviceData.HeaderType DeviceType { get; }
        /// <summary>
        /// Gets a value indicating whether this instance is multifunction.
        /// </summary>
        /// <value><c>true</c> if this instance is multifunction; otherwise, <c>false</c>.</value>
        Boolean IsMultifunction { get; }
        /// <summary>
        /// Gets the built in self test register.
        /// </summary>
        /// <value>The built in self test register.</value>
        PciDeviceData.BistBits BuiltInSelfTestRegister { get; }
        /// <summary>
        /// Gets the bist completion code.
        /// </summary>
        /// <value>The bist completion code.</value>
        PciDeviceData.BistBits BistCompletionCode { get; }
        /// <summary>
        /// Gets a value indicating whether the bist is started.
        /// </summary>
        /// <value><c>true</c> if the bist is started; otherwise, <c>false</c>.</value>
        Boolean IsBistStarted { get; }

        /// <summary>
        /// Gets the register byte.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns>The register content.</returns>
        byte GetRegisterByte(byte offset);
        /// <summary>
        /// Gets the register UInt16.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns>The register content.</returns>
        UInt16 GetRegisterUShort(byte offset);
        /// <summary>
        /// Gets the register UInt32.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns>The register content.</returns>
        UInt32 GetRegisterUInt(byte offset);
        /// <summary>
        /// Gets the register UInt64.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <returns>The register content.</returns>
        UInt64 GetRegisterULong(byte offset);
        /// <summary>
        /// Sets the register byte.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to set.</param>
        void SetRegisterByte(byte offset, byte value);
        /// <summary>
        /// Sets the register UInt16.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to set.</param>
        void SetRegisterUShort(byte offset, UInt16 value);
        /// <summary>
        /// Sets the register UInt32.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to set.</param>
        void SetRegisterUInt(byte offset, UInt32 value);
        /// <summary>
        /// Sets the register UInt64.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value to set.</param>
        void SetRegisterULong(byte offset, UInt64 value);
        /// <summary>
        /// Reads the device's whole configuration space (except device dependent sections).
        /// </summary>
        void ReadConfigurationSpace();
        /// <summary>
        /// Writes the original configuration space.
        /// </summary>
        void WriteOriginalConfigurationSpace();
        /// <summary>
        /// Writes the configuration space.
        /// </summary>
        void WriteConfigurationSpace();
    }
}
