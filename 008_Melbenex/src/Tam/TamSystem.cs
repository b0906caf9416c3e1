namespace Melbenex.Tam {
	using System;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Linq;
	using Melbenex.Tam.Configuration;
	using Melbenex.TriaLink;
	using Melbenex.TriaLink.Adapter;
	using Melbenex.TriaLink.Nodes;
	using Melbenex.Utilities;

	/// <summary>
	/// Represents a microDCI/microDCS system.
	/// </summary>
	/// <remarks>
	/// A <see cref="System"/> encapsulates the <see cref="TamAdapter"/> and the
	/// <see cref="TamLink"/> instances in a system. All should be initialized in a
	/// state which is independent from the order how messages travel to each.
	/// </remarks>
	public sealed partial class TamSystem : TamNodeComposite<TamTopology, TamAdapter>, IBootable {

		#region Constructors

		/// <summary>
		/// Initializes a new instance owned by the parent with the name and the TAM adapter
		/// passed in as arguments.
		/// </summary>
		internal TamSystem(TamTopology parent, string name, ITriaLinkAdapter triaLinkAdapter)
			: base(parent, name) {
			if (triaLinkAdapter == null) { throw new ArgumentNullException(nameof(triaLinkAdapter)); }

			// The adapter must be attached before the uniqueness check, because the check works on
			// the attached TamAdapter.
			var adapter = AttachAdapter(triaLinkAdapter, stateOnly: false);
			ValidateTriaLinkAdapterIsUnique(adapter);

			InitializeTargets();
		}

		/// <summary>
		/// Initializes a new instance owned by the parent with a name and the TAM adapters
		/// passed in as arguments.
		/// </summary>
		internal TamSystem(TamTopology parent, string name, ITriaLinkAdapter[] triaLinkAdapters)
			: base(parent, name) {
			if (triaLinkAdapters == null) { throw new ArgumentNullException(nameof(triaLinkAdapters)); }
			// A system needs at least one adapter, because Adapters[0] is used for addressing and
			// connecting.
			if (triaLinkAdapters.Length <= 0) { throw new ArgumentOutOfRangeException(nameof(triaLinkAdapters), Resources.ValueShouldHaveAtLeastOneElement); }

			var adapters = new TamAdapter[triaLinkAdapters.Length];
			for (var i = 0; i < adapters.Length; ++i) {
				// The index is put into the parameter name so the caller can see which element was
				// null.
				if (triaLinkAdapters[i] == null) { throw new ArgumentNullException(nameof(triaLinkAdapters) + "[" + i + "]"); }

				adapters[i] = AttachAdapter(triaLinkAdapters[i], stateOnly: false);
			}

			// Uniqueness is checked only after every adapter is attached, so each adapter is
			// compared against the complete set owned by this system.
			foreach (var adapter in adapters) { ValidateTriaLinkAdapterIsUnique(adapter); }

			InitializeTargets();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The topology of this instance.
		/// </summary>
		[Browsable(false)]
		public TamTopology Topology { get => Owner; }

		/// <summary>
		/// The <see cref="TamAdapter"/> instances of this system.
		/// </summary>
		[Browsable(false)]
		public ReadOnlyCollection<TamAdapter> Adapters { get; }

		/// <summary>
		/// Adds PAL COM ports.
		/// </summary>
		/// <remarks>
		/// This method will not return <see langword="null"/>.
		/// </remarks>
		public TamAdapter AddPalBus(string asynchronousSerialPortName, string isochronousSerialPortName) {
			if (asynchronousSerialPortName == null) { throw new ArgumentNullException(nameof(asynchronousSerialPortName)); }
			if (isochronousSerialPortName == null) { throw new ArgumentNullException(nameof(isochronousSerialPortName)); }

			var palBus = new PalBus(asynchronousSerialPortName, isochronousSerialPortName);
			var tamAdapter = AttachAdapter(palBus, stateOnly: false); // Will replace faulted adapters transparently.
			ValidateTriaLinkAdapterIsUnique(tamAdapter);

			return tamAdapter;
		}

		/// <summary/>
		internal override string AddressString {
			get {
				// With the verbose option on, only the first adapter's address is shown; otherwise
				// it is prefixed with the system name and adapter count.
				if (TamTopology.VerboseOptionOn) return Adapters.Count == 0 ? Name : Adapters[0].AddressString;
				// For example, a system named "sys" with two adapters whose first address is "a"
				// gives "sys$2$a". With no adapters only the name is used.
				return Adapters.Count == 0 ? Name : Name + "$" + Adapters.Count + "$" + Adapters[0].AddressString;
			}
		}

		/// <inheritdoc />
		public override string Name {
			get => base.Name;
			set {
				base.Name = value;

				// Subscription managers are told about the new name straight away, so remote views
				// stay consistent with it.
				foreach (var subscriptionManager in SubscriptionManagers) {
					subscriptionManager.SendSystemStatus();
				}
			}
		}

		#endregion

		#region Behavior

		/// <inheritdoc/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override object CreateConfiguration(TamSerializer serializer) => serializer.CreateSystemConfiguration(this);

		/// <summary/>
		internal IContainer HotPlugContainer { get; } = new Container();

		/// <summary>
		/// Hot-plug of <see cref="TamAdapter"/>s is suppressed as long as this property
		/// is <see langword="true"/>.
		/// </summary>
		/// <remarks>
		/// Disable hotplug while programming <see cref="Melbenex.FirmwareFile"/>s if you do
		/// not want a programming session to be terminated while the system reboots.
		/// </remarks>
		internal bool SuppressHotPlug { get; set; }

		/// <summary>
		/// Aborts the system, not handling expected behaviors.
		/// </summary>
		internal void Kill() => ClosedPrematurely = true;

		#region IBootable

		/// <inheritdoc/>
		public event EventHandler<BootingEventArgs> Booting;

		/// <inheritdoc/>
		public event EventHandler<BootedEventArgs> Booted;

		/// <summary>
		/// Gets the boot state of this <see cref="TamSystem"/>.
		/// </summary>
		/// <remarks>
		/// The boot state indicates whether the system is ready for safe operation. It
		/// becomes <see cref="BootState.Booting"/> after <see cref="Boot(TriaLinkBootMode, bool)"/>
		/// or <see cref="Reset"/> has been called and at all other times.
		/// </remarks>
		[Description("Whether the system is booting or whether it was successfully booted before.")]
		[DisplayName("Boot State")]
		[Category("Monitoring")]
		public BootState BootState => GetNodes<ITriLinkRootNode>().Select(node => node.BootState).MergeSeverity();

		/// <inheritdoc/>
		public void Reset() => EndReset(BeginReset(null, null));

		/// <inheritdoc/>
		public IAsyncResult BeginReset(AsyncCallback requestCallback, object state) => TaskAsyncResult.Begin(ResetAsync(), requestCallback, state);

		/// <inheritdoc/>
		public void EndReset(IAsyncResult result) => TaskAsyncResult.End(result);

		/// <inheritdoc/>
		public void Initialize() {
			// The roots are copied to a list first, so initializing a node cannot change the
			// sequence while it is being enumerated.
			var roots = GetNodes<ITriLinkRootNode>().ToList();
			foreach (var root in roots) { root.Initialize(); }
		}

		/// <inheritdoc/>
		public void Identify() {
			var roots = GetNodes<ITriLinkRootNode>().ToList();
			foreach (var root in roots) { root.Identify(); }
		}

		/// <summary>
		/// Boot the system.
		/// </summary>
		/// <param name="bootMode">The new boot mode to apply.</param>
		/// <param name="skipResetAllFaults">
		/// If set to <see langword="true"/>, the boot process will not reset faults.
		/// </param>
		public void Boot(TriaLinkBootMode bootMode, bool skipResetAllFaults)
			=> EndBoot(BeginBoot(bootMode, skipResetAllFaults, null, null));

		/// <summary>
		/// Begin booting the system.
		/// </summary>
		/// <param name="bootMode">The new boot mode to apply.</param>
		/// <param name="skipResetAllFaults">
		/// If set to <see langword="true"/>, the boot process will not reset faults.
		/// </param>
		/// <param name="requestCallback">The callback.</param>
		/// <param name="state">Some user-defined state object.</param>
		/// <returns>An <see cref="IAsyncResult"/> which can be used to wait for or poll
		/// for the result of the operation.</returns>
		public IAsyncResult BeginBoot(
			TriaLinkBootMode bootMode,
			bool skipResetAllFaults,
			AsyncCallback requestCallback,
			object state)
			=> TaskAsyncResult.Begin(BootAsync(bootMode, skipResetAllFaults), requestCallback, state);

		/// <summary>
		/// Terminates asynchronous boot process.
		/// </summary>
		/// <param name="result">An <see cref="IAsyncResult"/> which can be used to wait for or poll
		/// for the result of the operation.</param>
		public void EndBoot(IAsyncResult result) => TaskAsyncResult.End(result);

		#endregion

		#region CompositeNode

		/// <inheritdoc/>
		public override TamNodeImage PredefinedImage => TamNodeImage.TamSystem;

		/// <inheritdoc/>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// One event-args instance is shared by all closes below, so every listener sees
				// the same system name.
				var closingName = DisconnectingEventArgs.Create(Name);

				// None of the transport channels survived, so all Triplets need to be cancelled.
				foreach (var triplet in TriLinkChildren) { triplet.Close(closingName); }

				#region Remove adapters

				foreach (var triaLinkAdapter in Adapters) {
					// A faulted adapter is not closed again. Transport errors while closing are
					// ignored so the remaining adapters are still released.
					if (!triaLinkAdapter.Fault) {
						try { triaLinkAdapter.Close(closingName); } catch (TriaLinkTransportException) { }
					}
					// A PAL bus with isochronous physics has its physics settings undone as well.
					if (triaLinkAdapter is PalBus palBus
						&& palBus.IsochronousPhysics != null) {
						SpoilPhysicsSettings(palBus);
					}
				}

				HotPlugContainer.Dispose();

				#endregion
			}

			// This runs whether or not disposing is true, so background disposal stops even on the
			// finalizer path.
			TamAdapter.StopBackgroundDispose();

			base.Dispose(disposing);
		}

		#endregion

		#endregion

	}
}
