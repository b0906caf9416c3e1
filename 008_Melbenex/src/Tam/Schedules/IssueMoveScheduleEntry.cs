/*
 * Describes one move command for a TAM schedule and serializes it into a packet.
 * ScheduleEntry.Packet calls CreatePacket with the entry's Destination, and AppendTo writes the
 * resulting bytes into the schedule's entry memory. CreatePacket wraps an IssueMovePacket in a
 * session packet for the destination station and fills it from the entry's properties.
 */
using Melbenex.Exceptions;
using Melbenex.Tam.Messages;
using Melbenex.Tam.Registers;
using Melbenex.Tam.TamaVm;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Registers;

namespace Melbenex.Tam.Schedules
{
    /// <summary>
    /// Represents an <see cref="IssueMoveRequest"/> to be added to a <see
    /// cref="TamSchedule"/>.
    /// </summary>
    /// <seealso cref="TamSchedule"/>
    /// <seealso cref="TamDevice.GetSchedules"/>
    public sealed class IssueMoveScheduleEntry : ScheduleEntry
    {
        /// <inheritdoc/>
        public TamAxis Axis { get; }

        /// <inheritdoc/>
        public PathPlannerCommand Command { get; }

        /// <inheritdoc/>
        public PathPlannerDirection Direction { get; }

        /// <inheritdoc/>
        public bool LimitTorque { get; }

        /// <inheritdoc/>
        public float Torque { get; }

        /// <inheritdoc/>
        public float TorqueRamp { get; }

        /// <inheritdoc/>
        public float Velocity { get; }

        /// <inheritdoc/>
        public float Acceleration { get; }

        /// <inheritdoc/>
        protected override SessionPacket CreatePacket(ITriaLinkStation destination) => new SessionPacket(
            new TamaVmSessionInfo(destination.StationAddress.RawValue, 0))
        {
            new IssueMovePacket(destination.GlobalStationAddress.RawValue, Invariant.Zero)
            {
                // RelativeSendTime, in milliseconds from the schedule start, becomes the packet
                // time; the axis is addressed by its module identification.
                Time = new TamValue32(RelativeSendTime),
                SubLinkAddress = destination.StationAddress.TamValue,
                AxisId = Axis.StationInfo.ModuleIdentification,
                Command = Command,
                Direction = Direction,
                LimitTorqueEnable = LimitTorque,
                VelocityOrPosition = Position,
                Velocity = Velocity,
                Acceleration = Acceleration,
                Torque = Torque,
                TorqueRamp = TorqueRamp,
            },
        };

        /// <summary>
        /// Backs PositionOrDistance and fills VelocityOrPosition in the packet.
        /// </summary>
        Float40 Position;

        /// <inheritdoc/>
        public Float40 PositionOrDistance => Position;
    }
}
