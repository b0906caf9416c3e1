using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Melbenex.Diagnostics;
using Melbenex.Kithara.Base;
using Melbenex.Kithara.Memory;

namespace Melbenex.Kithara.IoPort {

	/// <summary>
	/// Encapsulate the resource located by IoPort driver.
	/// </summary>
	public abstract class HardwareResource: IDisposable {

		/// <summary>
		/// Constructs a new hardware resource with the specified driver.
		/// </summary>
		/// <param name="driver">The driver to be used.</param>
		/// <exception cref="ArgumentNullException"><paramref name="driver"/> is null</exception>
		protected HardwareResource(KitharaDriver driver) {
			// The driver is required because memory ranges created later map physical memory
			// through it.
			_driver = driver ?? throw new ArgumentNullException(nameof(driver), "You must provide a KitharaDriver instance when calling this method.");
		}

		/// <summary>
		/// Releases all resources being used by this instance.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases all resources being used by this instance.
		/// </summary>
		/// <param name="disposing">true for disposing, false for finalizing</param>
		protected virtual void Dispose(bool disposing) {
			// Repeated Dispose calls are no-ops because of this flag.
			if(!_disposed) {
				try {
					// Only memory ranges own anything to release; port, interrupt and string
					// ranges are plain values. Nothing is touched when finalizing, since the
					// ranges may already be finalized.
					if(disposing && _resourceRanges != null) {
						foreach(var range in _resourceRanges) {
							var component = range as MemoryResourceRange;
							if(component != null)
								component.Dispose();
						}
						_resourceRanges = null;
					}
				} finally {
					// Set in finally so a failing range disposal still marks this instance
					// disposed and later calls skip it.
					_disposed = true;
				}
			}
			// Keeps this object reachable until disposal finishes, so the finalizer cannot run
			// concurrently.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Contains extended information about the hardware resource.
		/// </summary>
		/// <seealso cref="Base.NativeMethods.KS_getResourceInfoEx"/>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		internal struct KSResourceInfoEx {
			/// <summary>
			/// Field order and sizes must mirror the native structure filled by
			/// KS_getResourceInfoEx; the six ranges, the interrupt item and the reserved item are
			/// inline, not pointers.
			/// </summary>
			public UInt32 busType;
			public UInt32 busNumber;
			public UInt32 version;
			public UInt32 itemCount;
			public ResourceRange.KSRangeResourceItem range0;
			public ResourceRange.KSRangeResourceItem range1;
			public ResourceRange.KSRangeResourceItem range2;
			public ResourceRange.KSRangeResourceItem range3;
			public ResourceRange.KSRangeResourceItem range4;
			public ResourceRange.KSRangeResourceItem range5;
			public InterruptItem.KSInterruptResourceItem interruptItem;
			/// <summary>
			/// Keeps the trailing native item so the managed size matches what the driver writes.
			/// </summary>
			public KSResourceItem reserved;
		};

		/// <summary>
		/// Represents a untranslated resource item.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct KSResourceItem {
			public UInt32 flags;
			public UInt32 data0;
			public UInt32 data1;
			public UInt32 data2;
		}

		/// <summary>
		/// Read by FillResourceInfoEx when creating memory ranges.
		/// </summary>
		private KitharaDriver _driver;
		private KSResourceInfoEx _info;
		private IResourceRange[] _resourceRanges;
		private bool _disposed;

		/// <summary>
		/// Holds default zeros until FillResourceInfoEx succeeds.
		/// </summary>
		internal KSResourceInfoEx Info {
			get {
				return _info;
			}
		}

		/// <summary>
		/// Gets the IO port driver instance.
		/// </summary>
		public virtual KitharaDriver Driver {
			get {
				return _driver;
			}
		}

		/// <summary>
		/// Gets the name of the hardware resource.
		/// </summary>
		/// <remarks>
		/// <example>
		/// "ResourcePciDevice0x0000_0001" is the name of a added PciDevice
		/// resource, 0x0000 is PCI bus, and 0x0001 is PCI device number.
		/// </example>
		/// </remarks>
		public abstract string HardwareResourceName { get; }

		/// <summary>
		/// Gets the bus type.
		/// </summary>
		public BusType ResourceBusType {
			get {
				return (BusType)_info.busType;
			}
		}

		/// <summary>
		/// Gets the bus number.
		/// </summary>
		/// <remarks>
		/// For example, the system may have many PCI buses, so
		/// the user should get certain bus number to access corresponding bus device
		/// space.
		/// </remarks>
		public UInt32 BusNumber {
			get {
				return _info.busNumber;
			}
		}

		/// <summary>
		/// Gets the version of this structure.
		/// </summary>
		public UInt32 Version {
			get {
				return _info.version;
			}
		}

		/// <summary>
		/// Gets the number of resource items returned by the IoPort driver.
		/// </summary>
		public UInt32 ItemCount {
			get {
				return _info.itemCount;
			}
		}

		/// <summary>
		/// Gets the resource ranges that builds up the ItemCount resource items.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Memory, port and interrupt type resources are grouped together into
		/// ranges. They are translated and can be used for MappedPhysicalMemory
		/// or ports access.
		/// </para>
		/// <para>
		/// The first 6 resource items (arranged in KS_ResourceRange0-5) are treated
		/// as ranges.
		/// </para>
		/// </remarks>
		public IResourceRange[] ResourceRanges {
			// Null until FillResourceInfoEx runs and again after Dispose; otherwise an array that
			// may be empty.
			get {
				return this._resourceRanges;
			}
		}

		/// <summary>
		/// Gets the interrupt resource item.
		/// </summary>
		/// <remarks>
		/// The dataCount should be 1 for the interrupt resource item.
		/// </remarks>
		public InterruptItem ResourceInterruptItem {
			get {
				// Built fresh on each call from the stored info; all zeros if the query failed or
				// never ran.
				return new InterruptItem(_info.interruptItem);
			}
		}

		//There are only <see cref="KS_TRANSLATED_RESOURCE_RANGE0">KS_TRANSLATED_RESOURCE_RANGE5</see> range classes. Should be enough for most cases. 
		[SuppressMessage(
			category: "Microsoft.Design",
			checkId: "CA1062:Validate arguments of public methods",
			Justification = "Kernel Streaming API.")]
		[SuppressMessage(
			category: "Microsoft.Reliability",
			checkId: "CA2000:Dispose objects before losing scope",
			Justification = "Handed over to resource holder or exceptions are ignored.")]
		[SuppressMessage(
			category: "Microsoft.Usage",
			checkId: "CA1806:DoNotIgnoreMethodResults",
			Justification = "Unblocking developer, provide feedback later.")]
		protected void FillResourceInfoEx(string resourceName) {
			// Collected in a list because ranges of type NONE are skipped, so the count can be
			// below six.
			List<IResourceRange> ranges = new List<IResourceRange>();
			ErrorCode status = Base.NativeMethods.KS_getResourceInfoEx(resourceName, out KSResourceInfoEx resourceInfo);
			// On failure the previous info is kept and the range array becomes empty, not null.
			if(status == 0) {
				this._info = resourceInfo;
				// Ranges are taken in fixed slot order 0 to 5; itemCount is not used to limit
				// them.
				foreach(var range in new ResourceRange.KSRangeResourceItem[] { _info.range0, _info.range1, _info.range2, _info.range3, _info.range4, _info.range5}) {
					ResourceRange resourceRange = new ResourceRange(range);
					// Each handled case ends in continue, so only types with no case reach the
					// warning below.
					switch(resourceRange.RangeType) {
						case ResourceRangeType.NONE:
						continue;
						case ResourceRangeType.PORT:
						case ResourceRangeType.INTERRUPT:
						case ResourceRangeType.STRING:
						ranges.Add(resourceRange);
						continue;
						case ResourceRangeType.MEMORY:
						// ReportResource is always set; the bus flag is added only for PCI or ISA,
						// so other bus types map with ReportResource alone.
						PhysicalMemoryTypes flags = PhysicalMemoryTypes.ReportResource;
						if(ResourceBusType == BusType.PciBus) {
							flags |= PhysicalMemoryTypes.PciBus;
						}
						else if(ResourceBusType == BusType.IsaBus) {
							flags |= PhysicalMemoryTypes.IsaBus;
						}
						// Mapping is deferred; MemoryResourceRange only maps when its Memory
						// property is first read.
						ranges.Add(new MemoryResourceRange(_driver, resourceRange, flags));
						continue;
					}
					Log.Warn("Unknown {0} {1}.", typeof(ResourceRangeType).FullName, resourceRange.RangeType);
				}
			}
			// Replaces the array without disposing earlier memory ranges, so a second call leaves
			// those to the caller.
			this._resourceRanges = ranges.ToArray();
		}

		/// <summary>
		/// Gets the HardwareResourceName as representation of this object.
		/// </summary>
		/// <returns>The string represents this object</returns>
		public override string ToString() {
			// Depends on the derived class returning a name; whatever it returns is passed
			// through.
			return this.HardwareResourceName;
		}
	}
}
