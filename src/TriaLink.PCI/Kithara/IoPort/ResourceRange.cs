using System;
using System.Runtime.InteropServices;

namespace Melbenex.Kithara.IoPort {		
	
	/// <summary>
	/// Represents translated resource items that belongs to <see cref="HardwareResource"/> class.
	/// </summary>
	/// <seealso cref="HardwareResource.ResourceRanges"/>
	[StructLayout(LayoutKind.Sequential)]
	public struct ResourceRange: IResourceRange {

		internal ResourceRange(KSRangeResourceItem range)
        {
			// Only the low byte of the flags selects the type; higher bits are dropped, so for
			// example flags 0x0103 give MEMORY. A low byte with no matching member still casts and
			// is later logged as unknown.
			this.rangeType = (ResourceRangeType)(range.flags & TYPE_MASK);
			this.address = range.address;
			this.reserved = range.reserved;
			// The native length becomes Size; the native field is named length, not size.
			this.size = range.length;  
        }

		private const UInt32 TYPE_MASK = 0xFF;

        private readonly ResourceRangeType rangeType;
		private readonly UInt32 address;
		private readonly UInt32 reserved;
		private UInt32 size;

        /// <summary>
        /// Gets the type of the resource range.
        /// </summary>
        public ResourceRangeType RangeType {
            get {
                return this.rangeType;
            }
        }

        /// <summary>
        /// Gets the base address of the range.
        /// </summary>
        public UInt32 Address {
			get {
				return this.address;
			}
		}
		/// <summary>
		/// Gets the size of the range.
		/// </summary>
		public UInt32 Size {
			get {
				return this.size;
			}
		}
		/// <summary>
		/// Gets the reserved value.
		/// </summary>
		public UInt32 Reserved {
			get {
				return this.reserved;
			}
		}
        /// <summary>
        /// Sequential layout with four 32-bit fields, 16 bytes per range; it must match the
        /// driver's range item exactly because six of them sit inline in KSResourceInfoEx.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct KSRangeResourceItem {
			public UInt32 flags;
			public UInt32 address;
			public UInt32 reserved;
			public UInt32 length;
		};
	}
}
