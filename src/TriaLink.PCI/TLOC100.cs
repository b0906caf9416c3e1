/*
 * Creates and finds TLOC100 cards on the PCI bus. Finding passes only the TLOC100 factory to the
 * bus enumeration and copies the results into a typed array. The factory builds an adapter only
 * for a device whose IDs match and whose revision is at most 3.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using Melbenex.Kithara.IoPort.Pci;
using Melbenex.TriaLink;

namespace Melbenex.TriaLink.Adapter.Pci {
	internal sealed class TLOC100 : TriaLinkPciAdapter {
		internal const ushort SUB_VENDOR_ID = 0;
		internal const ushort SUB_SYSTEM_ID = 0;
		private const byte MAX_REVISION_ID = 3;

		/// <summary>
		/// Computed once, when the type is initialized, by looking up the product type named after
		/// this class.
		/// </summary>
		internal static readonly ushort DEVICE_ID = (ushort)ProductType.FromName(typeof(TLOC100).Name).Value;

		private TLOC100(IPciDeviceComponent pciDeviceComponent, uint cardNumber)
			: base(pciDeviceComponent, cardNumber, DEVICE_ID, PciInterrupt.Supported, true) { }

		public static TLOC100[] FindTLOC100Adapters(PciBus pciBus, IList<Exception> failures) {
			if (pciBus == null) throw new ArgumentNullException("pciBus");
			var components = pciBus.FindPciDevices(MelbenexVendorId, failures, CreateTLOC100);
			var adapters = new TLOC100[components.Count];
			components.CopyTo(adapters, 0);
			return adapters;
		}

		internal static PciDeviceBase CreateTLOC100(IPciDevice pciDeviceComponent, uint cardNumber, out Exception ex) {
			// On an ID mismatch or a revision above 3, this returns null with ex null. A
			// TriaLinkAdapterException thrown by the constructor is returned through ex, again
			// with a null result.
			return CreateAdapter(typeof(TLOC100), pciDeviceComponent, cardNumber, MelbenexVendorId, DEVICE_ID, SUB_VENDOR_ID, SUB_SYSTEM_ID, MAX_REVISION_ID, out ex);
		}
	}
}
