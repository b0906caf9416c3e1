namespace Melbenex.Tam.Periphery {
  /// <summary>
  /// Link management sub device.
  /// </summary>
  public sealed class LinkManagementSubDevice : PeripherySubDevice {
    /// <summary>
    /// All three registers are built here against this sub-device, so they share its sub-address
    /// and are ready before any property is read.
    /// </summary>
    internal LinkManagementSubDevice(ManagementDevice managementDevice, string name, string description, byte subAddress)
      : base(managementDevice, name, description, subAddress) {
      // Control is created with write access only, so it cannot be read back; use Status to
      // observe the sub-device.
      this.controlRegister = new PeripheryUInt(this, k_control, k_controlDescription, "-", PeripheryAccess.Write, CONTROL_ADDRESS, 32);
      // Status is read-only and is exposed through the read-only register type.
      this.statusRegister = new PeripheryReadonlyUInt(this, k_status, k_statusDescription, "-", PeripheryAccess.Read, STATUS_ADDRESS, 32);
      // The interrupt register sits at address 27, not right after Status, so register addresses
      // are not contiguous and must not be derived from each other.
      this.interruptRegister = new PeripheryReadonlyUInt(this, k_interrupt, k_interruptDescription, "-", PeripheryAccess.Read, INTERRUPT_ADDRESS, 32);
    }

    /// <summary>
    /// Address of 32-bit control register.
    /// </summary>
    public const byte CONTROL_ADDRESS = 0;

    const string k_control = "Control";
    const string k_controlDescription = "Control of the link management sub-device";

    readonly PeripheryUInt controlRegister;

    /// <summary>
    /// Control of the link management sub-device.
    /// </summary>
    public PeripheryUInt Control {
      get { return this.controlRegister; }
    }

    /// <summary>
    /// Address of 32-bit status register.
    /// </summary>
    public const byte STATUS_ADDRESS = 1;

    const string k_status = "Status";
    const string k_statusDescription = "Status of the link management sub-device";

    readonly PeripheryReadonlyUInt statusRegister;

    /// <summary>
    /// Status of the link management sub-device.
    /// </summary>
    public PeripheryReadonlyUInt Status {
      get { return this.statusRegister; }
    }

    /// <summary>
    /// Address of 32-bit interrupt register.
    /// </summary>
    public const byte INTERRUPT_ADDRESS = 27;

    const string k_interrupt = "Interrupt";
    const string k_interruptDescription = "Interrupt of the link management sub-device";

    readonly PeripheryReadonlyUInt interruptRegister;

    /// <summary>
    /// Interrupt of the link management sub-device.
    /// </summary>
    public PeripheryReadonlyUInt Interrupt {
      get { return this.interruptRegister; }
    }
  }
}
