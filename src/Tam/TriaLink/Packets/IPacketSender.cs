namespace Melbenex.TriaLink.Packets
{
    using Melbenex.TriaLink;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Represents a buffer of packets.
    /// </summary>
    /// <remarks>
    /// Used to buffer packets for delayed subscription replies.
    /// Used to stream commands to windupdrive.
    /// </remarks>
    interface IPacketReceiver
    {
        /// <summary>
        /// Receives a packet.
        /// </summary>
        /// <param name="packet">
        /// One single packet.
        /// </param>
        /// <returns>
        /// An indication of the reason if the packet has not been accepted and buffered.
        /// </returns>
        PacketRejections Receive(TamValue32[] packet);
    }
    
    /// <summary>
    /// Represents a buffer of packets.
    /// </summary>
    /// <remarks>
    /// Used to buffer packets for delayed subscription replies.
    /// Used to stream commands to windupdrive.
    /// </remarks>
    public interface IPacketSender : IEnumerable<TamValue32[]>, IDisposable
    {
        /// <summary>
        /// Occurs when one or more packets are buffered.
        /// </summary>
        event EventHandler PacketsAvailable;

        /// <summary>
        /// Gets a value indicating how many packets are currently buffered and can be dequeued.
        /// </summary>
        /// <remarks>
        /// If the number of available packets is zero, the buffer may be forcibly disabled.
        /// TAMexplorer queries on a 5 ms timer whether the buffer could be re-enabled.
        /// </remarks>
        int AvailableCount { get; }

        /// <summary>
        /// How many packets are dequeued at once if not explicitly specified.
        /// </summary>
        /// <remarks>
        /// By default, the chunk size is <see cref="int.MaxValue" />, meaning that the whole content is returned.
        /// </remarks>
        int DequeueChunkSize { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the buffer accepts packets to be buffered.
        /// </summary>
        /// <remarks>
        /// When the buffer is enabled again, old packets are deleted.
        /// </remarks>
        bool EnqueueEnabled { get; set; }

        /// <summary>
        /// Gets the timeout amount.
        /// </summary>
        TimeSpan Timeout { get; }

        /// <summary>
        /// Gets or sets a value indicating whether packets are forcibly dropped after a timout elapsed.
        /// </summary>
        bool TimeoutEnabled { get; set; }

        /// <summary>
        /// Gets a value indicating whether the <see cref="IPacketSender"/> has a timeout.
        /// </summary>
        bool HasTimeout { get; }

        /// <summary>
        /// Dequeues the first packets.
        /// </summary>
        /// <returns>A packet.</returns>
        TamValue32[] DequeueSingle();

        /// <summary>
        /// Dequeues available packets.
        /// </summary>
        /// <returns>An array of packet. None, one, or multiple packets.</returns>
        TamValue32[][] Dequeue();

        /// <summary>
        /// Dequeues a limited amount of packets.
        /// </summary>
        /// <param name="maxCount">The maximum return packet count.</param>
        /// <returns>An array of packets. None, one or multiple bytes.</returns>
        TamValue32[][] Dequeue(int maxCount);

        /// <summary>
        /// Gets the packets that are to be dequeued next.
        /// </summary>
        TamValue32[] Peek { get; }

        /// <summary>
        /// Skips a number of packets to be dequeued.
        /// </summary>
        /// <param name="count">
        /// Number of packets to skip.
        /// </param>
        /// <returns>
        /// Amount of packets actually skipped.
        /// </returns>
        int Skip(int count);
    }

    /// <summary>
    /// Represents reasons why a packet cannot be buffered.
    /// </summary>
    /// <remarks>
    /// These reasons are mutually exclusive.
    /// </remarks>
    [Flags]
    enum PacketRejections
    {
        /// <summary>
        /// The packet was accepted.
        /// </summary>
        None = 0,

        /// <summary>
        /// The buffer was full and packet also had already expired.
        /// </summary>
        TooLate = 1,

        /// <summary>
        /// The packet was too early.
        /// </summary>
        TooEarly = 2,

        /// <summary>
        /// The buffer not enabled.
        /// </summary>
        BufferDisabled = 4,
    }
}
