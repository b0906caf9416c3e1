using System;
using Melbenex.Kithara.IoPort.Pci;

namespace Melbenex.TriaLink.Adapter.Pci {
	/// <summary>
	/// The Tria-Link PCI card TL300, found by its product type; matched and built as <see cref="TLOC100"/> is.
	/// </summary>
	internal sealed class TL300 : TriaLinkPciAdapter {
		internal const ushort SUB_VENDOR_ID = 0;
		internal const ushort SUB_SYSTEM_ID = 0;
		private const byte MAX_REVISION_ID = 3;

		internal static readonly ushort DEVICE_ID = (ushort)ProductType.FromName(typeof(TL300).Name).Value;

		private TL300(IPciDeviceComponent pciDeviceComponent, uint cardNumber)
			: base(pciDeviceComponent, cardNumber, DEVICE_ID, PciInterrupt.Supported, true) { }

		internal static PciDeviceBase CreateTL300(IPciDevice pciDeviceComponent, uint cardNumber, out Exception ex) {
			return CreateAdapter(typeof(TL300), pciDeviceComponent, cardNumber, MelbenexVendorId, DEVICE_ID, SUB_VENDOR_ID, SUB_SYSTEM_ID, MAX_REVISION_ID, out ex);
		}
	}
}
