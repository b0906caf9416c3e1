using System.Collections.Generic;
using Melbenex.TriaLink;

#pragma warning disable 1591
#pragma warning disable 1570

namespace Melbenex.Tam.Periphery {
  /// <summary>
  /// Represents a TriaLink management unit.
  /// </summary>
  public sealed class LinkManagementUnit : PeripherySubDevice {
    /// <summary>
    /// Address of the control register
    /// </summary>
    public const byte CONTROL_ADDRESS = 0;

    /// <summary>
    /// Address of the status register
    /// </summary>
    public const byte STATUS_ADDRESS = 1;

    /// <summary>
    /// Link Bus Interrupt Register Address
    /// </summary>
    public const byte INTERRUPT_ADDRESS = 0x1b;

    /// <summary>
    /// Gets the control.
    /// </summary>
    public PeripheryUInt Control { get; }

    /// <summary>
    /// Gets the status.
    /// </summary>
    public PeripheryReadonlyUInt Status { get; }

    /// <summary>
    /// Gets the receive error count.
    /// </summary>
    public PeripheryReadonlyUInt ReceiveErrorCount { get; }

    /// <summary>
    /// Gets interrupt reasons.
    /// </summary>
    public PeripheryReadonlyUInt Interrupt { get; }

    /// <summary>
    /// Gets whether the device is connected, based on <see cref="LinkManagementStatusCodes.MediumActiveMask"/> of <see cref="Status"/>.
    /// </summary>
    public bool IsConnected { get; }
  }

  /// <summary>
  /// Represents the management device.
  /// <para> <c>Supported devices:</c></para>
  /// <para> 0x0000</para>
  /// </summary>
  public sealed class ManagementDevice : PeripheryDevice {
    /// <summary>
    /// The <see cref="PeripheryDeviceIdentification"/> of management.
    /// </summary>
    public const PeripheryDeviceIdentification IDENTIFICATION = PeripheryDeviceIdentification.Management;

    /// <summary>
    /// The name of the management.
    /// </summary>
    public const string DESCRIPTION = "Link management bus";

    /// <summary>
    /// The address of the TAM broadcast unit.
    /// </summary>
    public const byte BROADCAST_ADDRESS = 0x00;

    /// <summary>
    /// The address of the TAM unit of the second TriaLink port.
    /// </summary>
    public const byte LINK2_ADDRESS = 0x40;

    /// <summary>
    /// The address of the TAM unit of the fourth TriaLink port.
    /// </summary>
    public const byte LINK4_ADDRESS = 0x80;

    /// <summary>
    /// Gets the local broadcast.
    /// </summary>
    public LinkManagementUnit Broadcast { get; }

    /// <summary>
    /// Gets all the local management units.
    /// </summary>
    public IReadOnlyList<LinkManagementUnit> Units { get; }
  }
} // Melbenex.Tam.Periphery
