using System;
using System.Collections.Generic;

using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;

namespace Melbenex.Tam.Requests
{
    public sealed partial class StateTransition : EventArgs
    {
        /// <summary>
        /// Time stamp from the packet that caused this event.
        /// </summary>
        public Melbenex.TriaLink.Timestamp Timestamp => new Melbenex.TriaLink.Timestamp((uint)TickCount, (uint)(MillisecondsOffset * TimeSpan.TicksPerMillisecond));

        /// <summary>
        /// Gets the states of the device and axes.
        /// </summary>
        public MergedStates States { get; internal set; }

        public MergedErrors Errors { get; internal set; }

        /// <summary>
        /// Gets the device request if present, otherwise the <see cref="Melbenex.Tam.Requests.NopRequest"/>.
        /// </summary>
        public TamRequest DeviceRequest { get; internal set; }

        /// <summary>
        /// Gets the axis requests if present, otherwise the <see cref="Melbenex.Tam.Requests.NopRequest"/>.
        /// </summary>
        public IList<TamRequest> AxisRequests { get; internal set; }

        /// <summary>
        /// Gets the tama request if present, otherwise  <see cref="Melbenex.Tam.Requests.NopRequest"/>.
        /// </summary>
        public TamRequest IsoTamaRequest { get; internal set; }

        /// <summary>
        /// Asynchronous tama request, null-object when absent like the others.
        /// </summary>
        public TamRequest AsyTamaRequest { get; internal set; }

        public override string ToString() => States.ToString();
    }

}
