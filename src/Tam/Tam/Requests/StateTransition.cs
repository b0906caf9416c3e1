/*
 * Decodes one event packet into a transition: its timestamp, its merged states and errors, and the
 * requests involved. Each request is looked up or created through the observer from a cookie word
 * at a fixed packet index. The device request is resolved only when the device changed state, axis
 * requests only for the first two axes that changed, and Tama virtual machine requests with id 0.
 * A packet that is not an event is logged and leaves every field at its default.
 */
namespace Melbenex.Tam.Requests
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Security.Permissions;
    using System.ServiceProcess;

    using Melbenex.TriaLink;
    using Melbenex.TriaLink.Packets;
    using Melbenex.Tam.Subscriptions;
    using Melbenex.Tam.Registers;
    using Melbenex.Diagnostics;
    using Melbenex.Threading;
    
    public sealed class StateTransition : EventArgs
    {
        /// <summary>
        /// These are word indices into the event packet; axis i reads its cookie at
        /// AxisCookieIndex1 + i, so the second axis uses word 7.
        /// </summary>
        const int MergedStateIndex = 3;
        const int MergedErrorIndex = 4;
        const int DeviceCookieIndex = 5;
        const int AxisCookieIndex1 = 6;
        /// <summary>
        /// Only this many axes get requests, and AxisRequests always has exactly this many entries.
        /// </summary>
        const int MaxAxisCount = 2;

        readonly Timestamp _timestamp;
        readonly MergedStates _states;
        readonly MergedErrors _errors;
        readonly TamRequest _deviceRequest;
        readonly TamRequest[] _axisRequests;
        readonly TamRequest _isoTamaRequest;
        readonly TamRequest _asyTamaRequest;

        internal StateTransition(ObservationHandler observationHandler, TamValue32[] eventPacket)
        {
            if (!IsochronousPacket.IsEventPacket(eventPacket))
            {
                Log.Complain("Got non-event packet as state transition.");
                return;
            }
            _timestamp = eventPacket.Timestamp();
            _states = new MergedStates(eventPacket[MergedStateIndex]);
            _errors = new MergedErrors(eventPacket[MergedErrorIndex]);
            Log.WarnIf(_states.Transitions == TransitionMasks.None, "DSO: No transitions");
            if (_states.DeviceTransition)
                _deviceRequest = observationHandler.Observer.FindOrCreateTamRequest(eventPacket[DeviceCookieIndex], observationHandler.Observer.Device);

            _axisRequests = new TamRequest[MaxAxisCount];
            var drive = observationHandler.Observer.Device as ITamDrive;
            if (drive != null)
            {
                var i = 0;
                // The axis enumeration and lookups run under the observer lock, which
                // FindOrCreateTamRequest takes again reentrantly.
                lock (observationHandler.Observer.ObserverLock)
                {
                    foreach (var axis in drive.Axes)
                    {
                        if (i < MaxAxisCount && _states.HasAxisTransition(i))
                            _axisRequests[i] = observationHandler.Observer.FindOrCreateTamRequest(eventPacket[AxisCookieIndex1 + i], axis);
                        // The counter advances for every axis, including ones past the limit and
                        // ones without a transition, so index i always matches the axis position.
                        i++;
                    }
                }
            }
            // The virtual machine requests always use id 0.
            if (_states.IsochronousTamaTransition)
                _isoTamaRequest = observationHandler.Observer.FindOrCreateTamRequest(new TamValue32(0), observationHandler.Observer.Device.TamaManager.IsochronousVM);
            if (_states.AsynchronousTamaTransition)
                _asyTamaRequest = observationHandler.Observer.FindOrCreateTamRequest(new TamValue32(0), observationHandler.Observer.Device.TamaManager.AsynchronousVM);
        }

        public Timestamp Timestamp
        {
            get { return _timestamp; }
        }

        public MergedStates States
        {
            get { return _states; }
        }

        public MergedErrors Errors
        {
            get { return _errors; }
        }

        public TamRequest DeviceRequest
        {
            get { return _deviceRequest; }
        }

        public IList<TamRequest> AxisRequests
        {
            // Each call wraps the same array in a new read-only view, so entries can be read but
            // not replaced.
            get { return new ReadOnlyCollection<TamRequest>(_axisRequests); }
        }

        public TamRequest IsoTamaRequest
        {
            get { return _isoTamaRequest; }
        }

        public TamRequest AsyTamaRequest
        {
            get { return _asyTamaRequest; }
        }

        public override string ToString()
        {
            // The errors are appended only when they differ from NO_ERROR.
            return _states.ToString() + (_errors != MergedErrors.NO_ERROR ? _errors.ToString() : string.Empty);

        }
    }
}
