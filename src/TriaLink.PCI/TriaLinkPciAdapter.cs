using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.Kithara.Base;
using Melbenex.Kithara.Handling;
using Melbenex.Kithara.Interrupt;
using Melbenex.Kithara.IoPort;
using Melbenex.Kithara.IoPort.Pci;
using Melbenex.Kithara.Memory;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter.Pci;
using Melbenex.TriaLink.Adapter.Pci.Native;
using Melbenex.Threading;

namespace Melbenex.TriaLink.Adapter.Pci {

	/// <summary>
	/// Represents an adapter card for Tria-Link.
	/// </summary>
	/// <remarks>
	/// <para>Instances of this class manage the life time of Tria-Link adapter card.
	/// The real work is forwarded to the various Fifo instances.</para>
	/// </remarks>
	public abstract class TriaLinkPciAdapter : PciDevice, ITriaLinkAdapter {

		/// <summary>
		/// Logical device features.
		/// </summary>
		protected enum PciInterrupt {
			Supported,
			Unsupported
		};

		#region Constants

		/// <summary>The Melbenex's device vendor number in <see cref="KitharaDriver.PciBusInstance"/>.</summary>
		public const ushort MelbenexVendorId = 0x1618;

		internal const PciDeviceData.BaseClassType BaseClassType = PciDeviceData.BaseClassType.COMMUNICATION_CONTROLLER;

		internal const PciDeviceData.ClassCodeType ClassCodeType = PciDeviceData.ClassCodeType.OTHER_COMMUNICATIONS_DEVICE;

		/// <summary>Reset duration, in milliseconds.</summary>
		const int ResetWait = 100;

		const uint TestAddress = 0;

		/// <summary>The address of <see cref="TriaLinkPciAdapter"/>'s TL Reset register.</summary>
		internal const uint TriaLinkResetAddress = 1024;

		/// <summary>The address of <see cref="TriaLinkPciAdapter"/>'s TL Observer register.</summary>
		const uint ObserverAddress = 1025;

		/// <summary>The words address within the DPRAM that contains the TriaLink's PLL status.</summary>
		internal const uint PllStatusAddress = 1028;

		/// <summary> 
		/// The words address within the DPRAM that contains the current timestamp.
		/// </summary>
		const uint TimestampAddress = 1029;

		/// <summary>
		/// The words address within the DPRAM that contains the interrupt mask.
		/// </summary>
		internal const uint InterruptMaskAddress = 1089;

		/// <summary>
		/// The words address within the DPRAM that contains the SDRAM address fifo.
		/// </summary>
		const uint SdramBaseAddress = 0x6000;

		/// <summary>
		/// The words address within the DPRAM that contains the SDRAM data fifo.
		/// </summary>
		const uint SdramDataBaseAddress = 0x7000;

		/// <summary>
		/// The words address within the DPRAM that contains the native RX FIFO.
		/// </summary>
		const uint TriaLinkBaseAddress = 0x8000;

		const uint FifoSize = 2048;
		const uint FifoOffset = 4096;
		#endregion

		/// <summary>The mask to enable or disable acceptance of asynchronous packets.</summary>
		static readonly int RxAsyInterruptMask = BitVector32.CreateMask();

		/// <summary>The default mask the enable acceptance of synchronous packets only.</summary>
		static readonly uint InterruptMask = CreateInterruptMask();

		/// <summary>Used to distinguish events and messages of this class from events and messages from other classes.</summary>
		internal const string SourceId = "PCI";

		private const string KitharaMelbenexNumber = "007648";

		/// <summary>Serializes access from multiple processes and threads to the motion card.</summary>
		private readonly ThreadSafeMutex _mutex;

		/// <summary>The hardware memory descriptor.</summary>
		readonly PhysicalMemory _memory;

		/// <summary>Determines whether this card has an SDRAM FIFO.</summary>
		private readonly bool _hasSdramFifo;

		/// <summary>The DPRAM FIFO toward SDRAM.</summary>
		readonly ISdramTxFifo _sdramFifo;

		readonly ITriaLink _link;

		private readonly SharedMemory<InterruptData> _interruptArguments;
		private readonly KitharaEvent _interruptSignal;
		private readonly InterruptServiceRoutine _isr;

		/// <summary>Flags whether this instance is disposed.</summary>
		bool _disposed;
		#region Construction, Destruction

		/// <summary>Initializes a new instance of the <see cref="TriaLinkPciAdapter"/> class.</summary>
		/// <param name="pciDeviceComponent"><inheritdoc cref="PciDevice.PciDeviceComponent" path="/summary" /></param>
		/// <exception cref="TriaLinkAdapterException">
		/// A <see cref="PhysicalMemory"/> for the <see cref="PciDeviceBase"/> could not be created, or the card failed its self-test.
		/// </exception>
		///
		protected TriaLinkPciAdapter(IPciDeviceComponent pciDeviceComponent, uint cardNumber, ushort deviceId, PciInterrupt interruptSupport, bool hasSdramFifo)
			: base(pciDeviceComponent, cardNumber) {
			// The vendor and device ID are checked again here, because the constructor can be
			// reached without going through CreateAdapter.
			if (pciDeviceComponent.VendorId != MelbenexVendorId)
				throw new ArgumentException("Vendor ID must be 0x" + MelbenexVendorId.ToString("x4", CultureInfo.InvariantCulture), "pciDeviceComponent");

			if (pciDeviceComponent.DeviceId != deviceId)
				throw new ArgumentException("Device ID must be 0x" + deviceId.ToString("x4", CultureInfo.InvariantCulture), "pciDeviceComponent");

			// The lock is keyed by bus location, so every instance for the same slot shares it; it
			// is released below whenever construction throws.
			_mutex = PciAdapter.GetLock(Bus, BusDevice, BusFunction, Slot);
			try {
				MemoryResourceRange resource;
				// Only the first resource range is used, and it must be memory-mapped; an I/O
				// range here means the card cannot be driven.
				if (ResourceRanges.Length == 0 || null == (resource = ResourceRanges[0] as MemoryResourceRange))
					throw new TriaLinkAdapterException("The PCI memory resource could not be retrieved. Please ensure the device is enabled and the card sits correctly in its slot.");

				_memory = resource.Memory;
				// Writing all-zero and then all-one bits and reading each back shows that every
				// data line of the shared memory answers; the word is left at zero afterwards.
				_memory[TestAddress] = 0;
				if (_memory[TestAddress] != 0)
					throw new TriaLinkAdapterException("Tria-Link PCI adapter self-test failed. Please ensure the driver is working properly and the card sits correctly in its slot.");

				_memory[TestAddress] = 0xffffffff;
				if (_memory[TestAddress] != 0xffffffff)
					throw new TriaLinkAdapterException("Tria-Link PCI adapter self-test failed. Please ensure the driver is working properly and the card sits correctly in its slot.");

				_memory[TestAddress] = 0;

				// An interrupt line of zero means the slot has no IRQ, and the adapter then falls
				// back to polling with no ISR.
				if (InterruptLine != 0 && interruptSupport == PciInterrupt.Supported && !DisableInterrupts) { //IRQ available on that slot.
					// The card interrupts are masked before the ISR exists, so the card cannot
					// raise an interrupt that nothing acknowledges.
					MaskInterrupts();
					try {
						_interruptArguments = new SharedMemory<InterruptData>(pciDeviceComponent.Driver);
						_interruptSignal = new KitharaEvent(pciDeviceComponent.Driver);
						_interruptSignal.Start(10, 0);
					} catch (KitharaException ex) {
						if (_interruptArguments != null) _interruptArguments.Dispose();
						if (_interruptSignal != null) _interruptSignal.Dispose();
						throw new TriaLinkAdapterException("The PCI interrupt could not be setup.", ex);
					}

					// The native ISR gets the card memory pointer and the event handle through
					// shared memory, so it must be written before the ISR is installed.
					var arguments = new InterruptData {
						pciMemorySystemHandle = _memory.SystemMemoryPointer,
						eventHandle = _interruptSignal.Handle
					};

					_interruptArguments.Write(arguments);
					try {
						_isr = new InterruptServiceRoutine(this, "TriaLink.PCI.Native.dll", "acknowledgeTriaLinkPciInterrupt", _interruptArguments);
					} catch (KitharaException ex) {
						// An ISR setup failure is logged but not fatal; with both fields null, the
						// RxFifo gets no signal and the interrupts stay masked.
						Log.Complain("Could not initialize the Tria-Link PCI-Interrupt.", ex);
						_interruptSignal.Dispose();
						_interruptArguments.Dispose();
						_interruptSignal = null;
						_interruptArguments = null;
					}
				}
			} catch (TriaLinkAdapterException) {
				_mutex.Dispose();
				throw;
			}

			// The FIFOs are built only after the self-test has passed. The RX and TX queues sit at
			// 0x8000 to 0xB000, with 0x1000 bytes between them and 2048 bytes used in each.
			_hasSdramFifo = hasSdramFifo;
			if (HasSdramFifo)
				_sdramFifo = new SdramFifo(_memory, SdramDataBaseAddress, new TxFifo(_memory, SdramBaseAddress, FifoSize));
			_link = new NativeTriaLink(
				this,
				new RxFifo(_memory, TriaLinkBaseAddress, FifoSize, _interruptSignal, InterruptMask),
				new RxFifo(_memory, 0x9000, FifoSize, null, 0),
				new TxFifo(_memory, 0xA000, FifoSize),
				new TxFifo(_memory, 0xB000, FifoSize)
			);
		}
		#endregion

		/// <summary>
		/// Gets an array of all installed Tria-Link adapters.
		/// </summary>
		/// <param name="pciBus">The PCI bus.</param>
		/// <param name="failures">The list of exceptions that might occur when trying to initialize potential Tria-Link adapters.</param>
		/// <returns>The array of found <see cref="TriaLinkPciAdapter"/> objects.</returns>
		/// <exception cref="TriaLinkAdapterException">An exception occurred.</exception>
		public static TriaLinkPciAdapter[] FindTriaLinkAdapters(PciBus pciBus, IList<TriaLinkAdapterException> failures) {
			if (pciBus == null) throw new ArgumentNullException("pciBus");
			ICollection adapters;
			var failureList = new List<Exception>();
			try {
				// Every factory is tried on each card with this vendor ID; each factory returns
				// null for cards that do not match it.
				adapters = pciBus.FindPciDevices(MelbenexVendorId, failureList
					 , TL100.CreateTL100
					 , TLC201.CreateTLC201
					 , TLC100.CreateTLC100
					 , TL300.CreateTL300
					 , TLO100.CreateTLO100
					 , TLO300.CreateTLO300
					 , TLOC100.CreateTLOC100);
			} catch (KitharaException ex) {
				throw new TriaLinkAdapterException("Failed to find PCI devices.", ex);
			}
			if (failures != null) {
				// Per-card failures are wrapped so the caller can tell creation errors apart from
				// enumeration errors.
				foreach (var e in failureList.Select(ex => new TriaLinkAdapterException("An adapter was found but couldn't be created.", ex)))
					failures.Add(e);
			}
			var adapterArray = new TriaLinkPciAdapter[adapters.Count];
			if (adapters.Count > 0)
				adapters.CopyTo(adapterArray, 0);
			return adapterArray;
		}

		/// <summary>
		/// Find out if Tria-Link cards are present.
		/// </summary>
		/// <returns><c>true</c> if any were found; otherwise, <c>false</c>.</returns>
		/// <param name="host"></param>
		/// <param name="failures">The failures that occurred while trying to retrieve Tria-Link adapter information. May be <c>null</c>, but
		/// it is recommended to present valuable failure information to the operator.</param>
		/// <exception cref="TriaLinkAdapterException">Pci devices could not be enumerated.</exception>
		/// <exception cref="TriaLinkAdapterException">Tria-Link adapters could not be retrieved.</exception>
		public static IEnumerable<ITriaLinkAdapter> FindTriaLinkAdapters(IContainer host, IList<TriaLinkAdapterException> failures) {
			KitharaDriver driver;
			try {
				driver = new KitharaDriver(host, KitharaMelbenexNumber);
			} catch (KitharaException ex) {
				throw new TriaLinkAdapterException("Unable to use Tria-Link PCI adapters.", ex) {
					Source = SourceId
				};
			}

			ITriaLinkAdapter[] adapters = null;
			// The driver is kept alive as long as adapters exist, and is released here only when
			// none were found.
			if (driver != null) {
				adapters = FindTriaLinkAdapters(driver.PciBusInstance, failures);
				if (adapters != null && adapters.Length == 0)
					driver.Dispose(); //release the driver only if really not needed
			} else {
				adapters = new ITriaLinkAdapter[] { };
			}
			return adapters;
		}

		/// <summary>Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
		/// <exception cref="ThreadAbortException">The thread was aborted while waiting to obtain the lock.</exception>
		/// <exception cref="Win32Exception">Setting the global lock failed for some reason.</exception>
		/// <exception cref="InvalidOperationException">The kernel object was disposed.</exception>
		protected override void Dispose(bool disposing) {
			try {
				if (!_disposed) {
					if (disposing) {
						// The ISR exists only if the interrupt arguments survived setup, so this
						// check covers all three objects. The ISR is removed before the event and
						// memory it uses are freed.
						if (_interruptArguments != null) {
							_isr.Dispose();
							_interruptSignal.Dispose();
							_interruptArguments.Dispose();
							MaskInterrupts();
						}

						Disposed?.Invoke(this, EventArgs.Empty);
						_mutex.Dispose();
					}
				}
			} finally {
				// The instance is marked disposed even when the cleanup throws, so that a second
				// Dispose never repeats it.
				_disposed = true;
				base.Dispose(disposing);
			}
			GC.KeepAlive(this);
		}
		#region Members

		/// <summary>Whether the PCI interrupt must not be used.</summary>
		static bool DisableInterrupts {
			get {
				bool hasSetting = Properties.Settings.Instance.PciIrqEnabled;
				bool hasLegacySetting = global::Melbenex.TriaLink.Adapter.Pci.Properties.BackwardCompatibilitySettings.Instance.PciIrqEnabled;
				// A value in the old section overrides the new one. Both settings default to true,
				// so a false value in either section disables the interrupt.
				Log.WarnIf(hasSetting && !hasLegacySetting, "Found deprecated PciIrqEnabled workspace setting in  section “Melbenex.Tam”. Please put it in section “Melbenex.TriaLink.Adapter.Pci” instead.");
				return !hasSetting || !hasLegacySetting;
			}
		}

		/// <summary>
		/// Gets access to the memory of this card for advanced users.
		/// </summary>
		/// <value>
		/// The device DPRAM memory.
		/// </value>
		protected internal PhysicalMemory Memory { get { return _memory; } }

		/// <inheritdoc />
		public bool TriaLinkReset => (_memory[TriaLinkResetAddress] & 1) == 1U;

		static uint CreateInterruptMask() {
			// Starts with all bits set and clears only the asynchronous receive bit, so only that
			// interrupt source is unmasked.
			var mask = new BitVector32(unchecked((int)0xffffffff));
			mask[TriaLinkPciAdapter.RxAsyInterruptMask] = false;
			return (uint)mask.Data;
		}

		/// <summary>
		/// Writing all ones masks every interrupt source of the card.
		/// </summary>
		void MaskInterrupts() => _memory[InterruptMaskAddress] = 0xffffffff;

		void UnmaskInterrupts() => _memory[InterruptMaskAddress] = InterruptMask;

		/// <summary>Creates an adapter of the given type if the PCI device matches the given identification.</summary>
		/// <param name="type">The type of adapter to create.</param>
		/// <param name="cardNumber">The card number.</param>
		/// <param name="ex">An exception that occurred during object creation.</param>
		/// <exception cref="TriaLinkAdapterException">The adapter could not be created.</exception>
		/// <returns><inheritdoc cref="PciDeviceBase.PciDeviceComponent" path="/summary" /></returns>
		protected static PciDeviceBase CreateAdapter(Type type, IPciDevice component, uint cardNumber, ushort vendor, ushort device, ushort subVendor, ushort subsystem, byte maxRevision, out Exception ex) {
			PciDeviceBase o;
			// A mismatch is not an error: it returns null with ex null, so the caller can try the
			// next factory.
			if (component.VendorId == vendor && component.DeviceId == device && component.SubVendorId == subVendor && component.SubsystemId == subsystem && component.RevisionId <= maxRevision) {
				var componentParameter = Expression.Parameter(typeof(IPciDevice));
				var cardNumberParameter = Expression.Parameter(typeof(uint));
				// The constructor is bound by reflection because it is private; the subclass must
				// declare a non-public (IPciDevice, uint) constructor.
				Func<IPciDevice, uint, PciDeviceBase> creator = Expression.Lambda<Func<IPciDevice, uint, PciDeviceBase>>(
					Expression.New(type.GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IPciDevice), typeof(uint) }, null), componentParameter, cardNumberParameter),
					componentParameter, cardNumberParameter
				).Compile();
				try {
					ex = null;
					o = creator(component, cardNumber);
				} catch (TriaLinkAdapterException e) {
					ex = e;
					o = null;
				}
			} else {
				ex = null;
				o = null;
			}
			return o;
		}

		/// <inheritdoc />
		public ITriaLink Link => _link;

		/// <inheritdoc />
		public TriaLinkRole Role {
			get {
				// Bit 0 of the observer register selects the role: 0 means master, 1 means
				// observer.
				return (_memory[ObserverAddress] & 1U) == 0
					? TriaLinkRole.Master
					: TriaLinkRole.Observer;
			}
		}

		/// <inheritdoc />
		public bool CanChangeRole => true;

		/// <inheritdoc />
		public object Site => new PciSite(Bus, Slot);

		/// <inheritdoc />
		public bool IsHosted => true;

		/// <inheritdoc />
		public bool SupportsTime => Role != TriaLinkRole.Observer;

		/// <inheritdoc />
		public Timestamp CurrentTime => new Timestamp(_memory[TimestampAddress]);

		/// <inheritdoc />
		public int DefaultTimeout => 0;

		/// <inheritdoc />
		public string SlownessReason => null;

		/// <inheritdoc />
		public TimestampSource TimestampSourcePriority => TimestampSource.LocalBus;

		/// <inheritdoc />
		public event EventHandler Disposed;

		/// <inheritdoc />
		public void Reset(TriaLinkRole role) {
			// Activator needs no hardware reset, and a card that is already an observer stays one
			// without a reset.
			if (role == TriaLinkRole.Untouched || (role == TriaLinkRole.Observer && Role == TriaLinkRole.Observer))
				return; // we may skip the reset

			// Interrupts are masked during the reset but are not unmasked here.
			if (_isr != null)
				MaskInterrupts();

			// The role register is written only while the link is held in reset; releasing the
			// reset applies it, and the card then has 100 ms to settle.
			_memory[TriaLinkResetAddress] = 1;

			switch (role) {
				// None resets the link and keeps the current role.
				case TriaLinkRole.Unknown:
					break;
				case TriaLinkRole.Master:
					_memory[ObserverAddress] = 0;
					break;
				case TriaLinkRole.Observer:
					_memory[ObserverAddress] = 1;
					break;
				default:
					throw new TriaLinkException("Internal error: unknown Tria-Link role \"" + role + "\".");
			}
			_memory[TriaLinkResetAddress] = 0;
			Thread.Sleep(ResetWait);
		}

		/// <inheritdoc />
		public void Reset() => Reset(TriaLinkRole.Unknown);

		/// <inheritdoc />
		public bool HasSdramFifo => _hasSdramFifo;

		/// <inheritdoc />
		public ISdramTxFifo SdramFifo => _sdramFifo;

		/// <summary>No name is known for the card.</summary>
		public string Name => null;

		/// <summary>No description is known for the card.</summary>
		public string Description => null;

		/// <summary>The single link of the card.</summary>
		public IReadOnlyList<ITriaLink> Links => new System.Collections.ObjectModel.ReadOnlyCollection<ITriaLink>(new[] { _link });

		/// <summary>A card is a Tria-Link adapter.</summary>
		public DataLinkLayers PhysicalLayer => DataLinkLayers.TriaLink;

		[Obsolete("Get the property from the Link.", true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool LocalBusAccessIsCpuBound => Serial.TriaLinkSerialPortAdapter.ThrowLocalBusAccessIsCpuBoundDeprecation();
		#endregion
	}
}
