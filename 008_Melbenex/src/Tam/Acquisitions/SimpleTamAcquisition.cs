/*
 * Runs an acquisition over a read-only list of TAM variables. Acquire requires that all variables
 * sit on one link and runs the stages while that link is claimed. Disable turns off acquisition on
 * each link that holds a variable. Dispose releases the variables and then the clock, which is
 * taken from the first variable.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Melbenex.Acquisitions;
using Melbenex.Collections;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Topology;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam.Acquisitions {
  /// <summary>
  /// Implements an acquisition by delegating the function to <see cref="ISession"/>.
  /// </summary>
  internal partial class SimpleTamAcquisition : ReadOnlyCollection<ITamVariable>, ITamAcquisition {
    public void Dispose() {
      for (int i = 0; i < Items.Count; i++) {
        this[i].Dispose();
      }

      // Clock is read from the first item, so it is disposed only when the list is non-empty; on
      // an empty list First would throw.
      if (0 < base.Count) {
        Clock.Dispose();
      }
    }

    internal virtual AcquisitionStage CreateAcquisitionStage(TimeSpan duration, Clock clock) {
      return new AcquisitionStage(clock.Port.OpenAcquisition(duration, clock.Backplane));
    }

    public ITamClock Clock => Items.First().Clock;

    public bool Acquire(TimeSpan duration, ITamTrigger trigger) {
      if (Items.Count > 0) {
        var links = Items.OfType<TamVariable>().Select(v => v.GetPeerAs<TamLink>()).Distinct();
        // Variables without a link peer yield null. First throws if no variable has a link,
        // including when no item is a TamVariable.
        var firstLink = links.Where(l => l != null).First();
        // Example: links A, null, A pass and run under A's claim. A and B fail, and
        // ArgumentException is thrown. An empty list returns true without acquiring.
        if (links.All(l => l == null || l == firstLink)) {
          return firstLink.CheckClaimed(() => ExecuteAll(duration, trigger));
        } else throw new ArgumentException(Strings.VariablesOfDifferentLinks);
      } else return true;
    }

    public bool Acquire(TimeSpan duration) {
      // Uses the shared synchronous trigger instance.
      return Acquire(duration, TamSynchronousTrigger.Instance);
    }

    public void Disable() {
      // Nulls are dropped and Distinct keeps one entry per link, so each link's session is
      // disabled once, under that link's claim.
      var links = Items.OfType<TamVariable>().Select(t => t.GetNodeAs<TamLink>()).Where(l => l != null).Distinct();
      foreach (var link in links)
        link.ExecuteClaimed(link.Session.DisableAcquisition);
    }
  }
}
