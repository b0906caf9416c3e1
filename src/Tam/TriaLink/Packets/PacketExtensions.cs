namespace Melbenex.TriaLink.Packets;

/// <summary>
/// Provides additional methods for <see cref="TamValue32"/> arrays.
/// </summary>
public static class PacketExtensions
{
    /// <summary>
    /// Gets the timestamp value of the given packet.
    /// </summary>
    /// <param name="packet">The packet to determine its timestamp.</param>
    /// <returns>Value of the timestamp header field.</returns>
    public static Timestamp Timestamp(this TamValue32[] packet) => new(packet[2]);
}
