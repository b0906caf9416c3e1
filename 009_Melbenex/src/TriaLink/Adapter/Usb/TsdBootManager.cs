/*
 * Boot manager for the TSD adapter: finding the adapter means waiting until station 251 answers a
 * ping, and acquiring and identifying stations do nothing. If the adapter stays silent for ten
 * seconds, an identification read is made only to log whether the CPU responds, and then a
 * TriaLinkException is thrown.
 */
using System;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.TriaLink.Adapter.Usb
{
    internal sealed class TsdBootManager : BootManager
    {
        public TsdBootManager(ITriaLinkBootProtocol protocol)
            : base(protocol)
        {
        }

        public override bool IsClosed => true;

        protected override void FindAdapterStation(bool acceptInvalidAddress, bool reset)
        {
            var station = GroupManager.ClaimStation(this, 251, Port.None);
            var timeout = TimeSpan.FromSeconds(10);
            var startTime = DateTime.Now;
            if (!station.Ping())
            {
                Log.Inform("Waiting up to {0} seconds for the adapter to respond.", timeout.TotalSeconds);
                // The loop body is empty, so pings repeat back to back until one succeeds or ten
                // seconds have passed.
                do
                {
                }
                while (!station.Ping() && (DateTime.Now - startTime) < timeout);

                // A last ping after the wait decides between returning normally and the
                // diagnostic-then-throw path.
                if (!station.Ping())
                {
                    #region diagnostics
                    // Check whether the adapter is really uninitialized and then throw informative exception.
                    var identificationSession = Protocol.ReadIdentifications(null, null, station);
                    if (!identificationSession.WaitResponse())
                    {
                        Log.Complain("CPU doesn't respond.");
                    }
                    identificationSession.Deactivate();
                    #endregion

                    throw new TriaLinkException("The TSD device adapter failed to respond.");
                }
            }
        }

        protected override void AcquireStations()
        {
        }

        protected override void IdentifyStations()
        {
        }
    }

}
