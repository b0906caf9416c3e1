/*
 * Keeps one listener per component container that reacts to device-change notifications for serial
 * ports. Factories are registered by a description fragment, and adapters by their asynchronous
 * port name. On each notification, the listener disposes registered adapters whose ports have
 * closed. It then builds adapters for newly seen ports that match a fragment, and keeps each one
 * only if the site's hot-plug observer accepts it. Disposing a registered adapter raises its
 * Disposed event, and the handler removes it from the instance table.
 */
using System.ComponentModel;
using System.Linq;
using System.Management;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using Melbenex.Diagnostics;
using Melbenex.Threading;
using System.Windows.Forms;
using Melbenex.TriaLink.Adapter;

namespace Melbenex.TriaLink.Adapter.Serial {
	internal sealed class VirtualComDeviceChangeListener : Component {
		/// <summary>
		/// Keyed by description fragment; RegisterFactory overwrites an earlier factory for the
		/// same fragment.
		/// </summary>
		private readonly IDictionary<string, Func<string, string, TriaLinkSerialPortAdapter>> _factories = new Dictionary<string, Func<string, string, TriaLinkSerialPortAdapter>>();
		/// <summary>
		/// Keyed by asynchronous port name, which lets AddNewInstances skip ports that already have
		/// an adapter.
		/// </summary>
		private readonly IDictionary<string, ITriaLinkAdapter> _instances = new Dictionary<string, ITriaLinkAdapter>();

		private VirtualComDeviceChangeListener(IContainer container) {
			if (container == null)
				throw new ArgumentNullException(nameof(container));
			// Joining the container lets GetInstance find this listener later instead of creating
			// a second one.
			container.Add(this);

			var notifier = new DeviceChangeNotifier(container);
			notifier.DeviceNotify += OnDeviceNotify;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Only the event handlers are detached; the registered adapters themselves are not
				// disposed here.
				foreach (var adapter in this._instances.Values)
					adapter.Disposed -= OnInstanceDisposed;
			}
			base.Dispose(disposing);
		}

		private void UnregisterInstance(TriaLinkSerialPortAdapter item) {
			lock (this._instances) {
				this._instances.Remove(item.AsynchronousSerialPort.PortName);
				item.Disposed -= OnInstanceDisposed;
			}
		}

		private void AddNewInstances(IHotPlugObserver observer) {
			using (var searcher = new ManagementClass(TriaLinkSerialPortAdapter.WMI_VIR_COM_CLASS)) {
				ManagementObjectCollection interfaces;
				try {
					interfaces = searcher.GetInstances();
				} catch (ManagementException exception) {
					Melbenex.Diagnostics.Log.Complain("Failure during WMI query.", exception);
					return;
				}

				foreach (var obj in interfaces) {
					var managementObject = (ManagementObject)obj;

					var description = managementObject[TriaLinkSerialPortAdapter.WMI_VIR_COM_DESC_SPEC] as string;
					if (description == null)
						continue;
					var portName = managementObject[TriaLinkSerialPortAdapter.WMI_VIR_COM_COM_SPEC] as string;
					if (portName == null)
						continue;
					// Read without its own lock because this method runs only inside the
					// _instances lock taken in OnDeviceNotify.
					if (this._instances.ContainsKey(portName))
						continue;

					Func<string, string, TriaLinkSerialPortAdapter> factory = null;
					lock (_factories) {
						// Returns the first factory whose key occurs in the description, both lower-cased;
						// dictionary order decides when several keys match.
						// Isochronous ports are never paired here.
						factory = this._factories.FirstOrDefault(pair => description.ToLowerInvariant().Contains(pair.Key.ToLowerInvariant())).Value;
					}
					if (factory == null)
						continue;

					TriaLinkSerialPortAdapter adapter;
					try {
						adapter = factory(portName, null);
					} catch (TriaLinkAdapterException exception) {
						Log.Complain(exception);
						adapter = null;
					}
					if (adapter == null)
						continue;

					// A rejected adapter is disposed at once, since nothing else holds a reference
					// to it.
					if (observer.Plug(adapter))
						this.RegisterInstance(adapter);
					else
						adapter.Dispose();
				}// foreach
			}
		}

		private void RemoveClosedInstances() {
			// ToArray collects the closed adapters first. Each Dispose raises Disposed, whose
			// handler removes the entry from _instances, which would break an enumeration still
			// running over that dictionary.
			foreach (var adapter in this._instances.Select(instance => instance.Value).Where(instance => {
				var txFifo = instance.Link.TxAsyFifo;

				// the only way is to provoke a FifoOverflow exception:

				var port = ((SerialTxFifo)txFifo).Port;
				try {
					// A FifoException from writing an empty batch marks the port as closed. On a
					// live port the write succeeds and nothing is sent.
					txFifo.Enqueue(new TamValue32[0][], 0);
					return false;
				} catch (FifoException) {
					return true;
				}
			}).ToArray())
				adapter.Dispose();
		}

		private void OnInstanceDisposed(object sender, EventArgs args) {
			this.UnregisterInstance((TriaLinkSerialPortAdapter)sender);
		}

		private void OnDeviceNotify(Message msg) {
			// With no site or no observer service, observer is null and no new adapters are
			// created.
			var observer = (IHotPlugObserver)this.Site?.GetService(typeof(IHotPlugObserver));
			if (observer != null && observer.SuppressHotPlug) {
				// nobody wants to be woken up
				return;
			}
			// Monitor locks are reentrant, so UnregisterInstance can take this lock again when a
			// disposal inside it raises Disposed.
			lock (_instances) {
				this.RemoveClosedInstances();
				if (observer != null)
					this.AddNewInstances(observer);
			}
		}

		public static VirtualComDeviceChangeListener GetInstance(IContainer container) {
			// Reusing an existing component keeps a single listener, and a single notifier
			// subscription, per container.
			return container.Components.OfType<VirtualComDeviceChangeListener>().FirstOrDefault() ?? new VirtualComDeviceChangeListener(container);
		}

		public void RegisterFactory(string busReportedDescriptionPart, Func<string, string, TriaLinkSerialPortAdapter> factory) {
			lock (_factories) {
				_factories[busReportedDescriptionPart] = factory;
			}
		}

		public void RegisterInstance(TriaLinkSerialPortAdapter adapter) {
			lock (_instances) {
				// A second adapter on the same port replaces the first entry in the table.
				_instances[adapter.AsynchronousSerialPort.PortName] = adapter;
				adapter.Disposed += OnInstanceDisposed;
			}
		}
	}
}
