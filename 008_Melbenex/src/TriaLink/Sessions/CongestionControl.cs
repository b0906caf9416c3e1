/*
 * Keeps, per station, a count of active sessions addressing it in URLUnknownAddressees, and seeds
 * that station's AlphaBeta round-trip filter when its count starts from nothing. Activate counts
 * each distinct addressee of a new session once, or hands a session that already carries a
 * BrokenBy status to Deactivate. Deactivate acts only on sessions with a nonzero
 * ExponentialBackoffLevel: it clears that level and lowers the counts of addressees that received
 * the session. Entries that reach zero are removed, so a later session addressing that station
 * reseeds the filter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Melbenex.Utilities;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.TriaLink.Sessions {
	/// <exclude/>
	public sealed partial class CongestionControl {

		internal void Activate(ISession sessionInCreation) {

			if(sessionInCreation.BrokenBy==Status.Unknown) {
				// The set spans all groups of the session, so a station that belongs to two groups
				// is still counted once.
				var counted=new HashSet<TriaLinkStation>();
				foreach(var group in sessionInCreation.Groups) {
					foreach(TriaLinkStation addressee in group.GetAddressees()) {
						// Counting happens only for addressees not already seen in this session, so a station
						// is added at most once per activation.
						if(counted.Add(addressee)) {
							AddAddressee(sessionInCreation, addressee);
						}
					}
				}
			} else {
				// Any status other than Unknown means the session ended before counting, so it
				// goes through the same teardown as a finished session.
				Deactivate(sessionInCreation);
			}
		}

		internal void Deactivate(ISession session) {

			// The level is cleared before the counts are lowered, so a second Deactivate on the
			// same session does nothing.
			if(session.ExponentialBackoffLevel!=0) {
				session.ExponentialBackoffLevel=0;
				if(URLUnknownAddressees!=null) {
					var addressees=new List<TriaLinkStation>(session.Addressees);
					Debug.Assert(addressees.Count!=0);
					CheckRemoveAddressees(session, addressees);
				}
			}
		}

		void CheckRemoveAddressees(ISession session, IEnumerable<TriaLinkStation> addressees) {

			foreach(TriaLinkStation addressee in addressees) {
				CheckRemoveAddressee(session, addressee);
			}
		}

		void CheckRemoveAddressee(ISession session, TriaLinkStation addressee) {

			// Counts drop only for addressees that received the session, and not at all when the
			// session failed as NotDelivered.
			if(session.BrokenBy!=Status.NotDelivered && session.ReceivedBy(addressee)) {
				Debug.Assert(URLUnknownAddressees!=null);
				Debug.Assert(URLUnknownAddressees.ContainsKey(addressee));
				Debug.Assert(URLUnknownAddressees[addressee]!=0);
				// Decrement the number of sessions having sucessfully addressed the destination.
				if(--URLUnknownAddressees[addressee]==0) {
					URLUnknownAddressees.Remove(addressee);
				}
			}
		}

		void AddAddressee(ISession sessionInCreation, TriaLinkStation addressee) {

			if(URLUnknownAddressees==null) {
				URLUnknownAddressees=new Dictionary<TriaLinkStation, UInt32>();
			}
			if(URLUnknownAddressees.TryGetValue(addressee, out var urlUnknown)) {
				urlUnknown++;
				URLUnknownAddressees[addressee]=urlUnknown;
			} else {
				URLUnknownAddressees.Add(addressee, 1);
				AlphaBeta filter;
				// Scales the session's average round-trip time to 80% before seeding; e.g.
				// 1,000,000 ticks (100 ms) become 800,000 ticks (80 ms), and that value seeds the
				// filter.
				sessionInCreation.AverageRoundTripTime=TimeSpan.FromTicks((int)(sessionInCreation.AverageRoundTripTime.Ticks*0.8));
				SmoothRoundTripTime.TryGetValue(addressee, out filter);
				// A station seen before keeps its filter object, which is reseeded rather than
				// replaced.
				if(filter==null) {
					filter=new AlphaBeta(sessionInCreation.AverageRoundTripTime.Ticks);
					SmoothRoundTripTime.Add(addressee, filter);
				} else {
					filter.Reseed(sessionInCreation.AverageRoundTripTime.Ticks);
				}
			}
		}

	}
}
