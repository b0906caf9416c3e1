/*
 * Describes a schedule entry that writes several registers at once. CreatePacket wraps a
 * MemoryWritePacket, timed by RelativeSendTime, in a session packet for the destination station.
 */
using System.Collections.Generic;

using Melbenex.Tam.Messages;
using Melbenex.Tam.Registers;
using Melbenex.Tam.TamaVm;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Packets;

namespace Melbenex.Tam.Schedules
{
    /// <summary>
    /// Represents a <see cref="ScheduleEntry"/> to write register values.
    /// </summary>
    public sealed class WriteRegisterScheduleEntry : ScheduleEntry
    {
        /// <summary>Specifies the registers to write.</summary>
        public IList<ITamRegister> Registers { get; }

        /// <summary>Specifies the values to write.</summary>
        public IList<TamValue32> Values { get; }

        /// <inheritdoc/>
        protected override SessionPacket CreatePacket(ITriaLinkStation destination) => new SessionPacket(
            new TamaVmSessionInfo(destination.StationAddress.RawValue, 0))
        {
            new MemoryWritePacket(destination.GlobalStationAddress.RawValue, new TamValue32(RelativeSendTime), Invariant.Zero)
            {
                // Registers and Values go together into MultiRegisterWriteData for the
                // destination's global station address.
                Data = new MultiRegisterWriteData(destination.GlobalStationAddress.RawValue, 0, Registers, Values),
                SubLinkAddress = destination.StationAddress.TamValue,
            },
        };
    }
}
