/*
 * Declares a packet type holding one service flag mask, bit 8 (0x100).
 */
using Melbenex.TriaLink.Services;

namespace Melbenex.TriaLink.Packets
{
    internal sealed class TimeUpdatePacket : Packet
    {
        private static class ServiceMasks
        {
            public const uint UseTimestamp = 1 << 8;
        }
    }
}
