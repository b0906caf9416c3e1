#pragma warning disable CA1812 // Class is never instantiated

namespace Melbenex.TriaLink.Packets;

/// <summary>
/// Provides sending side access to the packet exchanged between two stations during a timeupdate service.
/// Detailed description of the packet format can be found in the <a href="initial.htm">Melbenex Communication Reference Manual</a>.
/// </summary>
internal sealed class TimeUpdatePacket : Packet
{
    public TimeUpdatePacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, EtherCatTime time)
        : base(source, destination, false)
    {
        // Word 1 holds the service code 66. The timestamped constructor adds the UseTimestamp flag
        // on top of it.
        this[1] = (TamValue32)66u;
        // The time takes two 32-bit words, written into words 2 and 3.
        var times = (TamValue32Pair)time;
        this[2] = times.Value0;
        this[3] = times.Value1;
    }

    public TimeUpdatePacket(TriaLinkEndPoint source, TriaLinkEndPoint destination, EtherCatTime time, Timestamp currentTime)
        : this(source, destination, time)
    {
        // Bit 8 tells the receiver that word 4 holds a timestamp. Packets built without it leave
        // word 4 unset.
        this[1] = (TamValue32)((uint)this[1] | ServiceMasks.UseTimestamp);
        this[4] = (TamValue32)currentTime;
    }

    private static class ServiceMasks
    {
        public const uint UseTimestamp = 0x100;
    }
}
