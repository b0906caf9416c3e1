using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melbenex.Tam.Requests;
using Melbenex.TriaLink;

namespace Melbenex.Tam;

/// <summary>
/// Defines the fundamental properties of a TAM drive.
/// </summary>
public interface ITamDrive : ITamDevice {
  /// <summary>Controls the axes.</summary>
  TamRequest ControlAxes(AxisControlCommands axisControlCommands);

  /// <summary>Moves to an absolute position.</summary>
  TamRequest MoveAbsolute(double position);

  /// <summary>Moves to an absolute position.</summary>
  TamRequest MoveAbsolute(double position, PathPlannerDirection direction);

  /// <summary>Moves to an absolute position.</summary>
  TamRequest MoveAbsolute(double position, float velocity);

  /// <summary>Moves to an absolute position.</summary>
  TamRequest MoveAbsolute(double position, float velocity, PathPlannerDirection direction);

  /// <summary>Moves to an absolute position.</summary>
  TamRequest MoveAbsolute(double position, float velocity, float acceleration);

  /// <summary>Moves to an absolute position.</summary>
  TamRequest MoveAbsolute(double position, float velocity, float acceleration, PathPlannerDirection direction);

  /// <summary>Moves by a relative distance.</summary>
  TamRequest MoveRelative(double distance);

  /// <summary>Moves by a relative distance.</summary>
  TamRequest MoveRelative(double distance, float velocity);

  /// <summary>Moves by a relative distance.</summary>
  TamRequest MoveRelative(double distance, float velocity, float acceleration);

  /// <summary>Moves by an additive distance.</summary>
  TamRequest MoveAdditive(double distance);

  /// <summary>Moves by an additive distance.</summary>
  TamRequest MoveAdditive(double distance, float velocity);

  /// <summary>Moves by an additive distance.</summary>
  TamRequest MoveAdditive(double distance, float velocity, float acceleration);

  /// <summary>Moves with a velocity.</summary>
  TamRequest MoveVelocity(float velocity);

  /// <summary>Moves with a velocity.</summary>
  TamRequest MoveVelocity(float velocity, PathPlannerDirection direction);

  /// <summary>Moves with a velocity.</summary>
  TamRequest MoveVelocity(float velocity, float acceleration);

  /// <summary>Moves with a velocity.</summary>
  TamRequest MoveVelocity(float velocity, float acceleration, PathPlannerDirection direction);

  /// <summary>Stops the motion.</summary>
  TamRequest Stop();

  /// <summary>Stops the motion.</summary>
  TamRequest Stop(bool emergency);

  /// <summary>Stops the motion.</summary>
  TamRequest Stop(float deceleration);

  /// <summary>Sets the position.</summary>
  TamRequest SetPosition(double position);

  /// <summary>Sets the position.</summary>
  TamRequest SetPosition(double position, SetPositionMode mode);

  /// <summary>Couples in.</summary>
  TamRequest CoupleIn(bool direct);

  /// <summary>Couples in.</summary>
  TamRequest CoupleIn();

  /// <summary>Controls the test signal generator.</summary>
  void ControlTestSignalGenerator(CurrentControllerTestSignalCommand testSignalCommand, float frequency, float amplitude, ushort frameSize, ushort waitSize);

  /// <summary>Moves by a relative distance.</summary>
  [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  TamRequest MoveRelative(double distance, PathPlannerDirection direction);

  /// <summary>Moves by a relative distance.</summary>
  [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  TamRequest MoveRelative(double distance, float velocity, PathPlannerDirection direction);

  /// <summary>Moves by a relative distance.</summary>
  [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  TamRequest MoveRelative(double distance, float velocity, float acceleration, PathPlannerDirection direction);

  /// <summary>Moves by an additive distance.</summary>
  [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  TamRequest MoveAdditive(double distance, PathPlannerDirection direction);

  /// <summary>Moves by an additive distance.</summary>
  [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  TamRequest MoveAdditive(double distance, float velocity, PathPlannerDirection direction);

  /// <summary>Moves by an additive distance.</summary>
  [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  TamRequest MoveAdditive(double distance, float velocity, float acceleration, PathPlannerDirection direction);

  /// <summary>Gets the axes of this drive.</summary>
  IList<TamAxis> Axes { get; }

  /// <summary>Stops the drive in an emergency.</summary>
  TamRequest EmergencyStop(DriveStopCommand driveStopCommand);

  /// <summary>Controls the drive.</summary>
  TamRequest Control(DriveControlCommands commands, DriveStopCommand driveStopCommand, MotorBaseConfiguration motorBaseConfiguration, BridgePowerSwitch powerSwitch);
}
