using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Melbenex.TriaLink.Adapter
{
	/// <summary>Lists the data link layers a Tria-Link adapter may be connected with.</summary>
	[Flags]
	public enum DataLinkLayers : int
	{
		/// <summary>
		/// Lies outside every single flag, so it can be told apart from None, which means no layer
		/// at all.
		/// </summary>
		[Browsable(false)]
		Unspecified = int.MinValue,
		[Browsable(false)]
		None = 0,
		[Description("Melbenex devices over PCI")]
		TriaLink = 1,
		[Description("TD proprietary bus")]
		PalBus = 2,
		[Description("Simulation via P/Invoke")]
		Simulation = 4,
		/// <summary>
		/// Combined with DeviceUsb to form TriaLinkUsb; it is not offered alone.
		/// </summary>
		[Browsable(false)]
		TriaLinkUsbObserver = 8,
		[Description("Melbenex devices over Ethernet")]
		Network = 16,
		[Browsable(false)]
		DeviceUsb = 32,
		[Browsable(false)]
		Pipe = 64,
		/// <summary>
		/// Composite values are unions of single flags; test them with HasFlag or a mask, not with
		/// equality.
		/// </summary>
		[Description("Melbenex devices over USB")]
		TriaLinkUsb = DeviceUsb | TriaLinkUsbObserver,
		[Description("Melbenex devices w/o Ethernet")]
		TriaLinkLocal = TriaLink | TriaLinkUsb,
		/// <summary>
		/// Adds PalBus to TriaLinkLocal, but leaves out Simulation and Pipe.
		/// </summary>
		[Description("All devices w/o Ethernet")]
		AllLocal = TriaLinkLocal | PalBus,
		[Description("All Melbenex devices")]
		TriaLinkAll = TriaLinkLocal | Network,
		/// <summary>
		/// Leaves out Simulation and Pipe, so it does not cover every flag.
		/// </summary>
		[Description("All devices")]
		All = AllLocal | Network,
	}

	/// <summary>Lists the Tria-Link roles of connected Tria-Link devices.</summary>
	public enum TriaLinkRole : int
	{
		/// <summary>
		/// Unknown keeps the current role but still resets the adapter at startup, unlike
		/// Untouched.
		/// </summary>
		[Description("Leave adapter at current role and reset it at startup")]
		Unknown = 0,
		[Description("Master (only one is allowed per ring)")]
		Master = 1,
		[Description("Observer (Another adapter needs to be master. An adapter reset is done if the adapter is not currently observer.)")]
		Observer = 2,
		/// <summary>
		/// Neither changes the role nor resets the adapter.
		/// </summary>
		[Description("Leave adapter at current role")]
		Untouched = 3,
		[Browsable(false)]
		Unspecified = 4,
		/// <summary>
		/// Not the master of the ring: the role an unspecified adapter takes when another station is master.
		/// </summary>
		[Browsable(false)]
		Slave = 5,
	}

	/// <summary>Lists the sources a timestamp may be taken from.</summary>
	public enum TimestampSource : int
	{
		LocalBus = 0,
		Device = 1,
		/// <summary>Same as <see cref="LocalBus"/>: the adapter provides the time.</summary>
		Adapter = LocalBus,
	}

	/// <summary>Lists the ordering guarantees of received packets.</summary>
	public enum TriaLinkOrderingBias : int
	{
		/// <summary>
		/// Tells consumers how far they can rely on the order in which packets are dequeued.
		/// </summary>
		None = 0,
		BaseBin = 1,
		Monotonic = 2,
	}

	/// <summary>Represents the site hosting a Tria-Link adapter.</summary>
	public interface IAdapterSite
	{
		object Foundation { get; }
	}

	/// <summary>Represents a packet queue.</summary>
	public interface IFifo
	{
		/// <summary>Retrieves the number of packets in the queue.</summary>
		int Count { get; }
	}

	/// <summary>Observes adapters that are plugged in while running.</summary>
	public interface IHotPlugObserver
	{
		bool SuppressHotPlug { get; }

		/// <summary>
		/// Returns whether the observer took the newly plugged adapter.
		/// </summary>
		bool Plug(ITriaLinkAdapter adapter);
	}

	/// <summary>Represents a queue of received packets.</summary>
	public interface IRxFifo : IFifo
	{
		event EventHandler PacketsReceived;

		/// <summary>
		/// When false, PacketsReceived is not raised and the queue has to be polled.
		/// </summary>
		bool NotificationSupported { get; }

		/// <summary>
		/// Removes and returns one packet as an array of 32-bit words.
		/// </summary>
		TamValue32[] Dequeue();

		/// <summary>
		/// Removes and returns all queued packets at once.
		/// </summary>
		TamValue32[][] Flush();

		void Clear();

		TriaLinkOrderingBias OrderingBias { get; }
	}

	/// <summary>Represents a queue of packets to transmit.</summary>
	public interface ITxFifo : IFifo
	{
		/// <summary>
		/// Check before enqueuing, so that no packet is offered to a full queue.
		/// </summary>
		bool IsFull { get; }

		void Enqueue(TamValue32[] packet);

		/// <summary>
		/// Only the first length entries of packets are enqueued.
		/// </summary>
		void Enqueue(TamValue32[][] packets, int length);
	}

	/// <summary>Represents a queue of packets to transmit via SDRAM.</summary>
	public interface ISdramTxFifo : IFifo
	{
		bool IsFull { get; }

		void Enqueue(uint packetAddress, TamValue32[] packet);

		/// <summary>
		/// The packets are written starting at packetBaseAddress in SDRAM.
		/// </summary>
		void Enqueue(uint packetBaseAddress, TamValue32[][] packets);

		/// <summary>
		/// Marked as an error so that code still using it fails to compile.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use the PacketCapacity of the TableFeedersDevice.", true)]
		uint PacketCapacity { get; }
	}

	/// <summary>Represents a Tria-Link.</summary>
	public interface ITriaLink : IDisposable
	{
		ITriaLinkAdapter Adapter { get; }

		DataLinkLayers DataLinkLayer { get; }

		double TickTime { get; }

		uint IsochronousBasePeriod { get; }

		int DefaultTimeout { get; }

		/// <summary>
		/// Limits how many sessions can be open at once; the related thresholds apply across the
		/// whole link and when no conflicts occur.
		/// </summary>
		int SessionThreshold { get; }

		int GlobalSessionThreshold { get; }

		int SessionThresholdWhenNoConflicts { get; }

		IRxFifo RxAsyFifo { get; }

		IRxFifo RxIsoFifo { get; }

		ITxFifo TxAsyFifo { get; }

		ITxFifo TxIsoFifo { get; }

		/// <summary>
		/// The boot manager drives this link with the given protocol.
		/// </summary>
		BootManager CreateBootManager(ITriaLinkBootProtocol protocol);

		event EventHandler Disposed;

		bool SupportsPeriphery { get; }

		bool SupportsAddressControl { get; }

		bool IsSynchronized { get; }

		bool AdapterIsStation { get; }

		TimestampSource TimestampSourcePriority { get; }

		bool LocalBusAccessIsCpuBound { get; }

		string Name { get; }
	}

	/// <summary>Represents a Tria-Link device adapter.</summary>
	public interface ITriaLinkAdapter : IDisposable
	{
		TriaLinkRole Role { get; }

		bool CanChangeRole { get; }

		int DefaultTimeout { get; }

		ITriaLink Link { get; }

		void Reset(TriaLinkRole role);

		void Reset();

		/// <summary>Retrieves the state whether the device has an SDRAM packet feeder.</summary>
		bool HasSdramFifo { get; }

		/// <summary>Retrieves SDRAM access.</summary>
		ISdramTxFifo SdramFifo { get; }

		bool SupportsTime { get; }

		Timestamp CurrentTime { get; }

		string Name { get; }

		string Description { get; }

		object Site { get; }

		DataLinkLayers PhysicalLayer { get; }

		bool IsHosted { get; }

		string SlownessReason { get; }

		IReadOnlyList<ITriaLink> Links { get; }

		event EventHandler Disposed;

		/// <summary>
		/// Marked as an error; the value now lives on ITriaLink.
		/// </summary>
		[Obsolete("Get the property from the Link.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		TimestampSource TimestampSourcePriority { get; }

		[Obsolete("Get the property from the Link.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool LocalBusAccessIsCpuBound { get; }
	}

	/// <summary>
	/// Specifies which aspect of a Tria-Link station within a device a Tria-Link packet
	/// refers to.
	/// </summary>
	/// <remarks>Use when dealing with internal Tria-Link header fields.</remarks>
	internal enum ManagementDeviceAddress : ushort
	{
		/// <summary>
		/// The packet is directed as may be appropriate for the given Tria-Link packet type.
		/// </summary>
		Broadcast = 0,

		/// <summary>
		/// The packet is directed to the control and status part of the master device.
		/// </summary>
		Link2 = 64,

		/// <summary>
		/// The packet is directed to the control and status part of the first slave connected to
		/// the master device's secondary Tria-Link port.
		/// </summary>
		Link4 = 128
	}

	/// <summary>
	/// Register numbers inside the physical-link peripheral device.
	/// </summary>
	internal enum PhysicalLinkDeviceAddress : byte
	{
		BasicControl = 0,
		BasicStatus = 1,
		BasicInterrupt = 27
	}
}
