/*
 * Opens a Tria-Link PCI card through its Windows device interface, maps its dual-port RAM and
 * optional DMA memory, and builds the link FIFOs and SDRAM FIFO over that memory. Receive FIFOs
 * use DMA when the DMA memory passes a round-trip self-test, otherwise they read the dual-port RAM
 * directly. Interrupts arrive as overlapped IOCTL completions on the thread pool; each runs the
 * handlers registered per interrupt bit, re-enables the handled bits and posts a new request. The
 * dispatch array is the lock shared by registration, interrupt completion and Dispose.
 */
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Adapter.Pci.Native;
using Melbenex.TriaLink.Adapter.Serial;
using Melbenex.TriaLink;
using Melbenex.Threading;
using Melbenex;

namespace Melbenex.TriaLink.Adapter.Pci.Native {
	/// <summary>
	/// Provides Tria-Link communication through a <see cref="PciAdapter">PCI
	/// adapter</see>.
	/// </summary>
	/// <remarks>
	/// A Tria-Link PCI adapter only provides Tria-Link but no Ethernet communication,
	/// therefore it needs changing the link role to Observer of the message handler
	/// in order to do a single Tria-Link pass of Ethernet communication.
	/// As long as no messages are handled Tria-Link communication is performed by
	/// the Ethernet communication.
	/// </remarks>
	public sealed class TriaLinkPciAdapter : PciAdapter, ITriaLinkAdapter {
		#region DMA

		/// <summary>
		/// Register addresses used as indexes into the mapped dual-port Memory; in the interrupt
		/// mask register a set bit disables that interrupt.
		/// </summary>
		private const uint DpramTriaLinkResetAddress = 1024;
		private const uint DpramObserverAddress = 1025;
		private const uint DpramTimestampAddress = 1029;
		private const uint DpramInterruptMaskAddress = 1089;

		/// <summary>
		/// Main control holds the DmaTransfer enable bits; the manual registers drive single
		/// transfers in ExecuteManualDma, and the Rx tail registers are handed to RxDmaFifo.
		/// </summary>
		private const uint DpramDmaMainControlAddress = 1536;
		private const uint DpramDmaManualControlAddress = 1540;
		private const uint DpramDmaManualStatusAddress = 1541;
		private const uint DpramDmaManualAddressAddress = 1542;
		private const uint DpramDmaRxAsyTail = 1549;
		private const uint DpramDmaRxIsoTail = 1551;
		private const uint DpramDmaTxAsyHead = 1552;
		private const uint DpramDmaTxIsoHead = 1554;
		private const uint DpramDmaSdramHead = 1556;

		/// <summary>
		/// Bases of the SDRAM address FIFO, the SDRAM data FIFO, and the first of four link FIFOs.
		/// </summary>
		private const uint DpramSdramBaseAddress = 24576; // 0x00006000
		private const uint DpramSdramDataBaseAddress = 28672;
		private const uint DpramTriaLinkBaseAddress = 32768;

		private const uint FifoSize = 0x800;
		private const uint FifoOffset = 0x1000;

		/// <summary>
		/// Bits of the DMA main control register; EnableDma and DisableDma mask values to the low
		/// 16 bits, so All covers every enable bit at once.
		/// </summary>
		[Flags]
		private enum DmaTransfer : uint {
			RxAsynchron = 1,
			RxIsochron = 2,
			TxAsynchron = 4,
			TxIsochron = 8,
			Sdram = 16,
			Timestamp = 32,
			ManualRange = 64,
			All = 0xFFFF
		}
		#endregion DMA


		#region IO Constants

		/// <summary>
		/// Device interface class that NativeMethods.GetDeviceInterface resolves to a path.
		/// </summary>
		private static readonly Guid DeviceInterfaceGuid = new Guid(0x2E7CE856, 0x0EF6, 0x4d91, 0x8C, 0x0F, 0x02, 0x7A, 0x44, 0x3E, 0xB5, 0x75);
		private const uint TriaLinkPciDevice = 0xABBA;
		private const uint IoctlReadTimestampFunc = 0x800;
		private const uint IoctlNotifyInterruptFunc = 0x803;

		/// <summary>
		/// Built in the Windows CTL_CODE layout: device type from bit 16, read access at bit 14,
		/// function from bit 2, buffered method 0; 0xABBA0000 | 0x4000 | 0x2000 gives 0xABBA6000,
		/// and function 0x803 gives 0xABBA600C.
		/// </summary>
		private const uint IoctlReadTimestamp = (TriaLinkPciDevice << 16) | (1u << 14) | (IoctlReadTimestampFunc << 2);
		private const uint IoctlNotifyInterrupt = (TriaLinkPciDevice << 16) | (1u << 14) | (IoctlNotifyInterruptFunc << 2);

		#endregion IO Constants


		// constructors
		private TriaLinkPciAdapter(SafeFileHandle deviceHandle, bool useInterrupt, uint devInst, NativeMemory dpram, NativeMemory dmaMem)
			: base(deviceHandle, devInst, dpram, dmaMem, useInterrupt) {
			// Posts InterruptCallbackCount overlapped requests up front; each successful
			// completion posts one replacement, so the number pending stays constant.
			if (SupportsInterrupts) {
				for (int i = 0; i < InterruptCallbackCount; i++) {
					RegisterInterruptCallback();
				}
			} else {
				Log.Inform("{0}: PCI interrupt is not supported.", Site);
			}
			IRxFifo rxAsynchron = null;
			IRxFifo rxIsochron = null;
			ITxFifo txAsynchron = null;
			ITxFifo txIsochron = null;

			// The four link FIFOs sit 0x1000 apart, matching FifoOffset, each created with
			// FifoSize.
			uint dpramTriaLinkRxAsynchronAddress = DpramTriaLinkBaseAddress;
			uint dpramTriaLinkRxIsochronAddress = 36864; // 0x9000U;
			uint dpramTriaLinkTxAsynchronAddress = 40960; // 0xA000U;
			uint dpramTriaLinkTxIsochronAddress = 45056; // 0xB000U;

			// DMA receive FIFOs are used only when DMA memory was mapped and the self-test passes;
			// otherwise the null locals fall back to DPRAM FIFOs below. The isochronous receive
			// FIFO gets None, so it never raises PacketsReceived.
			if (dmaMem != null) {
				if (this.DmaSelfTest()) {
					rxAsynchron = new RxDmaFifo(this, Memory, DpramDmaRxAsyTail, DmaMemory, dpramTriaLinkRxAsynchronAddress, FifoSize, InterruptStatus.RxAsyFifoNotEmpty);
					rxIsochron = new RxDmaFifo(this, Memory, DpramDmaRxIsoTail, DmaMemory, dpramTriaLinkRxIsochronAddress, FifoSize, InterruptStatus.None);
					EnableDma(DmaTransfer.RxAsynchron | DmaTransfer.RxIsochron);
				} else {
					Log.Warn("{0}: Tria-Link adapter DMA doesn't work. Please check for more recent firmware.", Site);
				}
			}

			// SdramFifo takes its size from the address TxFifo, so both share FifoSize and the
			// same packet slots.
			if (_sdramFifo == null)
				_sdramFifo = new SdramFifo(Memory, DpramSdramDataBaseAddress, new TxFifo(Memory, DpramSdramBaseAddress, FifoSize));

			// Alternative use software solution
			_link = new NativeTriaLink(this, rxAsynchron ?? new RxDpramFifo(this, Memory, dpramTriaLinkRxAsynchronAddress, FifoSize, InterruptStatus.RxAsyFifoNotEmpty), rxIsochron ?? new RxDpramFifo(this, Memory, dpramTriaLinkRxIsochronAddress, FifoSize, InterruptStatus.None), txAsynchron ?? new TxFifo(Memory, dpramTriaLinkTxAsynchronAddress, FifoSize), txIsochron ?? new TxFifo(Memory, dpramTriaLinkTxIsochronAddress, FifoSize));
		}

		/// <summary>
		/// Opens one device and returns the adapter, or null after appending the reason to
		/// failures, so one bad card does not stop enumeration. The handle is first opened for
		/// overlapped I/O; if it cannot be bound to the thread pool it is reopened synchronously
		/// with interrupts off. The mapped values are read as dual-port RAM address, DMA memory
		/// address, and a flag word whose bit 0 must be set to keep interrupts.
		/// </summary>
		private static TriaLinkPciAdapter Create(KeyValuePair<string, uint> deviceId, IList<TriaLinkAdapterException> failures) {
			string interfacePath = NativeMethods.GetDeviceInterface(DeviceInterfaceGuid, deviceId.Key);
			if (interfacePath == null) {
				failures.Add(new TriaLinkAdapterException("Failed to retrieve interface for device " + deviceId.Key + "."));
				return null;
			}
			SafeFileHandle deviceHandle = NativeMethods.CreateFile(interfacePath, FileAccess.ReadWrite,
				FileShare.None, IntPtr.Zero, FileMode.Open, FileOptions.Asynchronous, IntPtr.Zero);
			if (deviceHandle == null || deviceHandle.IsInvalid) {
				failures.Add(CreateExceptionForLastHr("Failed to connect to PCI adapter OS device."));
				return null;
			}
			bool useInterrupt;
			// Binding sends overlapped completions of this handle to thread-pool threads, which is
			// how OnInterrupt gets called.
			if (ThreadPool.BindHandle(deviceHandle)) {
				useInterrupt = true;
			} else {
				Log.Complain("Interrupts are disabled for device {0} since we couldn't bind to the thread pool.", deviceId.Key);
				useInterrupt = false;
				deviceHandle.Close();
				deviceHandle = NativeMethods.CreateFile(interfacePath, FileAccess.ReadWrite,
					FileShare.None, IntPtr.Zero, FileMode.Open, FileOptions.None, IntPtr.Zero);
				if (deviceHandle == null || deviceHandle.IsInvalid) {
					failures.Add(CreateExceptionForLastHr("Failed to connect to PCI adapter OS device."));
					return null;
				}
			}
			long[] addresses;
			try {
				addresses = MapAdapterMemory(deviceHandle, useInterrupt);
			} catch (TriaLinkAdapterException ex) {
				// Closed here because no adapter will own the handle.
				deviceHandle.Close();
				failures.Add(new TriaLinkAdapterException("Failed to map dual-port RAM into user space.", ex));
				return null;
			}
			var dpram = new NativeMemory(new IntPtr(addresses[0]));
			var dmaMemory = addresses[1];
			NativeMemory dmaMem;
			// A DMA address of zero or less means no DMA memory, leaving dmaMem null so the
			// constructor skips the self-test.
			if (dmaMemory > 0) {
				dmaMem = new NativeMemory(new IntPtr(dmaMemory));
			} else {
				dmaMem = null;
			}
			if (useInterrupt && (addresses[2] & 1) == 0)
				useInterrupt = false;

			// Constructor failures, such as a rejected interrupt registration, are recorded rather
			// than thrown.
			try {
				return new TriaLinkPciAdapter(deviceHandle, useInterrupt, deviceId.Value, dpram, dmaMem);
			} catch (TriaLinkAdapterException ex) {
				failures.Add(ex);
			}
			return null;
		}

		/// <summary>
		/// Keeps ids whose four characters at index 17 differ from "ABBA"; Substring throws if the
		/// id has fewer than 21 characters.
		/// </summary>
		private static bool AdapterProvidesLink(KeyValuePair<string, uint> pair) {
			return pair.Key.Substring(17, 4) != "ABBA";
		}

		/// <summary>
		/// Retrieve all Tria-Link PCI adapters belonging to the computer.
		/// </summary>
		/// <param name="host">
		/// Only required on polled devices: In an Excel host, for example, the host container
		/// has to be provided.
		/// </param>
		/// <param name="failures">
		/// Adapters that match the criteria, but fail to open, are added to this collection.
		/// </param>
		/// <returns>A collection of Tria-Link adapters.</returns>
		public static IEnumerable<ITriaLinkAdapter> FindTriaLinkAdapters(IContainer host, IList<TriaLinkAdapterException> failures) {
			// The native path runs on Windows 7 or newer when the OS is 64-bit or the
			// obsolete-driver setting is off; every other case goes to the older PCI finder.
			// ToArray opens every device now, so failures is filled before this returns.
			if (NativeMethods.IsWindows7OrNewer) {
				if (Environment.Is64BitOperatingSystem || !Properties.Settings.Instance.UseObsoleteDriver) {
					return
						(from deviceId in QueryDeviceIds().Where(AdapterProvidesLink).ToArray()
						select Create(deviceId, failures)).Where(adapter => adapter != null).ToArray();
				}
			}
			return FindKitharaAdapters(host, failures);
		}
		#region IDisposable

		/// <summary>
		/// _disposed is set under InterruptGate so an interrupt completion checking it afterwards
		/// cannot clear mask bits once all interrupts are masked. DMA is then switched off before
		/// WaitForDma writes to the dual-port RAM. base.Dispose runs on every call, even repeated
		/// ones.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!_disposed) {
				lock (InterruptGate) {
					_disposed = true;
					if (SupportsInterrupts) {
						Memory[DpramInterruptMaskAddress] = 0xFFFFFFFF; // All interrupts off.
					}
				}
				if (DmaMemory != null) {
					DisableDma(DmaTransfer.All);
					WaitForDma();
				}
			}
			// Release unmanaged resources
			base.Dispose(disposing);
		}
		#endregion IDisposable


		#region private

		/// <summary>
		/// The dispatch array doubles as the lock object, so it must not be replaced.
		/// </summary>
		private object InterruptGate { get { return _interruptDispatchVector; } }

		internal bool SupportsInterrupts { get { return IsOverlappedHandle; } }

		/// <summary>
		/// Reads the last Win32 error, so it must be called straight after the failing native call.
		/// </summary>
		private static TriaLinkAdapterException CreateExceptionForLastHr(string message) {
			var inner = Marshal.GetExceptionForHR(Marshal.GetHRForLastWin32Error(), NativeMethods.IgnoreErrorInfo);
			return new TriaLinkAdapterException(message, inner);
		}

		private readonly ITriaLink _link;
		private ISdramTxFifo _sdramFifo;
		private bool _disposed;
		/// <summary>
		/// One handler per interrupt bit, indexed by InterruptStatus: four slots for values 0 to 3.
		/// SdramFifoNotFull and None have no slot and would index out of range.
		/// </summary>
		private readonly Func<bool>[] _interruptDispatchVector = new Func<bool>[(int)InterruptStatus.TxIsoFifoNotFull + 1];

		/// <summary>
		/// Number of interrupt callbacks. Each time a callback returns, it is possible that the driver looses an event.
		/// </summary>
		private const int InterruptCallbackCount = 10;

		private static IEnumerable<ITriaLinkAdapter> FindKitharaAdapters(IContainer host, IList<TriaLinkAdapterException> failures) {
			return Pci.TriaLinkPciAdapter.FindTriaLinkAdapters(host, failures);
		}

		/// <summary>
		/// Callback for interrupt handling.  Interprets the pci result
		/// of the driver's interrupt status and dispatches to an
		/// event of the Tria-Link Fifo.
		/// </summary>
		/// <param name="ex">
		/// The failure when retrieving the interrupt, if any.
		/// </param>
		/// <param name="outBuffer">The driver's interrupt status.</param>
		private void OnInterrupt(Exception ex, uint[] outBuffer) {
			// An error is logged and no replacement request is posted.
			if (ex != null) {
				Log.Complain("Failure when retrieving PCI interrupt.", ex);
				return;
			}
			// Bit i of the driver's status selects slot i; status 0b0101 runs the handlers in
			// slots 0 and 2 if registered.
			uint pendingEvents = outBuffer[0];
			uint triggeredEvents = 0;
			for (int i = 0; i < _interruptDispatchVector.Length; i++) {
				var mask = 1u << i;
				if ((pendingEvents & mask) != 0) {
					var action = _interruptDispatchVector[i];
					if (action != null) {
						if (action()) {
							triggeredEvents |= mask;
						}
					}
				}
			}
			// Only bits whose handler returned true are cleared in the mask, re-enabling those
			// interrupts; bits with no handler or a false result stay as they are. Skipped after
			// Dispose so the all-off mask remains.
			lock (InterruptGate) {
				if (!_disposed) {
					Memory[DpramInterruptMaskAddress] &= ~triggeredEvents;
				}
			}

			// Renew callback.
			try {
				RegisterInterruptCallback();
			} catch (TriaLinkAdapterException ex2) {
				Log.Complain(ex2);
			}
		}

		/// <summary>
		/// Posts one overlapped notify IOCTL with a four-byte output buffer; on completion
		/// OnInterrupt receives that buffer or the failure. A COMException from PostProcess becomes
		/// a TriaLinkAdapterException.
		/// </summary>
		private void RegisterInterruptCallback() {
			var outBuffer = new uint[1];
			using (var helper = OverlappedHelper.Create(outBuffer, sizeof(uint), OnInterrupt)) {
				var lpOverlapped = helper.NativeOverlapped;
				bool result = NativeMethods.NotifyInterrupt(DeviceHandle, IoctlNotifyInterrupt,
					IntPtr.Zero, 0, outBuffer, sizeof(uint), IntPtr.Zero, lpOverlapped);
				try {
					helper.PostProcess(result);
				} catch (COMException inner) {
					throw new TriaLinkAdapterException("Failed to register interrupt callback.", inner);
				}
			}
		}

		/// <summary>
		/// Runs one manual transfer and returns whether the card both started and finished it. The
		/// address register packs the dual-port address in the upper 16 bits and the DMA address in
		/// the lower, so 2 and 5 give 0x00020005. Control is wordSize with bit 17 set, plus bit 16
		/// for write. Status is polled up to 1000 times to become nonzero, control is set to 1,
		/// then status is polled to return to zero.
		/// </summary>
		private bool ExecuteManualDma(uint dpramAddress, uint dmaAddress, bool write, uint wordSize) {
			this.EnableDma(DmaTransfer.ManualRange);

			this.Memory[DpramDmaManualAddressAddress] = (dpramAddress << 16) + dmaAddress;
			uint control = wordSize | 0x00020000;
			if (write) {
				control |= 0x00010000;
			}
			this.Memory[DpramDmaManualControlAddress] = control;

			var loop = 1000;
			while (this.Memory[DpramDmaManualStatusAddress] == 0 && loop-- > 0) {
				// Wait
			}
			bool result = this.Memory[DpramDmaManualStatusAddress] != 0;
			this.Memory[DpramDmaManualControlAddress] = 0x00000001;
			if (result) {
				loop = 1000;
				while (this.Memory[DpramDmaManualStatusAddress] != 0 && loop-- > 0) {
					// Wait
				}
				result = this.Memory[DpramDmaManualStatusAddress] == 0;

				// Do some PCI reads to make sure that th DMA is really committed.
				// Actually the above loop is waiting too long.
				for (int i = 0; i < 28; i++) {
					// Each read is discarded; only the bus access matters.
					_ = this.Memory[0];
				} // for
			}

			this.DisableDma(DmaTransfer.ManualRange);
			return result;
		} // ExecuteManualDma()

		/// <summary>
		/// One write to dual-port word 0, done in Dispose after DMA is disabled.
		/// </summary>
		private void WaitForDma() {
			this.Memory[0] = 0;
		} // WaitForDma()

		/// <summary>
		/// Read-modify-write of the main control register, so transfers enabled earlier stay
		/// enabled; DisableDma clears bits the same way.
		/// </summary>
		private void EnableDma(DmaTransfer transfers) {
			uint bits = (uint)transfers & 0xFFFF;
			uint ctrl = this.Memory[DpramDmaMainControlAddress];
			this.Memory[DpramDmaMainControlAddress] = ctrl | bits;
		} // EnableDma()

		private void DisableDma(DmaTransfer transfers) {
			uint bits = (uint)transfers & 0xFFFF;
			uint ctrl = this.Memory[DpramDmaMainControlAddress];
			this.Memory[DpramDmaMainControlAddress] = ctrl & ~bits;
		} // DisableDma()

		/// <summary>
		/// Tests both directions with one word: a pattern in dual-port word 0 must reach DMA word 0
		/// with write set, and a pattern in DMA word 0 must reach dual-port word 0 with write
		/// clear. The barriers keep the preparing writes ahead of each transfer.
		/// </summary>
		private bool DmaSelfTest() {
			this.Memory[0] = 0x00001267;
			this.DmaMemory[0] = 0;
			Thread.MemoryBarrier();
			bool result = this.ExecuteManualDma(0, 0, true, 1);
			Thread.MemoryBarrier();
			result &= this.DmaMemory[0] == 0x00001267;

			this.Memory[0] = 0;
			this.DmaMemory[0] = 0x00001267;
			Thread.MemoryBarrier();
			result &= this.ExecuteManualDma(0, 0, false, 1);
			result &= this.Memory[0] == 0x00001267;
			return result;
		} // DmaSelfTest()

		/// <summary>
		/// Installs the only handler allowed for an interrupt bit and clears its mask bit to enable
		/// it; a second registration for that bit throws until UnregisterInterruptHandler removes
		/// the handler and sets the mask bit again.
		/// </summary>
		internal void RegisterInterruptHandler(InterruptStatus interrupt, Func<bool> handler) {
			if (!this.SupportsInterrupts)
				throw new NotSupportedException("Interrupts unsupported on this Tria-Link PCI adapter.");
			lock (InterruptGate) {
				if (_interruptDispatchVector[(int)interrupt] != null) {
					throw new InvalidOperationException("Only one handler is allowed per interrupt.");
				}
				_interruptDispatchVector[(int)interrupt] = handler;
				Memory[DpramInterruptMaskAddress] &= ~(1u << (int)interrupt);
			}
		}

		/// <summary>
		/// Throws when the slot is empty, so each unregister must match an earlier register.
		/// </summary>
		internal void UnregisterInterruptHandler(InterruptStatus interrupt) {
			if (!this.SupportsInterrupts)
				throw new NotSupportedException("Interrupts unsupported on this Tria-Link PCI adapter.");
			lock (InterruptGate) {
				if (_interruptDispatchVector[(int)interrupt] == null) {
					throw new InvalidOperationException("Interrupt " + interrupt + " has no registered handler.");
				}
				_interruptDispatchVector[(int)interrupt] = null;
				Memory[DpramInterruptMaskAddress] |= 1u << (int)interrupt;
			}
		}
		#endregion private


		#region ITamLink Members
		/// <summary>Gets the role of this TAM-on-PC interface in the Tria-Link network.</summary>
		public TriaLinkRole Role {
			// Bit 0 of the observer register: set means Observer, clear means Master.
			get { return (Memory[DpramObserverAddress] & 1) != 0 ? TriaLinkRole.Observer : TriaLinkRole.Master; }
		}

		public bool CanChangeRole { get { return true; } }

		public int DefaultTimeout {
			get { return 0; }
		}

		public ITriaLink Link { get { return _link; } }

		public bool HasSdramFifo { get { return true; } }

		public ISdramTxFifo SdramFifo { get { return _sdramFifo; } }

		public bool SupportsTime { get { return true; } }

		/// <summary>
		/// Wraps the raw counter read from the dual-port timestamp register.
		/// </summary>
		public Timestamp CurrentTime { get { return new Timestamp(Memory[DpramTimestampAddress]); } }

		public bool IsHosted { get { return false; } }

		public string SlownessReason { get { return null; } }
		#region Device configuration

		/// <summary>
		/// Untouched does nothing, and so does Observer when the card is already Observer. Master
		/// and Observer assert reset, write the observer bit and fall through to the Unknown case,
		/// which waits, releases reset and waits 100 ms more; Unknown alone pulses reset without
		/// changing the role. Any other role throws.
		/// </summary>
		public void Reset(TriaLinkRole role) {
			if (role == TriaLinkRole.Untouched || role == TriaLinkRole.Observer && Role == TriaLinkRole.Observer) {
				return;
			}
			Memory[DpramTriaLinkResetAddress] = 1;
			switch (role) {
				case TriaLinkRole.Master: {
						Memory[DpramObserverAddress] = 0;
						goto case TriaLinkRole.Unknown;
					}
				case TriaLinkRole.Observer: {
						Memory[DpramObserverAddress] = 1;
						goto case TriaLinkRole.Unknown;
					}
				default: {
						throw new TriaLinkException("Internal error: unknown Tria-Link role \"" + role + "\".");
					}
				case TriaLinkRole.Unknown: {
						// Tam is reset by other means, Sleep, TTL signal from FWL, 
						// or reset playout FIFO.
						Thread.Sleep(InterruptCallbackCount);

						// Finish Tam reset if any.
						Memory[DpramTriaLinkResetAddress] = 0;
						Thread.Sleep(100);
						break;
					}
			}
		}

		/// <summary>
		/// Pulses the link reset and keeps the current role.
		/// </summary>
		public void Reset() {
			Reset(TriaLinkRole.Unknown);
		}

		[Obsolete("Get the property from the Link.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public TimestampSource TimestampSourcePriority {
			get { return TriaLinkSerialPortAdapter.ThrowTimestampSourceDeprecation(); }
		}
		#endregion Device configuration
		#endregion
	}
}
