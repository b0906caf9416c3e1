namespace Melbenex.Tam.Schedules
{
    using System;

    using Melbenex.Tam.Registers;
    using Melbenex.TriaLink.Packets;
	using Melbenex.TriaLink.Groups;

    /// <summary>
    /// Describes a TAM schedule entry.
    /// </summary>
    public abstract class ScheduleEntry
    {
        /// <summary>
        /// Creates the session packet for this schedule entry.
        /// </summary>
        /// <returns></returns>
        protected abstract SessionPacket CreatePacket(ITriaLinkStation destination);

        /// <summary> Initializes a new instance.
        /// </summary>
        /// <param name="destination">The destination.</param>
        /// <param name="relativeSendTime">The relative send time.</param>
        /// <exception cref="System.ArgumentNullException">destination</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">relativeSendTime</exception>
        protected ScheduleEntry(ITamDevice destination, int relativeSendTime)
        {
            // Zero is accepted, so an entry can be sent at the schedule start.
            if (relativeSendTime < 0)
            { ArgumentExceptionHelper.ThrowOutOfRange(nameof(relativeSendTime), relativeSendTime,
                "Relative send time must be positive.");
            }

            Destination = destination ?? throw new ArgumentNullException(nameof(destination));
            RelativeSendTime = relativeSendTime;
        }

        internal SessionPacket Packet { get; private set; }

        /// <summary> Returns the relative send time.
        /// </summary>
        /// <value>The send time.</value>
        public int RelativeSendTime { get; private set; }

        /// <summary> Returns the destination device.
        /// </summary>
        /// <value>The destination.</value>
        public ITamDevice Destination { get; private set; }

        internal void AppendTo(TamSchedule schedule, int index)
        {
            // The entry slot at index must be a register composite. Any other type gives null and
            // fails at the next lookup.
            var entry = schedule.EntryRegister[index] as RegisterComposite;
            var tamRegisters = schedule.Device.Reg;
            var scheduleEntryRelativeSendTime = TamRegister.GetScheduleEntryRelativeSendTime(entry);
            // The send time is written before the packet, so the slot holds its timing before its
            // content.
            scheduleEntryRelativeSendTime.Write(RelativeSendTime);

            // the destination of the packet must be specified prior to
            // creating the packet because the CreatePacket method relies
            // on te dynmaic properties of the packet.
            Packet = CreatePacket(Destination.Station.TriaLinkStation);

            // The slot takes exactly eight 32-bit words of raw packet data. A shorter packet
            // throws an index error.
            var entryPacket = TamRegister.GetScheduleEntryPacket(entry);
            var raw = Packet.GetRawData();

            entryPacket.Write(new[]
            {
                raw[0].AsInt32,
                raw[1].AsInt32,
                raw[2].AsInt32,
                raw[3].AsInt32,
                raw[4].AsInt32,
                raw[5].AsInt32,
                raw[6].AsInt32,
                raw[7].AsInt32,
            });
        }
    }
}
