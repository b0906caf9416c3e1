/*
 * Groups two native handles, an event handle and a PCI memory system handle, as plain fields.
 */
using System;

namespace Melbenex.TriaLink.Adapter.Pci {
	internal struct InterruptData {
		public IntPtr eventHandle;
		public IntPtr pciMemorySystemHandle;
	}
}
