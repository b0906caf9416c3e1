using System;
using Melbenex.Kithara.Base;
using Melbenex.Kithara.Memory;

namespace Melbenex.Kithara.IoPort {
	
	/// <summary>
	/// Represents the memory type resource range.
	/// </summary>
	public class MemoryResourceRange : IDisposable, IResourceRange {
		
		/// <summary>
		/// Constructs a new memory resource range with specified driver, resource range and flag.
		/// </summary>
		/// <param name="driver">An instance of IoPort driver that is bound to the memory resource.</param>
		/// <param name="component">The <see cref="ResourceRange">ResourceRange structure</see> that describes this memory resource range.</param>
		/// <param name="flags">Flag for controlling this memory resource. The Physical Memory flags:P_FIXED_ADDRESS, P_REPORT_RESOURCE, PCI_PREF_MEMORY and ISA_DECODE_16 for memory directly match the corresponding flags in Wdm50Lib API</param>
		/// <exception cref="ArgumentException">component.RangeType != ResourceRangeType.MEMORY</exception>
		/// <exception cref="ArgumentNullException"><paramref name="driver"/> is null</exception>
		internal MemoryResourceRange(KitharaDriver driver, ResourceRange component, PhysicalMemoryTypes flags) {
			// Checked first so a wrong range type is rejected before the driver is validated.
			if(component.RangeType != ResourceRangeType.MEMORY)
				throw new ArgumentException("Component must be ResourceRangeType.MEMORY", nameof(component));
			this.driver = driver ?? throw new ArgumentNullException(nameof(driver), "You must provide a KitharaDriver instance when calling this method.");
			this.component = component;
			this.flags = flags;
		}

        #region IDisposable Members

        /// <summary>
        /// Releases all resources being used by this instance.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all resources being used by this instance.
        /// </summary>
        /// <param name="disposing">true for disposing, false for finalizing</param>
        protected virtual void Dispose(bool disposing) {
            // Guards against releasing the mapped memory twice.
            if (!this.disposed) {
                try {
					//there are no unmanaged resources to release
                    if (disposing) {
                        // Memory is null if the Memory property was never read, because mapping
                        // happens lazily.
                        if(this.memory != null)
                            this.memory.Dispose();
                        // Cleared so a read of Memory after disposal maps again rather than
                        // returning a disposed object; the disposed flag does not block that.
                        this.memory = null;
					}
                } finally {
                    this.disposed = true;
                }
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region memory range properties

        /// <summary>
        /// Gets the type of the resource range.
        /// The type is ResourceRangeType.MEMORY
        /// </summary>
        public ResourceRangeType RangeType {
            get {
                return component.RangeType;
            }
        }

        /// <summary>
        /// Gets the base addresses of the range.
        /// </summary>
        public UInt32 Address {
            get {
                return this.component.Address;
            }
        }

        /// <summary>
        /// Gets the size of the range.
        /// </summary>
        public UInt32 Size {
            get {
                return this.component.Size;
            }
        }

        /// <summary>
        /// Gets wrapped PhysicalMemory instance.
        /// </summary>
        /// <exception cref="KitharaException">when error occurs while mapping memory.</exception>
        public PhysicalMemory Memory {
            // Maps on first access and caches the result; later reads return the same instance. If
            // mapping throws, nothing is cached and the next read tries again.
            get {
                if (memory == null) {
                    // Uses the range's own address and size with the flags chosen from the bus
                    // type when this range was created.
                    memory = new MappedPhysicalMemory(this.driver, this.component.Address, this.component.Size, this.flags);
                }
                return memory;
            }
        }

        #endregion
        #region private variables

        private bool disposed = false;
        private KitharaDriver driver;
        private ResourceRange component;
        private PhysicalMemoryTypes flags;
        /// <summary>
        /// Owned by this instance and released in Dispose.
        /// </summary>
        private PhysicalMemory memory = null;

        #endregion
    }
}
