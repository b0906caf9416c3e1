using System;
using System.Collections.Generic;
using System.Collections;
namespace Melbenex.Kithara.IoPort.Pci {
	/// <summary>
	/// Class to access PCI Express bus in the system.
	/// </summary>
	public sealed class PciBus : IDisposable {
		/// <summary>
		/// Delegate to facilite creating complete <see cref="PciDevice"/>
		/// stack from PCI component.
		/// </summary>
		/// <param name="component">
		/// Component to build PCI device from.
		/// </param>
		/// <param name="cardNumber">
		/// Unique card number identifying device
		/// of this type.
		/// </param>
		/// <param name="failure">
		/// If not null is set by factory created in case of opening device failed. 
		/// <para>
		/// As it is not an error condition, no exceptions are thrown. Digesting logic is delegated
		/// to the consumer of the factory.
		/// </para>
		/// </param>
		/// <returns>
		/// PCI device corresponding to supplied component.
		/// </returns>
		public delegate PciDeviceBase PciDeviceDecoratorFactory(
			IPciDevice component,
			uint cardNumber,
			out Exception failure);
		Melbenex.Kithara.Base.KitharaDriver
			_driver;
		private bool
			_disposed;
		private List<PciDeviceBase>
			_pciDeviceBases = new List<PciDeviceBase>();

		internal PciBus(Base.KitharaDriver driver) {
			_driver = driver
				?? throw new ArgumentNullException(
					"driver",
					"You must provide a KitharaDriver instance when calling this method."
				);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the devices this bus handed out are disposed, and the flag is set even if one of
		/// them throws, so a second Dispose never disposes them twice.
		/// </summary>
		private void Dispose(bool disposing) {
			if (!_disposed) {
				try {
					if (disposing) { // Free managed resources.
						// The count is read once before the loop, so the list must not grow while
						// disposal is under way.
						for (int index = _pciDeviceBases.Count, i = 0; i < index; ++i) {
							// The pattern match skips null entries.
							if (_pciDeviceBases[i] is { } device)
								device.Dispose();
						}
					}
				}
				finally {
					_disposed = true;
				}
			}
			GC.KeepAlive(this);
		}
		/// <summary>
		/// Gets PCI devices available in the system.
		/// </summary>
		/// <returns>All PCI devices available in the system.</returns>
		public PciDeviceBase[] GetPciDevices() {
			var result = PciDeviceBase.FindPciDevices(_driver);
			// Every device returned is tracked, so disposing the bus also disposes it; callers
			// must not rely on the devices after that.
			_pciDeviceBases.AddRange(result);
			return result;
		}

		/// <summary>
		/// Gets a list of PCI devices available on the system, that belong to
		/// specific vendor and have certain device ID.
		/// </summary>
		/// <param name="vendorId">
		/// Device vendor ID.
		/// </param>
		/// <param name="deviceId">
		/// Device ID.
		/// </param>
		/// <returns>
		/// Array of devices matching specified device parameters. Empty array if no
		/// devices found.
		/// </returns>
		public PciDeviceBase[] GetPciDevices(ushort vendorId, ushort deviceId) {
			var result = PciDeviceBase.FindPciDevices(_driver, vendorId, deviceId);
			_pciDeviceBases.AddRange(result);
			return result;
		}

		/// <summary>
		/// Finds the PCI devices of a vendor and lets the supplied factories decorate them.
		/// Each device of the vendor is passed to the factories in turn, until one of them
		/// returns a decorator. In most cases, such a factory function looks like this:
		/// <code>
		/// public static PciDeviceBase PciDeviceDecoratorFactory(IPciDevice component, uint cardNumber, out Exception failure) {
		///		failure = null;
		///		switch (component.DeviceId) {
		///			case (ushort)DeviceIds.DEVICE_A: {
		///					return new SpecificDeviceA(component);
		///				}
		///			case (ushort)DeviceIds.DEVICE_B: {
		///					return new SpecificDeviceB(component);
		///				}
		///			default: {
		///					return null;
		///				}
		///		}
		/// }
		/// </code>
		/// Devices that no factory decorates are disposed. Failures reported by the factories
		/// are collected instead of being thrown.
		/// </summary>
		/// <param name="vendorId">The desired two byte vendor ID.</param>
		/// <param name="exceptions">List of exceptions that may have been reported during enumeration.</param>
		/// <param name="pciDeviceFactories">
		/// Array of factory functions that this method will
		/// call for each PCI device of the vendor it finds. The device
		/// is passed to the factory as an <see cref="IPciDevice"/>.
		/// </param>
		/// <returns>
		/// Collection of the decorated <see cref="PciDeviceBase"/> devices.
		/// </returns>
		public ICollection FindPciDevices(
			ushort vendorId,
			IList<Exception> exceptions,
			params PciDeviceDecoratorFactory[]
				pciDeviceFactories) {
			// The name given in the exception differs from the parameter name.
			if (pciDeviceFactories == null) {
				throw new ArgumentNullException("decoratorFactories");
			}
			var result = new List<PciDeviceBase>();
			// Get all devices.
			foreach (var item in PciDeviceBase.FindPciDevices(_driver)) {
				PciDeviceBase
					t = null;
				// The factories see the device only through IPciDevice, and the first non-null
				// result wins; the remaining factories are not asked.
				if (item is IPciDevice pd && pd.VendorId == vendorId && item is IPciDevice specificDevice) {
					for (var i = 0;
							i < pciDeviceFactories.Length && t == null; i++) {
						t = pciDeviceFactories[i](specificDevice, item.CardNumber, out var exception);
						if (exception != null) {
							// Exceptions are reported only through the supplied list, which must
							// not be null once a factory reports one.
							exceptions.Add(exception);
						}
					}
					if (t != null) {
						result.Add(t);
					}
				}
				// Devices of other vendors and devices no factory took are disposed here, because
				// only the decorators get returned and tracked.
				if (t == null) {
					item.Dispose();
				}
			}
			// Only the decorators are tracked for disposal by the bus; what a decorator does with
			// the component it wraps is left to it.
			_pciDeviceBases.AddRange(result);
			return result;
		}

	}
}
