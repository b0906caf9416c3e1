using System;

using Melbenex.Tam.Registers;
using Melbenex.Tam.TamaVm;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;
using Melbenex.TriaLink.Registers;

namespace Melbenex.Tam.Schedules
{
    /// <summary>Represents an entry in a <see cref="TamSchedule"/>.</summary>
    /// <seealso cref="TamSchedule"/>
    public abstract class ScheduleEntry
    {
        protected abstract SessionPacket CreatePacket(ITriaLinkStation destination);

        internal SessionPacket Packet => CreatePacket(Destination);

        /// <summary>
        /// Gets the send time (relative to the schedule start in milliseconds).
        /// </summary>
        public int RelativeSendTime { get; }

        /// <summary>Gets the destination of the entry.</summary>
        public ITamDevice Destination { get; }

        internal void AppendTo(TamSchedule schedule, int index)
        {
#if DEBUG // won't be inlined if this code were part of the subclass
            if (RelativeSendTime != index * schedule.Device.PacketCycleTime)
            {
                throw new InvalidOperationException("Incremental entries must use relative time index * device.PacketCycleTime.");
            }
#endif
            var address = MemoryAddress32.Absolute(schedule.EntryRegister.Address.RawValue + (uint)index);
            schedule.Device.WriteMemoryInit(address, MessageType.ScheduleEntry, Packet.ToByteArray());
        }
    }
}
