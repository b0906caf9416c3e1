using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Diagnostics;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Requests {
   /// <summary>
   /// Listens to a certain device's state.
   /// </summary>
   /// <remarks>
   /// <para>
   /// If the device is synchronized, an instance of this type polls 
   /// the state from the device.
   /// </para>
   /// <para>
   /// Otherwise, that is, if the device is asynchronous or 
   /// synchronization detection is disabled,
   /// the listener registers as a device state observer at
   /// its observed device and thus receives state transition asynchronously.
   /// </para>
   /// <para>
   /// If the device is non-synchronized and the listener could not register
   /// for asynchronous updates, it remains polling.
   /// </para>
   /// <para>
   /// You may call <see cref="Listen"/> to advance its view of the device.
   /// In case of polling this bears <see cref="ForcePoll"/>ing.
   /// In case of event-driven updates, the only reasons to call listen is
   /// to reregister for asynchronous changes in the case a communication 
   /// has become synchronized, or <see cref="Suspend"/> has been called 
   /// before.
   /// </para>
   /// <para>
   /// Calling <see cref="ForcePoll"/> always polls the device.
   /// </para>
   /// </remarks>
   sealed class DeviceStateListener : IDisposable {
      readonly ITamReadonlyRegisterList
         _registerList,
         _noEventRegisterList;
      readonly bool
         _isRegisteredAsStateObserver;
      readonly bool[] _areAxesAttached;
      bool
         _isObserving,
         _isSuspended,
         _disposed;

      /// <summary>
      /// Prepares to listen to the passed device.
      /// </summary>
      /// <param name="device">The device to listen to.</param>
      /// <param name="omitPolledValues">
      /// Do not poll values whose changes trigger events.
      /// This applies only if the device is synchronized,
      /// and thus polled.
      /// </param>
      /// <param name="startSuspended">
      /// Do not attach to the device initially.
      /// </param>
      /// <remarks>
      /// The listening process is commenced if you call 
      /// <see cref="Listen"/>.
      /// </remarks>
      internal DeviceStateListener(
         TamDevice device,
         bool omitPolledValues,
         bool startSuspended) {
         if (device == null)
            throw new ArgumentNullException(nameof(device));
         var reg = device.Reg;
         var asyTamaVmState = reg.TamaAsyVmState;
         var isoTamaVmState = reg.TamaIsoVmState;
         var registerList = new List<ITamReadonlyRegister>();

         // The order of these registers matters.
         registerList.AddRange(
            reg.GetObservationSignals()
            .Take(2)
            .Where(s => s != null));
         // Fewer than two non-null signals would shift every later index, so construction fails
         // instead.
         if (registerList.Count != 2) {
            throw new NotSupportedException(
               "Device is missing observation signals.");
         }
         // The VM states must sit at positions 2 and 3, followed by one override register per axis
         // from position 4; Listen and ForcePoll rely on this layout.
         registerList.Add(asyTamaVmState);
         registerList.Add(isoTamaVmState);

         if (device is ITamDrive drive) {
            var axes = drive.Axes;
            var axesCount = axes.Count;
            // Axis registers are added only when the first axis supports control system treatment;
            // otherwise no axis flags are tracked.
            if (axesCount > 0 && axes[0].ControlSystemTreatment.IsSupported) {
               _areAxesAttached = new bool[axesCount];
               registerList.AddRange(axes.Select(axis => axis.ControlSystemTreatment.OverrideRegister));
            } else {
               _areAxesAttached = System.Array.Empty<bool>();
            }
         } else {
            _areAxesAttached = System.Array.Empty<bool>();
         }

         _registerList = RegisterComponent.CreateReadonlyRegisterListFrom(registerList.ToArray());

         if (device.Station.Link.IsSynchronized) {
            if (!omitPolledValues) {
               // Skip(2) drops the state and error signals, so here the VM states are at 0 and 1
               // and the axes start at 2.
               _noEventRegisterList = RegisterComponent.CreateReadonlyRegisterListFrom(
                  registerList.Skip(2).ToArray());
            }
         } else if (!startSuspended) {
            try {
               device.AddStateObserver(this);
               _isRegisteredAsStateObserver = true;
            } catch (SubscriptionException exception) {
               Log.Complain("Device listener falls back to polling.", exception);
            }
         } else {
            _isSuspended = true;
            // Marks the listener as a registered observer that is currently suspended, so a later
            // Resume can add it.
            _isRegisteredAsStateObserver = true;
         }
         StateConverter =
            ((IRegisterComponent)reg.DeviceState).Converter
            as ExtendedEnumRegisterValueConverter<DeviceState>;
         ErrorConverter =
            ((IRegisterComponent)reg.DeviceError).Converter
            as ExtendedEnumRegisterValueConverter<DeviceErrorIdentification>;
         // Attaches to transition events if another observer already exists; attaching also forces
         // an initial poll.
         SelectPolling();
      }

      /// <summary>
      /// Prepares to listen to the passed device.
      /// </summary>
      /// <param name="device">The device to listen to.</param>
      /// <param name="omitPolledValues">
      /// Do not poll values whose changes trigger events.
      /// This applies only if the device is synchronized,
      /// and thus polled.
      /// </param>
      /// <remarks>
      /// The listening process is commenced if you call 
      /// <see cref="Listen"/>.
      /// </remarks>
      internal DeviceStateListener(
         TamDevice device,
         bool omitPolledValues)
         : this(device, omitPolledValues, false) { }

      public void Dispose() {
         if (!_disposed) {
            _disposed = true;
            if (_isObserving) {
               try {
                  ObservedDevice.AnyTransition -= OnTransition;
               } catch (SubscriptionException exception) {
                  Log.Complain(
                     "Could not correctly dispose the device state listener.",
                     exception);
               }
            }
            if (_isRegisteredAsStateObserver) {
               // The lock keeps removal from overlapping with Suspend or Resume changing the
               // suspended flag.
               lock (SyncPoint) {
                  if (!_isSuspended)
                     ObservedDevice.RemoveStateObserver(this);
               }
            }
         }
      }

      /// <summary>
      /// The register list serves as the lock object because it is readonly and created once per
      /// instance.
      /// </summary>
      private object SyncPoint => _registerList;

      internal IReadOnlyList<bool> AreAxesAttached => _areAxesAttached;

      internal TriaLink.TamaVirtualMachineState AsyTamaVmState { get; private set; }

      internal TriaLink.TamaVirtualMachineState IsoTamaVmState { get; private set; }

      /// <summary>
      /// Set only for a synchronized link without omitPolledValues; only then does Listen poll the
      /// VM states while event-driven.
      /// </summary>
      internal bool UpdatesTamaVmStates => _noEventRegisterList != null;

      public ITamDevice ObservedDevice => _registerList[0].Device;

      public MergedStates States { get; private set; }

      public MergedErrors Errors { get; private set; }

      public ExtendedEnumRegisterValueConverter<DeviceState> StateConverter { get; }

      public ExtendedEnumRegisterValueConverter<DeviceErrorIdentification> ErrorConverter { get; }

      private void OnTransition(object sender, StateTransition transition) {
         var errors = transition.Errors;
         // Runs before Errors is replaced, because the check compares the old value with the new
         // one.
         CheckStoDisappearance(errors);
         States = transition.States;
         Errors = errors;
      }

      // Returns whether currently polling.
      private bool SelectPolling() {
         var device = ObservedDevice;
         var wasObserving = _isObserving;
         var observerCount = device.StateObserverCount;
         bool shouldObserve;
         // Attaching to events also triggers a poll, so States and Errors are filled before the
         // first event arrives.
         if (!wasObserving && observerCount > 0) {
            device.AnyTransition += OnTransition;
            shouldObserve = true;
            ForcePoll();
         } else if (wasObserving && observerCount == 0) {
            device.AnyTransition -= OnTransition;
            shouldObserve = false;
         } else {
            shouldObserve = wasObserving;
         }
         _isObserving = shouldObserve;
         // True means polling, which is the reverse of observing.
         return !shouldObserve;
      }

      /// <summary>
      /// Advances this listener's view of the observed device.
      /// </summary>
      /// <remarks>
      /// If the device is synchronized, an immediate poll is performed by this method.
      /// </remarks>
      public void Listen() {
         if (SelectPolling()) {
            ForcePoll();
         } else if (_noEventRegisterList != null) {
            var values = _noEventRegisterList.Read();
            TamValue32 GetValue(int index) => values[_noEventRegisterList.GetResultIndex(_noEventRegisterList[index])];
            AsyTamaVmState = (TriaLink.TamaVirtualMachineState)GetValue(0).AsInt32;
            IsoTamaVmState = (TriaLink.TamaVirtualMachineState)GetValue(1).AsInt32;
            for (int i = 0; i < _areAxesAttached.Length; i++) {
               _areAxesAttached[i] = (bool)GetValue(2 + i);
            }
         }
      }

      /// <summary>
      /// Asks the device what its state is and caches that information.
      /// </summary>
      public void ForcePoll() {
         var values = _registerList.Read();
         TamValue32 GetValue(int index) => values[_registerList.GetResultIndex(_registerList[index])];
         States = new MergedStates(GetValue(0));
         var errors = new MergedErrors(GetValue(1));
         // Runs before Errors is replaced, because the check compares the old value with the new
         // one.
         CheckStoDisappearance(errors);
         Errors = errors;
         AsyTamaVmState = (TriaLink.TamaVirtualMachineState)GetValue(2).AsInt32;
         IsoTamaVmState = (TriaLink.TamaVirtualMachineState)GetValue(3).AsInt32;
         for (int i = 0; i < _areAxesAttached.Length; i++) {
            _areAxesAttached[i] = (bool)GetValue(4 + i);
         }
      }

      /// <summary>
      /// Interrupts this listener from communicating with its observed device.
      /// </summary>
      /// <remarks>
      /// If asynchronous updates are used, they are stopped.
      /// Otherwise this call has no effect.
      /// </remarks>
      public void Suspend() {
         if (_isRegisteredAsStateObserver) {
            lock (SyncPoint) {
               if (!_isSuspended) {
                  ObservedDevice.RemoveStateObserver(this);
                  _isSuspended = true;
                  // Re-evaluates polling after the observer count drops.
                  SelectPolling();
               }
            }
         }
      }

      /// <summary>
      /// Enables this listener to be updated again.
      /// </summary>
      /// <remarks>
      /// If this listener was observing its device, it tries to register again
      /// for event driven notifications.
      /// </remarks>
      public void Resume() {
         if (_isRegisteredAsStateObserver) {
            lock (SyncPoint) {
               if (_isSuspended) {
                  try {
                     ObservedDevice.AddStateObserver(this);
                     // The flag is cleared only if adding succeeds; on failure the listener stays
                     // suspended and keeps polling.
                     _isSuspended = false;
                  } catch (SubscriptionException exception) {
                     Log.Complain("Device listener remains polling.", exception);
                  }
                  // Runs whether or not re-adding succeeded, so the choice between polling and
                  // events matches the current observer count.
                  SelectPolling();
               }
            }
         }
      }

      private void CheckStoDisappearance(MergedErrors errors) {
         // Acts only when the previous error lies in the safe torque off range and the new one
         // lies outside it.
         if ((int)Errors.DeviceError
             >= (int)DeviceErrorIdentification.SafeTorqueOffBroken
             && (int)Errors.DeviceError
             <= (int)DeviceErrorIdentification.SafeTorqueOff)
            if ((int)errors.DeviceError
                < (int)DeviceErrorIdentification.SafeTorqueOffBroken
               || (int)errors.DeviceError
               > (int)DeviceErrorIdentification.SafeTorqueOff
               ) {
               // Hack: Delegating to a background thread leaves time to reset
               // the station link mode to asynchronous before
               // the monitor querying subroutine clears the error or warning,
               // as the latter can occur only in asynchronous link mode.
               new System.Action(QueryMonitors).BeginInvoke(null, null);
            }
      }

      private void QueryMonitors() {
         // Hack: As querying monitor queries can alter
         // the link mode to SuspendedAsynchronously while
         // synchronized, it is save to just ignore timeout.
         try {
            ObservedDevice.Station.QueryMonitors(false);
         } catch (TimeoutException exception) {
            Log.Complain(exception);
         }
      }
   }
}
