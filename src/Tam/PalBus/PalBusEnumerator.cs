/*
 * Collects the address control responses of one identify session into a read-only list. The
 * handler callback adds responses and Reset clears them, both under a lock on the instance, which
 * readers also take while iterating.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.PalBus {
  sealed class PalBusEnumerator : ReadOnlyCollection<IAddressControlResponse>, IAddressControlResponseHandler, IServiceResponseHandler, ISessionClaimant {
    public void Reset() {
      lock (this)
        Items.Clear();
    }


    #region IAddressControlResponseHandler Members
    public void OnAddressControlResponse(IAddressControlResponse response) {
      lock (this)
        Items.Add(response);
    }
    #endregion

    #region ISessionClaimant Members
    /// <summary>
    /// Always reports that conflicts are expected; a session timeout is ignored.
    /// </summary>
    public bool ExpectConflicts { get { return true; } }

    public void OnSessionTimeout(ISession session) { }
    #endregion

    #region PalBusEnumerator Members
    public PalBusEnumerator()
      : base(new List<IAddressControlResponse>()) {
    }
    #endregion
  }
}
