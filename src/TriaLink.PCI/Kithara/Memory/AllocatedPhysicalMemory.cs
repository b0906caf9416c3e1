/*
 * Allocates a fresh physical memory block through the native allocator, passes its pointers to the
 * PhysicalMemory base constructor, and frees the block when the base disposes. The helper runs as
 * a base-constructor argument, so a failed allocation throws before any pointer is stored.
 */
using System;
using System.Collections.Generic;
using Melbenex.Kithara.Base;

namespace Melbenex.Kithara.Memory {
	internal sealed class AllocatedPhysicalMemory : PhysicalMemory {
		public AllocatedPhysicalMemory(KitharaDriver driver, uint physicalMemorySize, PhysicalMemoryTypes flags)
			: base(driver, AllocatePhysicalMemory(driver, physicalMemorySize, flags), physicalMemorySize, flags) {
		}

		/// <summary>
		/// Returns the application pointer, then a nested pair of system pointer and physical
		/// address, which is the order the base constructor unpacks.
		/// </summary>
		private static KeyValuePair<IntPtr, KeyValuePair<IntPtr, uint>> AllocatePhysicalMemory(KitharaDriver driver, uint physicalMemorySize, PhysicalMemoryTypes flags) {
			if (driver == null)
				throw new ArgumentNullException("driver");

			ErrorCode errorCode = NativeMethods.KS_allocPhysMem(out var memoryPointer, out var systemMemoryPointer, out var physicalMemoryAddress, physicalMemorySize, (uint)flags);
			if (errorCode != ErrorCode.Ok) {
				throw new KitharaException(errorCode, "KS_allocPhysMem", driver.LanguageId);
			}

			return new KeyValuePair<IntPtr, KeyValuePair<IntPtr, uint>>(memoryPointer, new KeyValuePair<IntPtr, uint>(systemMemoryPointer, physicalMemoryAddress));
		}

		protected override void CloseMemory(IntPtr applicationPointer) {
			NativeMethods.KS_freePhysMem(applicationPointer);
		}
	}
}
