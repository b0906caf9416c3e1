/*
 * Maps an existing physical address range into the application's address space and unmaps it when
 * the PhysicalMemory base disposes. The mapping helper runs as a base-constructor argument, so a
 * native failure throws before the base stores anything.
 */
using System;
using System.Collections.Generic;
using Melbenex.Kithara.Base;

namespace Melbenex.Kithara.Memory {
	internal sealed class MappedPhysicalMemory : PhysicalMemory {
		public MappedPhysicalMemory(KitharaDriver driver, uint physicalMemoryAddress, uint physicalMemorySize, PhysicalMemoryTypes flags)
			: base(driver, MapPhysicalMemory(driver, physicalMemoryAddress, physicalMemorySize, flags), physicalMemorySize, flags) {
		}

		protected override void CloseMemory(IntPtr applicationPointer) {
			NativeMethods.KS_unmapPhysMem(applicationPointer);
		}

		private static KeyValuePair<IntPtr, KeyValuePair<IntPtr, uint>> MapPhysicalMemory(KitharaDriver driver, uint physicalMemoryAddress, uint physicalMemorySize, PhysicalMemoryTypes flags) {
			if (driver == null)
				throw new ArgumentNullException("driver");

			// Unlike allocation, the physical address is the caller's own input, and it is
			// returned unchanged as the third stored value.
			var errorCode = NativeMethods.KS_mapPhysMem(out var applicationMemory, out var systemMemory, physicalMemoryAddress, physicalMemorySize, (uint)flags);
			if (errorCode != ErrorCode.Ok)
				throw new KitharaException(errorCode, "KS_mapPhysMem", driver.LanguageId);

			return new KeyValuePair<IntPtr, KeyValuePair<IntPtr, uint>>(applicationMemory, new KeyValuePair<IntPtr, uint>(systemMemory, physicalMemoryAddress));
		}
	}
}
