namespace Melbenex.Tam {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using Melbenex.Tam.Configuration;
	using Melbenex.TriaLink;
	using Melbenex.TriaLink.Adapter;
	using Melbenex.TriaLink.Architecture;
	using Melbenex.TriaLink.Nodes;
	using Melbenex.TriaLink.Subscriptions;
	using Melbenex.Utilities;

	/// <summary>
	/// Represents a topology in the Tria-Link framework.
	/// </summary>
	public partial class TamTopology : TamNodeComposite<ITamNodeComposite, TamSystem> {

		#region Dynamics

		/// <summary>
		/// Gets the default name for a topology.
		/// </summary>
		internal sealed override string DefaultName { get; } = nameof(TamTopology).ToLowerInvariant();

		#endregion

		#region Properties

		/// <summary>
		/// The <see cref="TamSystem"/>s owned by this instance.
		/// </summary>
		[Browsable(false)]
		public ReadOnlyCollection<TamSystem> Systems { get; }

		#region Software Observer

		/// <summary>
		/// Connects to a remote Tama system, using the address as a distinguishing identifier.
		/// </summary>
		/// <param name="name">
		/// The path to a file containing a serialization of the system that is to
		/// be instantiated.
		/// </param>
		/// <param name="address">
		/// The address of the system on the <see cref="TamSoftwareObserverAdapter"/>.
		/// </param>
		/// <param name="adapters">
		/// One or more client adapters through which the system should be connected.
		/// </param>
		public TamSystem ConnectTo(Uri address, string name, params ITriaLinkAdapter[] adapters) {
			if (name == null) { throw new ArgumentNullException(nameof(name)); }
			if (adapters == null) { throw new ArgumentNullException(nameof(adapters)); }

			if (adapters == null || adapters.Length < 1) { throw new ArgumentOutOfRangeException(nameof(adapters), Resources.SoftwareObserverRequiresAtLeastOneAdapter); }

			#region Check for existing systems

			TamSystem newSystem;

			// Look for an existing system we could reconnect to.
			var fallbackSystem = Systems.FirstOrDefault(s => IsSamePhysicalInstanceAs(s, address));

			if (fallbackSystem == null) {
				// name unknown
				newSystem = new TamSystem(this, name, adapters);
			} else {
				// reconnect
				newSystem = fallbackSystem;

				TamTrace.WriteHotPlugWarning(Resources.TamSystemAlreadyConnected, systemName: name);
			}

			#endregion

			#region Connect to software observer

			// Old links to this address are dropped first, in case the network has changed since
			// the last connection.
			DisconnectTamLinksFromAddress(address); // in case the network has changed

			// New links need to come into existence even if no response is received
			// immediately. For this reason the physical instance is being set before
			// connecting.
			var adapter = newSystem.Adapters[0];
			// The physical instance is set before connecting, so links can exist before any
			// response arrives. Only the first adapter is connected.
			TamAdapter.SetPhysicalInstance(adapter, address);
			adapter.Connect();

			#endregion

			return newSystem;
		}

		/// <summary>
		/// Connects to a remote Tama system, using the address as a distinguishing identifier
		/// and as the source of the system name.
		/// </summary>
		/// <param name="address">
		/// The address of the system on the <see cref="TamSoftwareObserverAdapter"/>.
		/// </param>
		/// <param name="adapters">
		/// One or more client adapters through which the system should be connected.
		/// </param>
		public TamSystem ConnectTo(Uri address, params ITriaLinkAdapter[] adapters) {
			if (address == null) { throw new ArgumentNullException(nameof(address)); }

			return ConnectTo(address, address.AbsolutePath, adapters);
		}

		/// <summary>
		/// Adds a system that is running on this computer and owns the specified adapters.
		/// </summary>
		/// <param name="name">The name of the new system.</param>
		/// <param name="adapters">One or more adapters owned by the new system.</param>
		public TamSystem AddLocalTamSystem(string name, params ITriaLinkAdapter[] adapters) {
			if (name == null) { throw new ArgumentNullException(nameof(name)); }
			if (adapters == null) { throw new ArgumentNullException(nameof(adapters)); }

			return new TamSystem(this, name, adapters);
		}

		/// <summary>
		/// Scans the network interfaces for system addressed by name only (usually local
		/// systems).
		/// </summary>
		public IEnumerable<TamSystem> ConnectToRemoteSystems() {
			foreach (var client in Systems) {
				// Only systems with an absolute address and no children are scanned for references
				// to remote systems.
				if (!client.Address.IsAbsoluteUri
					|| client.Children.Count != 0) { continue; }

				foreach (var reference in client.ForwardReferences) {
					// References without an address, or references that already point at a system,
					// are skipped.
					if (!reference.HavesAddress
						|| reference.Target is TamSystem remoteSystem) { continue; } // Already connected (real-time Tama system).

					// The sender adapter uses the same write chunk size as the client's first
					// adapter. A null result means the reference is skipped.
					var adapter = AddSenderAdapter(reference.Address, client.Adapters[0].WriteChunkSize);
					if (adapter == null) { continue; }

					// If a node with this address already exists, that system is yielded instead
					// of connecting again.
					if (NodeExists(reference.Address, out _, out var senderSystem)) {
						yield return senderSystem;
					} else {
						yield return ConnectTo(reference.Address, reference.Address.AbsolutePath, adapter);
					}
				}
			}
		}

		/// <summary>
		/// Disconnects and destroys a node previously connected with
		/// <see cref="ConnectTo(Uri, string, ITriaLinkAdapter[])"/>.
		/// </summary>
		/// <param name="address">
		/// The address of the system on the <see cref="TamSoftwareObserverAdapter"/>.
		/// </param>
		/// <remarks>
		/// This should break the commonly existing link to a Software Observer.
		/// </remarks>
		public void Disconnect(Uri address) {
			if (address == null) { throw new ArgumentNullException(nameof(address)); }

			// Disconnecting is refused once shutdown or disposal has begun.
			if (ShutdownStarted || DisposeStarted) { throw new InvalidOperationException(Resources.CannotConnectWhileShuttingDown); }

			// find disconnected host adapters with a matching physical instance
			var adaptersToDispose = Systems.SelectMany(system => system.Adapters).Where(adapter => {
				var adapterPhysicalInstance = GetPhysicalInstance(adapter);
				return adapterPhysicalInstance != null && adapterPhysicalInstance.UriEquals(address);
			}).ToList();

			// An address that matches no adapter is treated as an argument error rather than
			// silently ignored.
			if (adaptersToDispose.Count == 0) { throw new ArgumentException(Resources.CannotDisconnect, nameof(address)); }

			var closingName = DisconnectingEventArgs.Create(address.AbsolutePath);
			var closingException = new TriaLinkException(Resources.UserInitiatedDisconnect);

			adaptersToDispose.ForEach(adapter => adapter.Close(closingName));

			// A system is disposed when it has no adapters left or all of its adapters are being
			// disposed.
			var systemsToDispose = Systems.Where(system => system.Adapters.Count == 0 || system.Adapters.All(adapter => adaptersToDispose.Contains(adapter))).ToList();
			// Compulsive is set for the duration of the teardown and cleared at the end.
			systemsToDispose.ForEach(system => system.Compulsive = true);
			systemsToDispose.ForEach(system => system.Close(closingName));

			DisconnectTamLinksFromAddress(address);

			// The links of the disconnected adapters and their dependent architectures need to be released.
			GetNodes<TamLink>().Where(link => link.IsAddressKnownFromServer && adaptersToDispose.Contains(link.Adapter)).ToList().ForEach(link => {
				link.Platform.Architecture.Close(closingName);
				if (link.Platform.ApplicationArchitecture != null) { link.Platform.ApplicationArchitecture.Close(closingName); }
				link.Close(closingName);
			});
			GetNodes<TamLink>().Where(link => link.IsAddressKnownFromServer && adaptersToDispose.Contains(link.Adapter)).ToList().ForEach(link => link.CloseMailbox(closingException));
			systemsToDispose.ForEach(system => system.Compulsive = false);
		}

		#endregion

		/// <inheritdoc />
		public override string Name {
			get => base.Name;
			set => base.Name = value;
		}

		#endregion

		#region Events

		/// <summary>
		/// Occurs when a new connection to a <see cref="TamSystem"/> is established.
		/// </summary>
		public event EventHandler Connecting;

		/// <summary>
		/// Occurs on connection established with a <see cref="TamSystem"/>.
		/// </summary>
		public event EventHandler Connected;

		/// <summary>
		/// Occurs when the <see cref="TamTopology"/> is disposed.
		/// </summary>
		public static event EventHandler LastTopologyDisposed;

		#endregion

		#region Behavior

		/// <inheritdoc/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public sealed override object CreateConfiguration(TamSerializer serializer) => serializer.CreateTopologyConfiguration(this);

		/// <summary>
		/// Gets a value indicating whether a verbose trace option is on.
		/// </summary>
		internal static bool VerboseOptionOn { get; } = InitializeVerbose();

		/// <summary>
		/// Disables addressing based on machine individual parameters
		/// such as MAC or IP addresses when inside unit tests.
		/// </summary>
		/// <remarks>
		/// This may be necessary when using a topology inside a suppression to
		/// track current subscription manager instances.
		/// </remarks>
		public static bool DisableMachineRelatedAddressing { get; set; }

		SubscriptionManager temporarySubscriptionManager;

		/// <summary>
		/// Enabled or disables the use of the software observer subscription manager.
		/// </summary>
		public static bool EnableSoftwareObserver {

			// The state is kept on the shared topology instance: the observer counts as enabled
			// exactly when a temporary subscription manager exists.
			get => s_topology.temporarySubscriptionManager != null;

			set {

				// Nothing to do.
				if (EnableSoftwareObserver == value) { return; }

				switch (value) {
					case true:
					// Setting the property to the value it already has does nothing, so a manager
					// is never created twice or disposed while absent.
					CreateTemporarySubscriptionManager(s_topology);
					break;
					case false:
					DestroyTemporarySubscriptionManager(s_topology);
					break;
				}
			}
		}

		static void CreateTemporarySubscriptionManager(TamTopology topology) {
			var temp = new SubscriptionManager(topology);
			// Keep the temporary subscription manager running as long as others are not initialized.
			if (s_observer.SubscriptionManager == null) {
				// The temporary manager joins the observer only when no other manager is attached
				// yet. It is stored on the topology in either case.
				s_observer.Participate(temp);
			}
			topology.temporarySubscriptionManager = temp;
		}

		static void DestroyTemporarySubscriptionManager(TamTopology topology) {
			// ReSharper disable once PossibleNullReferenceException
			topology.temporarySubscriptionManager.Dispose();
			// Clearing the field makes EnableSoftwareObserver report false again.
			topology.temporarySubscriptionManager = null;
		}

		/// <summary/>
		internal static string EscapeName(string name) => DisableMachineRelatedAddressing ? Uri.EscapeDataString(name) : name;

		/// <summary>
		/// Waits for the software observer to disconnect.
		/// </summary>
		/// <returns>A task which represents the current subscription manager attempt to disconnect.</returns>
		public Task WaitForSoftwareObserverDisconnectAsync()
			=> s_observer.IsConnected ? s_observer.SubscriptionManager.ParticipateAsync(null, CancellationToken.None) : Task.CompletedTask;

		/// <summary>
		/// Adds the one system that is running on the computer (not remotely).
		/// The system owns the requested adapters.
		/// </summary>
		/// <param name="layersToAcquire">
		/// Optional: the layers that shall be acquired by the local adapter, or <see cref="DataLinkLayers.Unspecified"/> to
		/// let the adapter determine what is appropriate.
		/// </param>
		/// <remarks>The adapters must not be part of another <see cref="TamSystem"/>.</remarks>
		public TamSystem AddLocalSystem(DataLinkLayers layersToAcquire = DataLinkLayers.Unspecified) {
			// The live router is enabled before the local adapter is fetched.
			EnableLiveRouter();

			var adapter = GetLocalAdapter(layersToAcquire);

			var system = FindSystem(sys => sys.Adapters.Count == 1 && sys.Adapters[0].Equals(adapter, adapterOnly: true));
			return system
				?? ConnectTo(new Uri("node://" + Environment.MachineName), adapter.Name, adapter);
		}

		/// <summary/>
		/// <param name="predicate">Whether the system shall be returned.</param>
		/// <returns>The system, or <see langword="null"/> if no system is found.</returns>
		TamSystem FindSystem(Func<TamSystem, bool> predicate) {
			foreach (var sys in Systems) {
				if (predicate(sys)) return sys;
			}
			return null;
		}

		/// <summary>
		/// Closes the node and all its child asynchronous. May be used to simulate high
		/// load conditions.
		/// </summary>
		public void Kill() {
			Compulsive = true;
			Close(DisconnectingEventArgs.Create(DisposalRequest.Failfast));
		}

		#endregion

		#region CompositeNode

		/// <inheritdoc/>
		public override TamNodeImage PredefinedImage { get; } = TamNodeImage.TamTopology;

		/// <inheritdoc/>
		[Browsable(false)]
		public override Uri Address => null;

		/// <inheritdoc/>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// The temporary subscription manager is released before the nodes' managers are
				// disconnected and the nodes are removed.
				DisconnectTemporarySubscriptionManager();
				DisconnectAllNodes(x => x.SubscriptionManager);
				RemoveAllNodes();

				// The count is 2 because this instance is still in the collection. The remaining
				// topology then raises LastTopologyDisposed.
				if (s_topologies.Count == 2 // Last one when calling the topologies collection.
					&& s_topologies.Any(t => t != this)) {
					s_topologies.Single(t => t != this).OnLastTopologyDisposed(EventArgs.Empty);
				}
			}

			base.Dispose(disposing);
		}

		void DisconnectTemporarySubscriptionManager() {
			if (temporarySubscriptionManager == null) { return; }
			// We will no longer wait for tasks that were created in previous subscription manager participations.
			// ReSharper disable once PossibleNullReferenceException
			temporarySubscriptionManager.Participate(null);
			temporarySubscriptionManager.Dispose();
			temporarySubscriptionManager = null;
		}

		#endregion

	}
}
