using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Requests;
using Melbenex.Tam.Schedules;
using Melbenex.TriaLink;

namespace Melbenex.Tam;

/// <summary>
/// Defines the fundamental properties of a TAM device.
/// </summary>
public interface ITamDevice
  : IModuleComponentParent
  , IRegisterParent
  , ITamRequestDestination {
  /// <summary>Gets or sets the module of this device.</summary>
  TamModule Module { get; set; }

  /// <summary>Gets a value indicating whether the module is changing.</summary>
  bool IsModuleChanging { get; }

  /// <summary>Occurs when the device is disposed.</summary>
  [Obsolete("Use the parent station's Disposed event, instead", true)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  event EventHandler? Disposed;

  /// <summary>Occurs on any state transition of the device.</summary>
  event EventHandler<StateTransition>? AnyTransition;

  /// <summary>Gets the station this device belongs to.</summary>
  TamStation Station { get; }

  /// <summary>Gets the Tama manager of this device.</summary>
  TamaNode TamaManager { get; }

  /// <summary>Gets the schedules of this device.</summary>
  IList<TamSchedule> Schedules { get; }

  /// <summary>Gets the identification of the register layout.</summary>
  uint RegisterLayoutId { get; }

  /// <summary>Gets the identification of the Tama virtual machine.</summary>
  uint TamaVirtualMachineId { get; }

  /// <summary>Gets the root of the register tree.</summary>
  RegisterComposite Register { get; }

  /// <summary>Gets the isochronous base period.</summary>
  TimeSpan IsochronousBasePeriod { get; }

  /// <summary>Gets the period of the fast task.</summary>
  TimeSpan FastTaskPeriod { get; }

  /// <summary>Gets the number of registered state observers.</summary>
  int StateObserverCount { get; }

  /// <summary>Resets the device fault.</summary>
  TamRequest ResetFault();

  /// <summary>Sets the motor base configuration.</summary>
  TamRequest SetMotorBaseConfiguration(MotorBaseConfiguration motorBaseConfiguration);

  /// <summary>Switches the device on.</summary>
  TamRequest SwitchOn();

  /// <summary>Switches the device off.</summary>
  TamRequest SwitchOff();

  /// <summary>Controls the device.</summary>
  TamRequest Control(DriveControlCommands commands, MotorBaseConfiguration motorBaseConfiguration, BridgePowerSwitch powerSwitch);

  /// <summary>Reads the motor base configuration.</summary>
  MotorBaseConfiguration ReadMotorBaseConfiguration();

  /// <summary>Reads the device state.</summary>
  DeviceState ReadDeviceState();

  /// <summary>Reads the device error.</summary>
  DeviceErrorIdentification ReadDeviceError();

  /// <summary>Adds a state observer.</summary>
  int AddStateObserver(object clientIdentification);

  /// <summary>Removes a state observer.</summary>
  int RemoveStateObserver(object clientIdentification);

  /// <summary>Prepares the device for changing the motor base configuration.</summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  void PrepareForChangingMotorBaseConfiguration();

  /// <summary>Brings the device into the ready to switch on state.</summary>
  void SetReadyToSwitchOn();

  /// <summary>Brings the device into the operational state.</summary>
  void SetOperational();

  /// <summary>Activates the stand-alone startup.</summary>
  void ActivateStandAloneStartup(StartupSettings startupSettings);

  /// <summary>Deactivates the stand-alone startup.</summary>
  void DeactivateStandAloneStartup();

  /// <summary>Reads the startup settings.</summary>
  ResponseStartupSettings ReadStartupSettings();

  /// <summary>Reloads the parameters.</summary>
  void ReloadParameters();

  /// <summary>Gets the statistics of the device.</summary>
  ushort[] GetStatistics(StatisticSelector selector, bool resetCounters);

  /// <summary>Gets the hardware identification.</summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [Obsolete("Use the FirmwareInfo.Name properties.")]
  HardwareIdentification HardwareIdDetails { get; }

  /// <summary>Gets the hardware revision.</summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [Obsolete("Use the FirmwareInfo.HardwareCompatibility properties.")]
  ushort HardwareRevision { get; }

  /// <summary>Gets the firmware identification.</summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [Obsolete("Use the FirmwareInfo.Release properties.")]
  uint FirmwareId { get; }

  /// <summary>Switches the bridge power.</summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [Obsolete("Use the SwitchOn and SwitchOff methods.")]
  TamRequest SwitchBridgePower(BridgePowerSwitch powerSwitch);
}

/// <summary>
/// Defines a TAM node that belongs to a device.
/// </summary>
public interface ITamDeviceComponent : ITamNode {
  /// <summary>Gets the device this node belongs to.</summary>
  ITamDevice Device { get; }
}
