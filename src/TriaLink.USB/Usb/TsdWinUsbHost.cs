/*
 * Discovers Tria-Link devices exposed through WinUSB and watches for hot plugging. Construction
 * picks a window to receive device notifications and creates the USBNotifier on that window's
 * thread. The window is either an open form or a hidden control on its own STA thread.
 * FindTriaLinkAdapters then turns the devices already present into adapters. Because the notifier
 * may be created asynchronously, adapters get it through ObserveNotifierCreation, and device
 * arrivals are handled off the window thread and offered to the site's IHotPlugObserver.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MadWizard.WinUSBNet;
using Melbenex.Diagnostics;

namespace Melbenex.TriaLink.Adapter.Usb
{
    internal sealed class TsdWinUsbHost : Component
    {
        static readonly Guid InterfaceGuid = new Guid("{0D2AC9C6-58E1-4D36-AFA1-A09FFC8786F7}");

        /// <summary>
        /// Non-null only when the listening control lives on a thread created for this host; it
        /// selects synchronous notifier creation and thread-bound disposal.
        /// </summary>
        readonly SynchronizationContext _owner;
        readonly Control _listeningWindow;
        USBNotifier _usbNotifier;
        Action<USBNotifier> _usbNotifierListeners;
        bool _disposed;
        /// <summary>
        /// Guards _usbNotifier and _usbNotifierListeners, so a listener registered while the
        /// notifier is being created is neither lost nor called twice.
        /// </summary>
        readonly object _notifierListenerLock = new object();

        TsdWinUsbHost(IContainer container)
        {
            _listeningWindow = Application.OpenForms.OfType<Control>().FirstOrDefault();
            if (_listeningWindow == null)
                _listeningWindow = UsbHost.CreateObjectOnSpecificAssociatedStaThread<Control>(CreateControlWithHandle, out _owner);
            container.Add(this);
            // With an existing form, the notifier is created later on the UI thread, so
            // _usbNotifier can still be null while adapters are built; on the owned thread, Send
            // blocks until it exists.
            if (_owner == null)
            {
                _listeningWindow.BeginInvoke(new Action<Control>(CreateNotifier), _listeningWindow);
            }
            else
            {
                _owner.Send(CreateNotifier, _listeningWindow);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
                if (disposing)
                {
                    if (_owner != null)
                    {
                        // Disposing the control on its own thread raises Disposed, and
                        // OnControlDisposed then detaches and disposes the notifier.
                        _owner.Send(_ =>
                        {
                            _listeningWindow.Dispose();
                        }, null);
                        _owner.OperationCompleted();
                    }
                    else
                    {
                        if (_usbNotifier != null)
                        {
                            _listeningWindow.Disposed -= OnControlDisposed;
                            _usbNotifier.Arrival -= OnDeviceAttached;
                            try
                            {
                                // The notifier is disposed on the window's thread. If BeginInvoke
                                // throws InvalidOperationException, for instance because the
                                // control has no handle, it is disposed on the current thread
                                // instead.
                                _listeningWindow.BeginInvoke(new Action(_usbNotifier.Dispose));
                            }
                            catch (InvalidOperationException)
                            {
                                _usbNotifier.Dispose();
                            }
                        }
                    }
                }
            }
            base.Dispose(disposing);
        }

        [SuppressMessage(
            "Microsoft.Reliability",
            "CA2000:Dispose objects before losing scope",
            Justification = "The control is disposed when the container is disposed.")]
        static Control CreateControlWithHandle()
        {
            var ctrl = new Control();

            // Reading Handle forces the window handle to be created, which BeginInvoke and window
            // message delivery require.
            _ = ctrl.Handle;

            return ctrl;
        }

        void CreateNotifier(object ctrl)
        {
            var control = (Control)ctrl;
            lock (_notifierListenerLock)
            {
                _usbNotifier = new USBNotifier(control, InterfaceGuid);
                // Pending listeners run under the lock, and each removes itself, so each is called
                // exactly once.
                _usbNotifierListeners?.Invoke(_usbNotifier);
            }
            _usbNotifier.Arrival += OnDeviceAttached;
            control.Disposed += OnControlDisposed;
        }

        void OnControlDisposed(object sender, EventArgs args)
        {
            var control = (Control)sender;
            control.Disposed -= OnControlDisposed;

            _usbNotifier.Arrival -= OnDeviceAttached;
            _usbNotifier.Dispose();
            _usbNotifier = null;
        }

        TsdWinUsbAdapter CreateAdapter(USBDevice device)
        {
            // Class code 0xFF marks a vendor-specific USB interface; the first such interface is
            // taken as the Tria-Link one.
            var usbInterface = device.Interfaces.FirstOrDefault(i => i.ClassValue == 0xFF);
            if (usbInterface == null)
                throw new TriaLinkAdapterException($"{device.Descriptor.PathName} doesn't expose a Tria-Link interface.");
            return TsdWinUsbAdapter.Create(usbInterface, this);
        }

        /// <summary>
        /// To be called in case of attachment of a device.
        /// </summary>
        void OnDeviceAttached(USBEvent args)
        {
            // An arrival is ignored when there is no site, no IHotPlugObserver service, or hot
            // plug is suppressed.
            var site = Site;
            if (site == null)
                return;
            if (!(site.GetService(typeof(IHotPlugObserver)) is IHotPlugObserver observer))
                return;

            if (observer.SuppressHotPlug)
                return;

            USBDevice device;
            try { device = new USBDevice(args.DevicePath); }
            catch (USBException x)
            {
                Log.Complain(x);
                device = null;
            }
            if (device == null)
                return;

            TsdWinUsbAdapter adapter;
            try { adapter = CreateAdapter(device); }
            catch (TriaLinkAdapterException x)
            {
                Log.Complain(x);
                adapter = null;
                // The device was opened here, so it is closed again when no adapter was built from
                // it.
                device.Dispose();
            }
            // An adapter the observer rejects is disposed, and that also disposes its USB device.
            if (adapter != null && !observer.Plug(adapter))
                adapter.Dispose();
        }

        void OnDeviceAttached(object sender, USBEvent e)
        {
            Action<USBEvent> creator = OnDeviceAttached;

            // Delegate BeginInvoke runs the work on a thread-pool thread, so opening the device
            // doesn't block the notifier's window thread; EndInvoke in the callback completes the
            // call.
            creator.BeginInvoke(e, r => creator.EndInvoke(r),
                null);
        }

        /// <summary>
        /// Lazy: devices are opened only as the sequence is enumerated. Each failing device adds an
        /// exception to failures and is skipped.
        /// </summary>
        IEnumerable<TsdWinUsbAdapter> CreateAdapters(IList<TriaLinkAdapterException> failures)
        {
            foreach (var deviceInfo in USBDevice.GetDevices(InterfaceGuid))
            {
                USBDevice device;
                try { device = new USBDevice(deviceInfo); }
                catch (USBException x)
                {
                    failures.Add(new TriaLinkAdapterException("Failed to create a WinUSB adapter.", x));
                    continue;
                }

                TsdWinUsbAdapter adapter;
                try { adapter = CreateAdapter(device); }
                catch (TriaLinkAdapterException x)
                {
                    device.Dispose();
                    failures.Add(x);
                    continue;
                }

                yield return adapter;
            }
        }

        public static ITriaLinkAdapter[] FindTriaLinkAdapters(
            IContainer host, IList<TriaLinkAdapterException> failures)
        {
            // ToArray forces the enumeration; the host stays reachable through the container it
            // added itself to.
            return new TsdWinUsbHost(host).CreateAdapters(failures).ToArray();
        }

        /// <summary>
        /// Registers the specified listener to be called back in case the
        /// <see cref="USBNotifier"/> has actually been instantiated.
        /// </summary>
        /// <param name="listener">
        /// Receives a call when the <see cref="USBNotifier"/> was created or
        /// immediately upon registration if the <see cref="USBNotifier"/> already exists.
        /// </param>
        public void ObserveNotifierCreation(Action<USBNotifier> listener)
        {
            lock (_notifierListenerLock)
            {
                var notifier = _usbNotifier;
                if (notifier == null)
                {
                    // No notifier yet: queue a one-shot wrapper that unregisters itself before
                    // forwarding the notifier.
                    _usbNotifierListeners += Listener;

                    return;
                }

                listener.Invoke(notifier);
            }

            void Listener(USBNotifier notifier)
            {
                _usbNotifierListeners -= Listener;
                listener.Invoke(notifier);
            }
        }
    }
}
