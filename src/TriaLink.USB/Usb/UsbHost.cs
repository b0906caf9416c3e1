/*
 * Discovers TriaLink USB adapters: the static entry point builds a host component that creates the
 * Cypress device list on a dedicated STA thread, downloads monitor firmware to matching devices
 * that report no manufacturer string, and wraps devices that already report one in adapters. A
 * device matches when it is a CyFX2 device with the expected vendor ID and its product ID maps to
 * a non-default product spec in the firmware database. After construction the host keeps handling
 * attach events on worker threads, loading firmware or offering new adapters to an
 * IHotPlugObserver taken from its site.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using CyUSB;

using Melbenex.Diagnostics;
using Melbenex.Firmware;
using Melbenex.Threading;

namespace Melbenex.TriaLink.Adapter.Usb {
  
  /// <summary>
  /// Represents the host the USB nodes of some kind.
  /// </summary>
  [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
  [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
  internal sealed class UsbHost : Component {
    internal const ushort VendorId = 0x16A8;

    private readonly USBDeviceList _usbList;
    /// <summary>
    /// Context the device list was created on; Dispose sends the list's disposal back to it and
    /// balances the OperationStarted call made during creation.
    /// </summary>
    private readonly SynchronizationContext _owner;

    /// <summary>
    /// Monitors are loaded before the permanent attach handler is hooked, so attach events caused
    /// by those downloads do not reach the hot-plug path.
    /// </summary>
    private UsbHost(IContainer container) {
      if (container == null) throw new ArgumentNullException("container");
      container.Add(this);

      _usbList = CreateObjectOnSpecificAssociatedStaThread(() => new USBDeviceList(CyConst.DEVICES_CYUSB), out _owner);
      LoadMonitors();
      _usbList.DeviceAttached += OnDeviceAttached;
    }

    protected override void Dispose(bool disposing) {
      if (disposing && _usbList != null) {
        _usbList.DeviceAttached -= OnDeviceAttached;
        _owner.Send(u => _usbList.Dispose(), null);
        _owner.OperationCompleted();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Opens a firmware database connection on every call, including every attach event.
    /// </summary>
    private static bool IsObserver(USBDevice device) {
      using (var database = FirmwareDatabase.Connect()) {
        return device is CyFX2Device && device.VendorID == VendorId && ProductSpec.Query(device.ProductID, database) != ProductSpec.Default;
      }
    }

    /// <summary>
    /// Runs the creation function on an STA thread.
    /// </summary>
    /// <returns>The USBDeviceList</returns>
    public static TResult CreateObjectOnSpecificAssociatedStaThread<TResult>(Func<TResult> creator, out SynchronizationContext syncContext) {
      TResult usbList;
      usbList = default(TResult);

      // The same STA-bound context is returned through syncContext so later work on the created
      // object, such as its disposal, can run on that thread.
      var usbListCreator = SimpleSynchronizationContext.GuaranteedSpecificAssociatedStaThread;
      syncContext = usbListCreator;
      usbListCreator.OperationStarted();
      try {
        usbListCreator.Send(u => {
          // UsbHost must run in STA (WinForms or not necessarily WinForms)
          var thisApartment = Thread.CurrentThread.GetApartmentState();
          if (thisApartment != ApartmentState.STA) throw new TriaLinkAdapterException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Cannot use USB library in {0} thread ({1}).", thisApartment, usbListCreator.GetType().Name));
          // Despite its name, this flag is true when the context is a
          // WindowsFormsSynchronizationContext; AutoInstall is switched off only around creation
          // in the other case.
          bool notForWindowsForms = usbListCreator is WindowsFormsSynchronizationContext;
          if (!notForWindowsForms) {
            // some WinUSB code creates a winform synchronization context, don't let this interfere with our WPF synchronization contexts
            WindowsFormsSynchronizationContext.AutoInstall = false;
          }
          // Assigned inside the delegate; Send waits for the delegate, so the value is set when it
          // is returned below.
          usbList = creator();
          if (!notForWindowsForms) {
            // some WinUSB code creates a winform synchronization context, don't let this interfere with our WPF synchronization contexts
            WindowsFormsSynchronizationContext.AutoInstall = true;
          }
        }, null);
      } catch (System.Reflection.TargetInvocationException exc) {
        Log.Complain(exc.StackTrace);
        // The wrapper's stack trace is logged before its inner exception is rethrown to the
        // caller.
        throw exc.InnerException;
      }
      return usbList;
    }

    /// <summary>
    /// Looks up the monitor name from the product spec and downloads that firmware into the
    /// device's external RAM. A missing firmware file only logs a warning and returns, while I/O,
    /// access or download failures throw TriaLinkAdapterException.
    /// </summary>
    private static void LoadMonitor(CyFX2Device device, ManualResetEvent deviceAttached) {
      string monitorName;
      using (var database = FirmwareDatabase.Connect()) {
        monitorName = ProductSpec.Query(device.ProductID, database).Name;
      }
      using (var monitorFile = new MonitorFile(monitorName)) {
        var location = monitorFile.Location;
        if (location == null) {
          Log.Warn("USB monitor firmware not found for " + monitorName + ".");
          return;
        }
        bool downloadSucceeded;
        try {
          downloadSucceeded = device.LoadExternalRam(location);
        } catch (System.IO.IOException exception) {
          throw new TriaLinkAdapterException("Could not load USB monitor.", exception);
        } catch (System.UnauthorizedAccessException exception) {
          throw new TriaLinkAdapterException("Could not load USB monitor.", exception);
        }
        if (!downloadSucceeded) {
          throw new TriaLinkAdapterException("Could not load USB monitor.");
        }
        // Only LoadMonitors passes an event; the attach handler passes null and so never waits
        // here.
        if ((deviceAttached != null) && !deviceAttached.WaitOne(10 * 1000)) {
          throw new TriaLinkAdapterException("USB monitor not attached after download.");
        }
      }
    }

    private IEnumerable<CyFX2Device> GetObservers() {
      return _usbList.Cast<USBDevice>().Where(IsObserver).Cast<CyFX2Device>();
    }

    private void LoadMonitors() {
      // Is reset before each download and on removal, so the wait after each download lasts until the
      // device re-enumerates, up to 10 seconds.
      using (var deviceAttached = new ManualResetEvent(true)) {
        EventHandler deviceRemovedHandler = (s, e) => deviceAttached.Reset();
        EventHandler deviceAttachedHandler = (s, e) => deviceAttached.Set();
        _usbList.DeviceRemoved += deviceRemovedHandler;
        _usbList.DeviceAttached += deviceAttachedHandler;
        try {
          // ToArray fixes the set of devices before the first download, so re-enumeration during
          // the loop cannot change which devices are visited.
          foreach (var device in GetObservers().ToArray()) {
            if (string.IsNullOrEmpty(device.Manufacturer)) {
              deviceAttached.Reset();
              LoadMonitor(device, deviceAttached);
            }
          }
        }
        finally {
          _usbList.DeviceRemoved -= deviceRemovedHandler;
          _usbList.DeviceAttached -= deviceAttachedHandler;
        }
      }
    }

    private TriaLinkUsbAdapter CreateAdapter(CyFX2Device device) {
      return new TriaLinkUsbAdapter(device, _usbList);
    }

    /// <summary>
    /// Runs on a thread-pool thread. Without a site there is no service provider, so the event is
    /// ignored. Devices reporting no manufacturer only receive monitor firmware here; an attach
    /// that reports one is turned into an adapter if an observer exists and hot plug is not
    /// suppressed.
    /// </summary>
    private void OnDeviceAttached(USBEventArgs args) {
      var container = Site;
      if (container == null) return;

      if (IsObserver(args.Device)) {
        var device = (CyFX2Device)args.Device;
        if (string.IsNullOrEmpty(args.Device.Manufacturer)) {
          LoadMonitor(device, null);
        }
        else {
          var observer = (IHotPlugObserver)container.GetService(typeof(IHotPlugObserver));
          if (observer != null && !observer.SuppressHotPlug) {
            TriaLinkUsbAdapter adapter;
            try {
              adapter = CreateAdapter(device);
            } catch (TriaLinkAdapterException exception) {
              Log.Complain(exception);
              adapter = null;
            }
            // An adapter the observer declines is disposed here; a failed creation is logged and
            // nothing is offered.
            if (adapter != null && !observer.Plug(adapter)) {
              adapter.Dispose();
            }
          }
        }
      }
    }

    private void OnDeviceAttached(object sender, EventArgs e) {
      // Hands the event to a thread-pool thread so the device list's event raiser is not blocked
      // by firmware downloads or adapter creation.
      new Action<USBEventArgs>(OnDeviceAttached).BeginInvoke((USBEventArgs)e, null, null);
    }

    private TriaLinkUsbAdapter[] CreateAdapters(IList<TriaLinkAdapterException> failures) {
      var adapters = new List<TriaLinkUsbAdapter>();
      // Devices still lacking a manufacturer string are skipped, and each failed creation is
      // collected in failures instead of stopping the search.
      foreach (var device in GetObservers()) {
        if (!string.IsNullOrEmpty(device.Manufacturer)) {
          TriaLinkUsbAdapter adapter;
          try {
            adapter = CreateAdapter(device);
          } catch (TriaLinkAdapterException exception) {
            failures.Add(exception);
            adapter = null;
          }
          if (adapter != null) {
            adapters.Add(adapter);
          }
        }
      }
      return adapters.ToArray();
    }
    /// <summary>
    /// Finds all TriaLink adapters currently plugged into a USB port.
    /// </summary>
    /// <param name="host">The <see cref="IContainer"/> to which the new component is added.</param>
    /// <param name="failures">An <see cref="IList&lt;TriaLinkAdapterException&gt;"/> which contains failures of the adapter.</param>
    /// <returns>An <see cref="ITriaLinkAdapter"/> array.</returns>
    public static ITriaLinkAdapter[] FindTriaLinkAdapters(IContainer host, IList<TriaLinkAdapterException> failures) {
      // The constructor adds the host to the given container, so it outlives this call and keeps
      // handling attach events until the container disposes it.
      var adapters = new UsbHost(host).CreateAdapters(failures);
      return adapters;
    }
  } // class
}
