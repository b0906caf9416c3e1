using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using Melbenex.Threading;
using Melbenex.TriaLink.Adapter.Serial;
using Microsoft.Win32.SafeHandles;
using static System.FormattableString;

namespace Melbenex.TriaLink.Adapter.Pci.Native {
	/// <summary>
	/// Base of the adapters that reach a Tria-Link PCI card through its Windows driver: owns the device handle
	/// and the card memory that the driver mapped into this process.
	/// </summary>
	public abstract class PciAdapter : IDisposable {
		/// <summary>The vendor id of the cards.</summary>
		const uint VendorId = 0x1618;

		/// <summary>The device type of the driver's control codes.</summary>
		const uint DeviceType = 0xABBA;

		// The driver's control codes in the Windows CTL_CODE layout, beside the timestamp (0x800) and
		// interrupt (0x803) codes of the adapter.
		const uint IoctlMapMemory = (DeviceType << 16) | (1u << 14) | (0x801 << 2);
		const uint IoctlUnmapMemory = (DeviceType << 16) | (1u << 14) | (0x802 << 2);

		/// <summary>The number of values that the driver returns on mapping: the dual-port RAM address, the DMA memory address and the flags.</summary>
		const int MappedValueCount = 3;

		bool _disposed;

		/// <param name="deviceHandle">The open driver handle.</param>
		/// <param name="devInst">The device instance handle of the card.</param>
		/// <param name="memory">The dual-port RAM of the card.</param>
		/// <param name="dmaMemory">The DMA memory, or <c>null</c> if the driver provides none.</param>
		/// <param name="isOverlappedHandle">Whether the handle was opened for overlapped requests.</param>
		protected PciAdapter(SafeFileHandle deviceHandle, uint devInst, NativeMemory memory, NativeMemory dmaMemory, bool isOverlappedHandle) {
			DeviceHandle = deviceHandle ?? throw new ArgumentNullException(nameof(deviceHandle));
			Memory = memory ?? throw new ArgumentNullException(nameof(memory));
			DmaMemory = dmaMemory;
			IsOverlappedHandle = isOverlappedHandle;
			Site = NativeMethods.TryGetBusLocation(devInst, out var bus, out var slot)
				? new PciSite(bus, slot)
				: (object)Invariant($"PCI device {devInst}");
		}

		~PciAdapter() {
			Dispose(false);
		}

		/// <summary>The driver handle.</summary>
		protected SafeFileHandle DeviceHandle { get; }

		/// <summary>Whether requests on <see cref="DeviceHandle"/> may complete later.</summary>
		protected bool IsOverlappedHandle { get; }

		/// <summary>The dual-port RAM of the card, by word.</summary>
		protected internal NativeMemory Memory { get; }

		/// <summary>The DMA memory of the card, by word, or <c>null</c>.</summary>
		protected internal NativeMemory DmaMemory { get; }

		/// <summary>Gets where the card sits.</summary>
		public object Site { get; }

		/// <summary>No name is known for the card.</summary>
		public string Name => null;

		/// <summary>No description is known for the card.</summary>
		public string Description => null;

		/// <summary>The single link of the card.</summary>
		public IReadOnlyList<ITriaLink> Links => new ReadOnlyCollection<ITriaLink>(new[] { ((ITriaLinkAdapter)this).Link });

		/// <summary>A card is a Tria-Link adapter.</summary>
		public DataLinkLayers PhysicalLayer => DataLinkLayers.TriaLink;

		[Obsolete("Get the property from the Link.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool LocalBusAccessIsCpuBound => TriaLinkSerialPortAdapter.ThrowLocalBusAccessIsCpuBoundDeprecation();

		/// <summary>Raised when the adapter was disposed.</summary>
		public event EventHandler Disposed;

		/// <summary>Asks the driver to map the card memory into this process.</summary>
		/// <param name="deviceHandle">The open driver handle.</param>
		/// <param name="isOverlappedHandle">Whether the handle was opened for overlapped requests.</param>
		/// <returns>The address of the dual-port RAM, the address of the DMA memory (0 if none) and the flags (bit 0: interrupts).</returns>
		/// <exception cref="TriaLinkAdapterException">The driver refused.</exception>
		protected static unsafe long[] MapAdapterMemory(SafeFileHandle deviceHandle, bool isOverlappedHandle) {
			var addresses = new long[MappedValueCount];
			var size = addresses.Length * sizeof(long);
			bool succeeded;
			int returned;
			if (isOverlappedHandle) {
				// An event whose low bit is set keeps the completion off the thread pool, so the result is waited for here.
				using (var done = new ManualResetEvent(false)) {
					var overlapped = (NativeOverlapped*)Marshal.AllocHGlobal(sizeof(NativeOverlapped));
					try {
						*overlapped = new NativeOverlapped { EventHandle = new IntPtr(done.SafeWaitHandle.DangerousGetHandle().ToInt64() | 1) };
						succeeded = NativeMethods.DeviceIoControl(deviceHandle, IoctlMapMemory, IntPtr.Zero, 0, addresses, size, out returned, (IntPtr)overlapped)
							|| Marshal.GetLastWin32Error() == 997 && NativeMethods.GetOverlappedResult(deviceHandle, (IntPtr)overlapped, out returned, true);
					} finally {
						Marshal.FreeHGlobal((IntPtr)overlapped);
					}
				}
			} else {
				succeeded = NativeMethods.DeviceIoControl(deviceHandle, IoctlMapMemory, IntPtr.Zero, 0, addresses, size, out returned, IntPtr.Zero);
			}
			if (!succeeded)
				throw new TriaLinkAdapterException("The driver did not map the card memory.", new Win32Exception(Marshal.GetLastWin32Error()));
			if (returned < size)
				throw new TriaLinkAdapterException(Invariant($"The driver returned {returned} bytes instead of {size} on mapping the card memory."));
			return addresses;
		}

		/// <summary>Lists the Tria-Link PCI cards present.</summary>
		/// <returns>Pairs of device instance id and device instance handle.</returns>
		/// <exception cref="TriaLinkAdapterException">The devices could not be listed.</exception>
		protected static IEnumerable<KeyValuePair<string, uint>> QueryDeviceIds() {
			try {
				return NativeMethods.QueryPciDevices(Invariant($"PCI\\VEN_{VendorId:X4}&"));
			} catch (Win32Exception ex) {
				throw new TriaLinkAdapterException("Failed to list the PCI devices.", ex);
			}
		}

		/// <summary>Takes the system-wide lock of the card at a bus location, so that one process at a time uses it.</summary>
		/// <returns>The lock; dispose it to release the card.</returns>
		internal static ThreadSafeMutex GetLock(uint bus, uint busDevice, uint busFunction, uint slot) =>
			new ThreadSafeMutex(Invariant($"Melbenex.TriaLink.PCI.{bus}.{busDevice}.{busFunction}.{slot}"));

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>Releases the mapped memory and the driver handle.</summary>
		protected virtual void Dispose(bool disposing) {
			if (_disposed)
				return;
			_disposed = true;
			if (!DeviceHandle.IsClosed) {
				NativeMethods.DeviceIoControl(DeviceHandle, IoctlUnmapMemory, IntPtr.Zero, 0, null, 0, out _, IntPtr.Zero);
				DeviceHandle.Dispose();
			}
			if (disposing)
				Disposed?.Invoke(this, EventArgs.Empty);
		}
	}
}
