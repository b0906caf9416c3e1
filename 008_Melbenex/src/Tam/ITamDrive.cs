using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melbenex.Tam.Requests;
using Melbenex.TriaLink;
using static Melbenex.TamConstants;

namespace Melbenex.Tam {

    /// <summary>
    /// Provides an advanced control on a drive.
    /// </summary>
    /// <remarks>
    /// In addition to <see cref="ITamDevice"/> this interface provides
    /// methods for drive control including motion profile and test signal services.
    /// </remarks>
    public interface ITamDrive : ITamDevice {
        /// <summary>
        /// Reads the state of all axis.
        /// </summary>
        /// <remarks>
        /// The axes are only up to date if there is no operational thread on the drive that updates the axis state.
        /// </remarks>
        IList<TamAxis> Axes { get; }

        #region Requests

        /// <summary>
        /// Returns a node request to command emergency stop.
        /// </summary>
        /// <param name="driveStopCommand">The stop command to perform an emergency stop.</param>
        TamRequest EmergencyStop(DriveStopCommand driveStopCommand);

        /// <summary>
        /// Get a combined axis control command.
        /// </summary>
        /// <param name="commands">Bitmask for requested drive control commands.</param>
        /// <param name="driveStopCommand">Stop command to use for the drive commands.</param>
        /// <param name="motorBaseConfiguration">Drive configuration to use for the drive.</param>
        /// <param name="powerSwitch">The bridge power switch to control the bridge power.</param>
        /// <returns>A combined request containing the specified control <paramref name="commands"/>, <paramref name="driveStopCommand"/>, <paramref name="motorBaseConfiguration"/> and <paramref name="powerSwitch"/>.</returns>
        TamRequest Control(DriveControlCommands commands, DriveStopCommand driveStopCommand, MotorBaseConfiguration motorBaseConfiguration, BridgePowerSwitch powerSwitch);

        /// <summary>
        /// Gets a node request to control the axes.
        /// </summary>
        /// <param name="axisControlCommands">The commands to be performed on the axes.</param>
        TamRequest ControlAxes(AxisControlCommands axisControlCommands);

        #region Move Requests

        /// <summary>
        /// Absolute movement performed using the <see cref="DriveConfiguration.AbsoluteMovementDynamics" /> and movement direction according to the shortest distance at <see cref="FastTaskPeriod"/>.
        /// </summary>
        TamRequest MoveAbsolute(Double position);

        /// <summary>
        /// Absolute movement performed using the <see cref="DriveConfiguration.AbsoluteMovementDynamics" /> and movement direction <paramref name="direction"/> from the current position to <paramref name="position" />.
        /// </summary>
        TamRequest MoveAbsolute(Double position, PathPlannerDirection direction);

        /// <summary>
        /// Absolute movement performed using velocity <paramref name="velocity" /> and the <see cref="DriveConfiguration.AbsoluteMovementDynamics" />.
        /// </summary>
        TamRequest MoveAbsolute(Double position, Single velocity);

        /// <summary>
        /// Absolute movement performed using velocity <paramref name="velocity" /> and the <see cref="DriveConfiguration.AbsoluteMovementDynamics" />.
        /// The motion direction is determined by the <paramref name="direction"/>.
        /// </summary>
        TamRequest MoveAbsolute(Double position, Single velocity, PathPlannerDirection direction);

        /// <summary>
        /// Absolute movement performed using velocity <paramref name="velocity" /> and acceleration <paramref name="acceleration" />.
        /// </summary>
        TamRequest MoveAbsolute(Double position, Single velocity, Single acceleration);

        /// <summary>
        /// Absolute movement performed using velocity <paramref name="velocity" /> and acceleration <paramref name="acceleration" />.
        /// (Overwritten) direction.
        /// </summary>
        TamRequest MoveAbsolute(Double position, Single velocity, Single acceleration, PathPlannerDirection direction);

        /// <summary>
        /// Relative movement performed using the <see cref="DriveConfiguration.AbsoluteMovementDynamics" />.
        /// </summary>
        /// <param name="distance">The distance for the relative movement starting from the current position.</param>
        TamRequest MoveRelative(Double distance);

        /// <summary>
        /// Relative movement performed using velocity <paramref name="velocity" /> and the <see cref="DriveConfiguration.AbsoluteMovementDynamics" />.
        /// </summary>
        /// <param name="distance">The distance for the relative movement starting from the current position.</param>
        /// <param name="velocity">The velocity to be used for this profile.</param>
        TamRequest MoveRelative(Double distance, Single velocity);

        /// <summary>
        /// Relative movement performed using velocity <paramref name="velocity" /> and  acceleration <paramref name="acceleration" />.
        /// </summary>
        /// <param name="distance">The distance for the relative movement starting from the current position.</param>
        /// <param name="velocity">The velocity to be used for this profile.</param>
        /// <param name="acceleration">The acceleration used for this profile.</param>
        TamRequest MoveRelative(Double distance, Single velocity, Single acceleration);

        /// <summary>
        /// Additive movement performed using the <see cref="DriveConfiguration.AbsoluteMovementDynamics" />.
        /// </summary>
        /// <param name="distance">The distance for the movement starting from the commanded target position from the preceeding movement.</param>
        TamRequest MoveAdditive(Double distance);

        /// <summary>
        /// Additive movement performed using velocity <paramref name="velocity" /> and the <see cref="DriveConfiguration.AbsoluteMovementDynamics" />.
        /// </summary>
        /// <param name="distance">The distance for the movement starting from the commanded target position from the preceeding movement.</param>
        /// <param name="velocity">The velocity to be used for this profile.</param>
        TamRequest MoveAdditive(Double distance, Single velocity);

        /// <summary>
        /// Additive movement performed using velocity <paramref name="velocity" /> and acceleration <paramref name="acceleration" />.
        /// </summary>
        /// <param name="distance">The distance for the movement starting from the commanded target position from the preceeding movement.</param>
        /// <param name="velocity">The velocity to be used for this profile.</param>
        /// <param name="acceleration">The acceleration used for this profile.</param>
        TamRequest MoveAdditive(Double distance, Single velocity, Single acceleration);

        /// <summary>
        /// Velocity movement performed using the <see cref="DriveConfiguration.AbsoluteMovementDynamics" />.
        /// </summary>
        /// <param name="velocity">The velocity to be used for this profile.</param>
        TamRequest MoveVelocity(Single velocity);

        /// <summary>
        /// Velocity movement performed using the <see cref="DriveConfiguration.AbsoluteMovementDynamics" />.
        /// </summary>
        /// <param name="velocity">The velocity to be used for this profile.</param>
        /// <param name="direction">The direction to accelerate down.</param>
        TamRequest MoveVelocity(Single velocity, PathPlannerDirection direction);

        /// <summary>
        /// Velocity movement performed using acceleration <paramref name="acceleration" />.
        /// </summary>
        /// <param name="velocity">The velocity to be used for this profile.</param>
        /// <param name="acceleration">The acceleration used for this profile.</param>
        TamRequest MoveVelocity(Single velocity, Single acceleration);

        /// <summary>
        /// Velocity movement performed using acceleration <paramref name="acceleration" />.
        /// </summary>
        /// <param name="velocity">The velocity to be used for this profile.</param>
        /// <param name="acceleration">The acceleration used for this profile.</param>
        /// <param name="direction">The direction to accelerate down.</param>
        TamRequest MoveVelocity(Single velocity, Single acceleration, PathPlannerDirection direction);

        #endregion

        #region Stop Requests

        /// <summary>
        /// A request to stop a running profile in <see cref="DriveConfiguration.DefaultStopDeceleration"/>.
        /// </summary>
        TamRequest Stop();

        /// <summary>
        /// Stops the drive with standard deceleration if <paramref name="emergency"/> is false
        /// otherwise with maximum deceleration.
        /// </summary>
        TamRequest Stop(Boolean emergency);

        /// <summary>
        /// Stops the drive with the given deceleration.
        /// </summary>
        TamRequest Stop(Single deceleration);

        #endregion

        /// <summary>
        /// This command sets the current position to the defined position. The set mode is soft set.
        /// </summary>
        TamRequest SetPosition(Double position);

        /// <summary>
        /// This command sets the current position to the defined position.
        /// </summary>
        TamRequest SetPosition(Double position, SetPositionMode mode);

        /// <summary>
        /// Tries to couple a drive to its axis.
        /// </summary>
        /// <param name="direct">If set decoupling and coupling are performed even if the drive is servo-active.</param>
        TamRequest CoupleIn(Boolean direct);

        /// <summary>
        /// Tries to couple a drive to its axis.
        /// </summary>
        TamRequest CoupleIn();

        /// <summary>
        /// Activates/deactivates the current controller test signal generator.
        /// </summary>
        /// <param name="testSignalCommand">The test signal command.</param>
        /// <param name="frequency">The frequency of the (simple) harmonic oscillation.</param>
        /// <param name="amplitude">The amplitude of the (simple) harmonic oscillation.</param>
        /// <param name="frameSize">Number of cycles of the amplitude signal.</param>
        /// <param name="waitSize">Number of cycles without amplitude signal between the frames specified by <paramref name="frameSize"/>.</param>
        void ControlTestSignalGenerator(CurrentControllerTestSignalCommand testSignalCommand, Single frequency, Single amplitude, UInt16 frameSize, UInt16 waitSize);

        #endregion

        #region Obsolete signed direction based methods for internal use only!

        /// <summary>
        /// [Obsolete]: Signed use is not compliant with PLCopen
        /// The direction is now ignored accroding to the PLCopen standard.
        /// In fact, the sign of the distance parameter should be used instead(if the points are on a ring)
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        TamRequest MoveRelative(Double distance, PathPlannerDirection direction);

        /// <summary>
        /// [Obsolete]: Signed use is not compliant with PLCopen
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        TamRequest MoveRelative(Double distance, Single velocity, PathPlannerDirection direction);

        /// <summary>
        /// [Obsolete]: Signed use is not compliant with PLCopen
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        TamRequest MoveRelative(Double distance, Single velocity, Single acceleration, PathPlannerDirection direction);

        /// <summary>
        /// [Obsolete]: Signed use is not compliant with PLCopen
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        TamRequest MoveAdditive(Double distance, PathPlannerDirection direction);

        /// <summary>
        /// [Obsolete]: Signed use is not compliant with PLCopen
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        TamRequest MoveAdditive(Double distance, Single velocity, PathPlannerDirection direction);

        /// <summary>
        /// [Obsolete]: Signed use is not compliant with PLCopen
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("The direction is now ignored according to the PLCopen standard. Instead, use the sign of the distance.")]
        TamRequest MoveAdditive(Double distance, Single velocity, Single acceleration, PathPlannerDirection direction);

        #endregion
    }
}
