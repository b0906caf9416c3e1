namespace Melbenex.Tam.Schedules
{
    using System;
    using Melbenex.TriaLink;
    using Melbenex.TriaLink.Groups;
    using Melbenex.TriaLink.Packets;

    /// <summary>
    /// Describes a Path Planner Command Schedule Entry.
    /// </summary>
    public sealed class IssueMoveScheduleEntry
        : ScheduleEntry
    {
        /// <summary> Gets the position or distance.
        /// </summary>
        /// <value>The position or distance.</value>
        public Float40 PositionOrDistance =>
            new Float40(
                (TamValue32)Torque,
                (TamValue32)TorqueRamp);

        /// <summary>
        /// Initializes a new instance of the <see cref="IssueMoveScheduleEntry"/> class.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <param name="command">The command.</param>
        /// <param name="direction">The direction.</param>
        /// <param name="moveValue1">The move value1.</param>
        /// <param name="moveValue2">The move value2.</param>
        /// <param name="velocity">The velocity.</param>
        /// <param name="acceleration">The acceleration.</param>
        /// <param name="relativeSendTime">The relative send time.</param>
        public IssueMoveScheduleEntry(TamAxis axis,
            PathPlannerCommand command,
            PathPlannerDirection direction,
            float moveValue1,
            float moveValue2,
            float velocity,
            float acceleration,
            int relativeSendTime) :
            base(GetDestination(axis), relativeSendTime)
        {
            Axis = axis;
            Command = command;
            Direction = direction;
            Torque = moveValue1;
            TorqueRamp = moveValue2;
            Velocity = velocity;
            Acceleration = acceleration;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IssueMoveScheduleEntry"/> class.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <param name="command">The command.</param>
        /// <param name="direction">The direction.</param>
        /// <param name="limitTorque">if set to <c>true</c> [limit torque].</param>
        /// <param name="moveValue1">The move value1.</param>
        /// <param name="moveValue2">The move value2.</param>
        /// <param name="velocity">The velocity.</param>
        /// <param name="acceleration">The acceleration.</param>
        /// <param name="relativeSendTime">The relative send time.</param>
        public IssueMoveScheduleEntry(TamAxis axis,
            PathPlannerCommand command,
            PathPlannerDirection direction,
            bool limitTorque,
            float moveValue1,
            float moveValue2,
            float velocity,
            float acceleration,
            int relativeSendTime) :
            this(axis, command, direction, moveValue1, moveValue2, velocity, acceleration, relativeSendTime)
        {
            // Set after the chained constructor, so the shorter overload leaves LimitTorque false.
            LimitTorque = limitTorque;
        }

        /// <summary> Gets the axis.
        /// </summary>
        /// <value>The axis.</value>
        public TamAxis Axis { get; private set; }

        /// <summary> Gets the command.
        /// </summary>
        /// <value>The command.</value>
        public PathPlannerCommand Command { get; private set; }

        /// <summary> Gets the direction.
        /// </summary>
        /// <value>The direction.</value>
        public PathPlannerDirection Direction { get; private set; }

        /// <summary> Gets a value indicating whether to [limit torque].
        /// </summary>
        /// <value><see langword="true" /> if [limit torque]; otherwise, <see langword="false" />.</value>
        public bool LimitTorque { get; private set; }

        /// <summary> Gets the torque.
        /// </summary>
        /// <value>The torque.</value>
        public float Torque { get; private set; }

        /// <summary> Gets the torque ramp.
        /// </summary>
        /// <value>The torque ramp.</value>
        public float TorqueRamp { get; private set; }

        /// <summary> Gets the velocity.
        /// </summary>
        /// <value>The velocity.</value>
        public float Velocity { get; private set; }

        /// <summary> Gets the acceleration.
        /// </summary>
        /// <value>The acceleration.</value>
        public float Acceleration { get; private set; }

        /// <summary>
        /// Runs before the base constructor, so a null axis throws ArgumentNullException instead of
        /// failing inside the base class.
        /// </summary>
        static ITamDevice GetDestination(TamAxis axis)
        {
            if (axis == null)
                throw new ArgumentNullException(nameof(axis));

            return axis.Drive;
        }


        /// <summary>
        /// Creates the packet for this instance.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <returns></returns>
        protected override SessionPacket CreatePacket(ITriaLinkStation destination)
        {
            // The first and second move values, stored as Torque and TorqueRamp, go into the
            // packet as raw floats. PositionOrDistance reads the same two values as a Float40.
            return new ServicePacket(destination.GroupManager.AdapterStation,
                destination,
                Port.PciUsb,
                Port.Dsp,
                TriaLinkEndpointType.One,
                false,
                null,
                Axis.AxisNumbers,
                Command,
                Direction,
                LimitTorque,
                Torque,
                TorqueRamp,
                Velocity,
                Acceleration);
        }
    }
}
