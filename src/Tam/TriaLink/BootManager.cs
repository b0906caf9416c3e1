using System;
using System.Diagnostics;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Groups;

namespace Melbenex.TriaLink {
	/// <summary>
	/// Provides functionality to boot Tria-Link.
	/// </summary>
	public abstract class BootManager {

		private readonly object _bootLock = new object();

		protected BootManager(ITriaLinkBootProtocol protocol) {
			Protocol = protocol;
            GroupManager = protocol.GroupManager;
        }

		protected IGroupManager GroupManager { get; }

		protected ITriaLinkBootProtocol Protocol { get; }

		public virtual bool IsClosed {
			get {
				var station = GroupManager.AdapterStation;
				if (station == null)
					throw new TriaLinkException("Cannot communicate with the adapter.");

				return station.Ping();
			}
		}

		/// <summary>
		/// The order matters: sessions and groups are reset before the adapter is located, and
		/// subscriptions are reset again after stations are acquired so that state from the boot is
		/// cleared before the time update.
		/// </summary>
		private void Initialize() {
			if (Protocol.AdapterRole == Adapter.TriaLinkRole.Observer)
				throw new InvalidOperationException("Cannot initialize a Tria-Link from an observer.");

			Protocol.SessionManager.Reset();
			GroupManager.Reset();
			if (!Protocol.Link.AdapterIsStation)
				FindAdapterStation(acceptInvalidAddress: false, reset: false);

			Protocol.SubscriptionManager.ResetAny();
			// A false result means an open loop. No stations are acquired, and the boot still
			// returns the current station count.
			if (StartLink()) {
				if (Endpoint.Verbose)
					Log.Talk(TraceEventType.Verbose, "Tria-Link: Started.");

				AcquireStations();

				Protocol.SubscriptionManager.ResetAny();
				Protocol.UpdateTime(EtherCatTime.FromDateTime(DateTime.UtcNow));
			} else {
				Log.Warn("Tria-Link: Open loop detected.");
			}
		}

		/// <summary>
		/// Unlike Initialize, this only resets subscriptions owned by this endpoint and is allowed
		/// from an observer.
		/// </summary>
		private void Identify() {
			Protocol.SessionManager.Reset();
			GroupManager.Reset();
			if (!Protocol.Link.AdapterIsStation)
				FindAdapterStation(acceptInvalidAddress: false, reset: false);

			Protocol.SubscriptionManager.ResetOwn();

			if (StartLink()) {
				if (Endpoint.Verbose)
					Log.Talk(TraceEventType.Verbose, "Tria-Link: Started.");

				IdentifyStations();
				Protocol.SubscriptionManager.ResetOwn();
				Protocol.UpdateTime(EtherCatTime.FromDateTime(DateTime.UtcNow));
			} else {
				Log.Warn("Tria-Link: Open loop detected.");
			}
		}

		/// <summary>
		/// Finds the valid address of the adapter.
		/// </summary>
		/// <param name="acceptInvalidAddress">
		/// Indicates whether to accept an invalid address in the adapter response. If set to false, an invalid address in the response will cause to continue with the next speed.
		/// </param>
		/// <param name="reset">
		/// Determines whether the TL-Boot-Adapter should be reset before at the end of its boot process.
		/// </param>
		protected internal abstract void FindAdapterStation(bool acceptInvalidAddress, bool reset);

		/// <summary>
		/// Finds the adapter address using the specified station. Returns <value>true</value> if successful; <value>false</value> otherwise.
		/// </summary>
		/// <param name = "station">The station.</param>
		/// <param name = "adapterAddress">The adapter address.</param>
		protected bool TryFindAdapterAddress(ITriaLinkStation station, out byte adapterAddress) {
			bool ok;
			var response = Protocol.ReadIdentifications(null, null, station);
			if (response.WaitResponse()) {
				var responseMessage = response.ServiceResponse;
				// Sender addresses up to 240 are replaced by 254. The method reports success
				// whenever any response arrives.
				adapterAddress = responseMessage.SenderAddress > 240 ? responseMessage.SenderAddress : (byte)254;
				ok = true;
			} else {
				ok = false;
				adapterAddress = 0;
			}
			return ok;
		}

		protected virtual bool StartLink() {
			return true;
		}

		protected abstract void IdentifyStations();

		protected virtual void AcquireStations() {
			IdentifyStations();
		}

		/// <summary>
		/// Resets this instance.
		/// </summary>
		internal void ResetTriaLink() {
			Protocol.SessionManager.Reset();
			GroupManager.Reset();
			if (!Protocol.Link.AdapterIsStation)
				FindAdapterStation(acceptInvalidAddress: Protocol.AdapterRole == Adapter.TriaLinkRole.Observer, reset: true);

			Protocol.SubscriptionManager.ResetOwn();
			Protocol.ResetEndpoints();
			var open = StartLink();
			Log.WarnIf(!open, "Tria-Link: Open loop detected.");
		}

		/// <summary>
		/// Boots this Tria-Link.
		/// </summary>
		/// <param name="bootMode">The Tria-Link boot mode.</param>
		/// <returns>Number of found stations.</returns>
		internal int Boot(TriaLinkBootMode bootMode) {
			// Serializes boots so that concurrent reset and identification sequences cannot
			// interleave.
			lock (_bootLock) {
				switch (bootMode) {
					case TriaLinkBootMode.Initialize:
						Initialize();
						break;
					case TriaLinkBootMode.Identify:
						Identify();
						break;
					case TriaLinkBootMode.None:
						break;
					default:
						throw new ArgumentException("Internal error: unknown boot mode", nameof(bootMode));
				}
				return GroupManager.StationCount;
			}
		}

		public static readonly int STATION_RESPONSE_WAIT;

		/// <summary>
		/// A setting of zero or less falls back to 300 ms and logs a warning.
		/// </summary>
		static BootManager() {
			var configuredWait = Properties.Settings.Instance.StationBootResponseWait;
			if (configuredWait > 0) {
				STATION_RESPONSE_WAIT = configuredWait;
			} else {
				Log.Warn("Expected configured station boot response wait time greater than {0} ms. Instead, was {1} ms. Use default of {2} ms.", 0, configuredWait, 300);
				STATION_RESPONSE_WAIT = 300;
			}
		}
	}
}
