using System;
using System.Runtime.InteropServices;

namespace Melbenex.Kithara.IoPort {
	
	/// <summary>
	/// Represents translated resource descriptor for a hardware interrupt.
	/// </summary>
	/// <seealso cref="HardwareResource.ResourceInterruptItem"/>
	[StructLayout(LayoutKind.Sequential)]
    public struct InterruptItem {

        /// <summary>
        /// Copies the native item field by field so the public struct stays read-only while keeping
        /// the same sequential order as the native layout.
        /// </summary>
        internal InterruptItem(KSInterruptResourceItem interrupt) {
			flags = interrupt.flags;
			level = interrupt.level;
			vector = interrupt.vector;
			affinity = interrupt.affinity;
        }

        private readonly UInt32 flags;
        private readonly UInt32 level;
        private readonly UInt32 vector;
        private readonly UInt32 affinity;

        /// <summary>
        /// Field order and width must match the interrupt item the driver writes inside
        /// KSResourceInfoEx; reordering or resizing a field shifts every later member of that
        /// struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct KSInterruptResourceItem {
			public UInt32 flags;
			public UInt32 level;
			public UInt32 vector;
			public UInt32 affinity;
		};

        /// <summary>
        /// Gets the flags defined for each resource of IoPort driver.
        /// </summary>
        /// <remarks>
		/// <para>REPORT_RESOURCE flag should always be ORed with other resource
		/// specific flags when calling PhysicalMemoryAlloc functions if the user
		/// wants the driver to do resource reporting.</para>
		/// <para>P_FIXED_ADDRESS, P_REPORT_RESOURCE, PCI_PREF_MEMORY and
		/// ISA_DECODE_16 for memory directly match the corresponding flags in Wdm50Lib
		/// API.</para>
        /// </remarks>
        public UInt32 Flags {
            // The value is passed through unchanged from the driver, so any meaning comes from the
            // driver's flag definitions.
            get {
                return this.flags;
            }
        }

        /// <summary>
        /// Gets the interrupt request level.
        /// </summary>
        /// <remarks>
        /// Can be IRQ number for ISA bus or the IRQL for the interrupt.
        /// </remarks>
        public UInt32 Level {
            get {
                return this.level;
            }
        }

        /// <summary>
        /// Gets the interrupt vector.
        /// </summary>
		/// <remarks>Can be IRQ number for ISA bus or the vector for the interrupt.</remarks>
        public UInt32 Vector {
            get {
                return this.vector;
            }
        }

        /// <summary>
        /// Gets the interrupt affinity.
        /// </summary>
        public UInt32 Affinity {
            get {
                return this.affinity;
            }
        }
    }
}
