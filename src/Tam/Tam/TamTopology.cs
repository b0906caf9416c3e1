using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Net;
using Melbenex.Threading;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Log = Melbenex.Diagnostics.Log;

namespace Melbenex.Tam
{
	/// <summary>
	/// The root of the Tam system. <see cref="TamTopology"/> makes a set of devices available
	/// to an application using  Tam.dll.
	/// </summary>
	/// <remarks>
	///	<para>
	///		You are free to discover and bring Melbenex devices onto
	///		the Tam surface by calling one of the Add... methods.
	///	</para>
	///	<para>
	///	You need to call <see cref="TamTopology.Dispose"/>.
	///		For more details, see
	///		<a href="https://docs.microsoft.com/en-us/dotnet/standard/garbage-collection/implementing-dispose">Dispose Pattern</a>.
	///	</para>
	/// </remarks>
	public partial class TamTopology : TamNodeComposite<ITamNodeComposite, TamSystem>
	{
		#region Private Fields

		/// <summary>
		/// Counts the live topologies across all instances, so the first one created and the last
		/// one disposed can be told apart.
		/// </summary>
		private static readonly ReferenceCounter InstanceCounter = new ReferenceCounter();
		private static Insomnia _insomnia;
		private Net.DeviceProxyServer _deviceProxyServer;

		#endregion Private Fields

		#region Public Events

		/// <summary>
		/// Occurs when a <see cref="TamTopology"/> starts to connect to new Tria-Link adapters.
		/// </summary>
		/// <seealso cref="ConnectTo(Uri, ITriaLinkAdapter[])"/>
		public event EventHandler Connecting;

		/// <summary>
		/// Occurs when a <see cref="TamTopology"/> completes connecting to new Tria-Link adapters.
		/// </summary>
		/// <seealso cref="ConnectTo(Uri, ITriaLinkAdapter[])"/>
		public event EventHandler Connected;

		/// <summary>
		/// Occurs when the last not disposed <see cref="TamTopology"/> is disposed.
		/// </summary>
		public static event EventHandler LastTopologyDisposed;

		#endregion Public Events

		#region Internal Properties

		internal static bool VerboseOptionOn
		{
			get
			{
				// Return true if any trace listener is setup to produce verbose messages.
				return Log.Source.Listeners
					.OfType<TraceListener>()
					.Any(listener => listener.Filter is EventTypeFilter eventTypeFilter
						&& (eventTypeFilter.EventType & SourceLevels.Verbose) == SourceLevels.Verbose);
			}
		}

		#endregion Internal Properties

		#region Public Properties

		/// <summary>
		/// Determines  whether the TAM software is allowed to use reserved feature 'mc/'. Thus if the value
		/// true, than the access to services provided by machine related addressing feature is prevented.
		/// Default value is false.
		/// </summary>
		// ReSharper disable once UnusedMember.Global
		public static bool DisableMachineRelatedAddressing
		{
			get => Melbenex.Properties.Settings.Instance.DisableMachineRelatedAddressing;
			set => Melbenex.Properties.Settings.Instance.DisableMachineRelatedAddressing = value;
		}

		/// <summary>
		/// The Tam software observes the software state of the <see cref="TamSystem"/> nodes within
		/// this <see cref="TamTopology"/>. To observe the software state the Tam-System software
		/// performs tiny interactions with the node and the interactions are also visible for third person
		/// software, e.g. vMC&reg;. The software support could be useful, if this software related
		/// interactions are unwanted. This could be the case, if the user e.g. uses another software, e.g.
		/// vMC&reg; but also want to profit of the other services provided by the Tam-system software, such as the
		/// "Axis Release" service, to move axis into brake position.
		/// 
		/// The default value for this property is true.
		/// </summary>
		public static bool EnableSoftwareObserver
		{
			get => Melbenex.Properties.Settings.Instance.SoftwareObserver;
			set => Melbenex.Properties.Settings.Instance.SoftwareObserver = value;
		}
		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Return a <see cref="System.Threading.Tasks.Task"/> to await all software observers disconnecting.
		/// </summary>
		/// <returns>A <see cref="Task"/> to await the disconnecting of all software observers.</returns>
		public Task WaitForSoftwareObserverDisconnectAsync()
		{
			return Task.WhenAll(this.AsDepthFirstLeaves<TamLink>().Select(link => link.WaitForPipeClientDisconnectAsync()));
		}
		#endregion Public Methods
	}

	/// <summary>
	/// Represents a system of Tria-Link adapters attached to a <see cref="TamTopology"/>.
	/// </summary>
	public sealed partial class TamSystem : TamNodeComposite<TamTopology, TamAdapter>, IBootable
	{
		private const int IdleWorkerThreadCount = 8;

		static TamSystem()
		{
			// Raises the pool minimum by IdleWorkerThreadCount above the current value. Booting
			// and resetting block pool threads in BeginInvoke/EndInvoke, and a low minimum would
			// make the pool add threads only slowly.
			ThreadPool.GetMinThreads(out int workerThreads, out int completionPortThreads);
			ThreadPool.SetMinThreads(workerThreads + IdleWorkerThreadCount, completionPortThreads);
		}
		#region Fields

		private readonly HotPlugContainer _hotPlugContainer;

		private readonly Action _resetInvoker;
		private readonly Action<TriaLinkBootMode, bool> _bootInvoker;

		/// <summary>
		/// Number of system boot operations currently in progress.
		/// </summary>
		private int _bootingCount;

		/// <summary>System was booted successfully once since opening it.</summary>
		private bool _booted;

		private readonly Uri _address;

		private bool _disposed = false;

		#endregion Fields

		#region Events

		/// <summary>
		/// Occurs when system boot has started.
		/// </summary>
		public event EventHandler<BootingEventArgs> Booting;

		private void RaiseBootingEvent(BootingEventArgs args)
		{
			// The counter is incremented atomically, so overlapping boots are counted. A value
			// above zero always marks the system as booted while any boot is running.
			_booted = Interlocked.Increment(ref _bootingCount) > 0;
			Booting?.Invoke(this, args);
		}

		/// <summary>
		/// Occurs when system boot has finished.
		/// </summary>
		public event EventHandler<BootedEventArgs> Booted;

		private void RaiseBootedEvent(BootedEventArgs args)
		{
			// _booted stays true only when the last of the overlapping boots finishes, and only if
			// that boot was not a reset and had no exception. For example, if two boots run and
			// the first ends, the count drops to 1 and _booted becomes false until the second ends
			// cleanly.
			_booted = Interlocked.Decrement(ref _bootingCount) == 0
				&& args.BootMode != TriaLinkBootMode.Reset
				&& args.Exception == null;
			Booted?.Invoke(this, args);
		}
		#endregion Events

		#region Properties


		internal IContainer HotPlugContainer=> _hotPlugContainer;

		internal bool SuppressHotPlug
		{
			get => _hotPlugContainer.SuppressHotPlug;
			set => _hotPlugContainer.SuppressHotPlug = value;
		}

		public override TamNodeImage PredefinedImage => TamNodeImage.TamSystem;

		#endregion Properties

		private static string GetHostName(Uri address)
		{
		    if (address == null) throw new ArgumentNullException(nameof(address));
			if (!address.IsAbsoluteUri)
				throw new ArgumentOutOfRangeException(nameof(address), address, "Absolute system address expected.");
			string result;
			if (address.IsLoopback) {
				result = Environment.MachineName;
			} else {
				result = address.Host;
			}
			return result;
		}
		private void InitializeAndAddAdapter(ITriaLinkAdapter triaLinkAdapter)
		{
			TamAdapter adapter;
			TamException exception;
			try {
				// CreateAdapter turns surprise removal into a TamException. The out warning does
				// not stop the adapter from being included.
				adapter = this.CreateAdapter(triaLinkAdapter, out exception);
			} catch (TamException tamException) {
				Log.Complain("Hot plugging a Tria-Link adapter failed.", tamException);
				// The adapter hasn't been disposed so far; so dispose it right here.
				triaLinkAdapter.Dispose();
				return;
			}

			// Use it as a warning non critical to the inclusion of the adapter.
			if (exception != null)
				Log.Warn("A problem occurred while hot plugging a Tria-Link adapter. {0}", exception.FullMessage());
			for (int i = 0; i < adapter.Links.Count; i++) {
				TamLink link = adapter[i];
				try {
					// Links only identify when the startup role is Observer or the adapter is not
					// a full adapter in a non-Observer role. Otherwise they are initialized.
					if (Melbenex.Properties.Settings.Instance.TriaLinkRoleAtStartup == TriaLinkRole.Observer
						|| ((adapter as TamFullAdapter)?.Role ?? TriaLinkRole.Observer) == TriaLinkRole.Observer) {
						link.Identify();
					} else {
						link.Initialize();
					}
				} catch (BootException ex) {
					// Treat as not critical, because we already added the link by
					// verifying the dev state which is enough to let the link be part of
					// the topology.
					Log.Complain("Hot plugging a Tria-Link adapter partially failed.", ex);
				}
			}

			try {
				this.AddAdapter(adapter);
			} catch (TamException tamException) {
				Log.Complain("Hot plugging a Tria-Link adapter failed.", tamException);
				// The adapter hasn't been disposed so far; so dispose it right here.
				triaLinkAdapter.Dispose();
			}
		}

		private void OnTriaLinkAdapterDisposed(object sender, EventArgs e)
		{
			// Locks the topology root, the same lock that boot, reset, kill and dispose take while
			// they snapshot the adapter list.
			lock (this.NavigateToRoot()) {
				var adapters = this.Adapters;
				var tamAdapter = adapters.SingleOrDefault(ad => ad.TriaLinkAdapter == sender);
				if (tamAdapter != null) {
					// A remote system with only this adapter has nothing left after removal, so
					// the whole system is removed. The local system is kept even when it becomes
					// empty.
					if (_address == TamTopology.Localhost || adapters.Count > 1) {
						try {
							this.RemoveChildren(tamAdapter);
						} catch (TamException tamException) {
							Log.Complain("Surprisingly removed adapter could not be correctly disposed.", tamException);
						}
					} else {
						// There should be only one; remove the whole system.
						try {
							this.Topology.RemoveChildren(this);
						} catch (TamException tamException) {
							Log.Complain(FormattableString.Invariant($"Disappeared system {_address} could not be correctly disposed."), tamException);
						}
					}
					// Unsubscribes before disposing, so the handler is not left attached to the
					// disposed adapter.
					tamAdapter.TriaLinkAdapter.Disposed -= OnTriaLinkAdapterDisposed;
					tamAdapter.Dispose();
				}
			}
		}

		private TamAdapter CreateAdapter(ITriaLinkAdapter triaLinkAdapter, out TamException warning)
		{
			var uiRole = Melbenex.Properties.Settings.Instance.TriaLinkRoleAtStartup;
			// An adapter that cannot change role cannot take on Master or Observer, so the role is
			// passed as Unknown. Any other startup role is passed through unchanged.
			var role = !triaLinkAdapter.CanChangeRole
				&& (uiRole == TriaLinkRole.Master || uiRole == TriaLinkRole.Observer)
				? TriaLinkRole.Unknown : uiRole;
			try {
				return TamAdapter.Create(this, triaLinkAdapter, role, out warning);
			} catch (ObjectDisposedException) {
				throw new TamException("The adapter was surprise-removed.");
			}
		}

		private void AddAdapter(TamAdapter adapter)
		{
			// Adds the adapter first and then subscribes, so a disposal event always finds the
			// adapter among Adapters.
			this.AddChild(adapter, true);
			this.SubscribeAdapterDisposal(adapter);
		}
	}

	public partial class TamTopology
	{
		private const bool VerboseVersion = false;

		#region Constants

		internal const string DeDuplicationPostFixStart = " (";
		internal const string DeDuplicationPostFixEnd = ")";
		public const string UriScheme = "tam";

		/// <summary>
		/// The host address for a loop-back system.
		/// </summary>
		public static readonly Uri Localhost = new Uri(UriScheme + Uri.SchemeDelimiter + @"localhost/");
		/// <summary>
		/// Some chars are not allowed in a tam name, because they are treated
		/// as a separator. This list might grow in the future and should not
		/// be accessed.
		/// </summary>
		public static readonly char[] InvalidNameChars = "/#?,;".ToCharArray();

		/// <summary>
		/// Escape the name to use unescaped in the Address.
		/// </summary>
		/// <param name="name"></param>
		/// <returns>The string name with invalid chars replaced by '_'</returns>
		internal static string EscapeName(string name)
		{
			var result = name;
			// Each character in InvalidNameChars becomes '_'. For example, "a/b#c" becomes
			// "a_b_c".
			foreach (var illegalChar in InvalidNameChars) {
				result = result.Replace(illegalChar, '_');
			}

			return result;
		}
		#endregion Constants

		#region Fields

		private bool _disposed;

		#endregion Fields

		#region Constructors

		public TamTopology(string name)
			: base(null, name, EditorBrowsableState.Never)
		{
			OnCreate();
		}

		#endregion Constructors

		#region Destructors

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				DisposeCore();
			base.Dispose(disposing);
		}

		#endregion Destructors

		#region Private Methods

		private void DisposeCore()
		{
			if (!_disposed) {
				try {
					// Closes the proxy server synchronously before the systems are disposed.
					_deviceProxyServer?.CloseAsync().GetAwaiter().GetResult();
					foreach (var system in this.Nodes) {
						system.Dispose();
					}
					this.OnDispose();
				} finally {
					// Set in finally, so a failing dispose is never retried.
					_disposed = true;
				}
			}
		}

		#endregion Private Methods

		#region Public Properties

		internal sealed override string DefaultName => "Topology";

		public override TamNodeImage PredefinedImage => TamNodeImage.TamTopology;

		/// <summary>
		/// Systems attached to <see cref="TamTopology"/>.
		/// </summary>
		[Browsable(false)]
		public ReadOnlyCollection<TamSystem> Systems => Nodes;

		[Browsable(false)]
		public override Uri Address => base.Address;

		public override string Name
		{
			get => base.Name;
			set { CheckName(value, true); SetName(value, false); }
		}

		#endregion Public Properties

		#region Private Methods

		private static void OnCreate()
		{
			// Only the first live topology creates the Insomnia instance, and only the last one
			// disposed releases it.
			if (InstanceCounter.Increment()) {
				_insomnia = new Insomnia();
			}
		}

		private void OnDispose()
		{
			// Runs only for the last topology, so the shared Insomnia is disposed, the event is
			// raised and the settings are saved exactly once.
			if (InstanceCounter.Decrement()) {
				_insomnia.Dispose();
				LastTopologyDisposed?.Invoke(this, EventArgs.Empty);
				// save settings at the tam application level because this is the
				// level that knows about all settings for tam.
				try {
					UserSettings.SaveAll();
				} catch (ConfigurationErrorsException ex) {
					// This could be caused by a preinstalled laptop that is unable
					// to save the settings in a common app data folder.
					// Swallow the exception.
					Log.Complain(ex);
				}
			}
		}

		private TamSystem ConnectTo(Uri address, string name, DataLinkLayers layersToAcquire, bool fireConnectingEvents, params ITriaLinkAdapter[] adapters)
		{
			if (address == null) throw new ArgumentNullException(nameof(address));
			if (!address.IsAbsoluteUri) throw new ArgumentException("Absolute address required.", nameof(address));
			// The address must use the scheme of Localhost, "tam".
			var schemePart = Localhost.GetLeftPart(UriPartial.Scheme);
			if (address.GetLeftPart(UriPartial.Scheme) != schemePart) throw new ArgumentException("Expected address scheme " + schemePart + ".", nameof(address));
			// The duplicate check compares the full Uri, so two addresses that differ only in path
			// count as different systems.
			if (Systems.Any(otherSystem => otherSystem.Address == address))
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "{0} has already been added to this topology.", address));
			// The host "mc" is reserved for machine related addressing and is always rejected
			// here.
			if (address.Host == "mc")
				throw new  NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Host name {0} is reserved for machine related addressing. Please use another host name", "mc"));
			if (fireConnectingEvents) {
				Connecting?.Invoke(this, EventArgs.Empty);
			}
			IEnumerable<TamException> exceptions;
			HotPlugContainer container = new HotPlugContainer();
			// Adapters are acquired only when the caller passed none. An Unspecified layer falls
			// back to the AcquireAdapters setting.
			if (adapters == null || adapters.Length == 0) {
				if (layersToAcquire == DataLinkLayers.Unspecified) {
					layersToAcquire = Melbenex.Properties.Settings.Instance.AcquireAdapters;
				}

				// CreateAdapters can rewrite the address, so later checks and messages use the
				// rewritten value.
				adapters = TriaLinkAdapterFactory.CreateAdapters(ref address, layersToAcquire, container, out var adapterExceptions).ToArray();
				exceptions = adapterExceptions.Select(adapterEx => new TamException("Failed to acquire an adapter.", adapterEx)).ToList();
			} else {
				exceptions = null;
			}
			TamSystem newSystem = new TamSystem(this, name, address, container, out var systemExceptions, adapters);
			// The system is added even when adapter errors happened. The combined errors are
			// thrown only after it is part of the topology.
			this.AddChild(newSystem);
			if (fireConnectingEvents) {
				Connected?.Invoke(this, EventArgs.Empty);
			}
			if (exceptions != null) {
				exceptions = exceptions.Concat(systemExceptions);
			} else {
				exceptions = systemExceptions;
			}

			// Throws only when exceptions is non-empty. The new system then stays in Systems even
			// though the caller receives no reference to it.
			exceptions.ThrowCombined(ex => new TamException("Failed to connect to " + address + ".", ex));

			return newSystem;
		}

		public TamSystem ConnectTo(Uri address, string name, params ITriaLinkAdapter[] adapters)
		{
			return ConnectTo(address, name, DataLinkLayers.Unspecified, true, adapters);
		}

		public TamSystem ConnectTo(Uri address, params ITriaLinkAdapter[] adapters)
		{
			return ConnectTo(address, null, adapters);
		}

		public TamSystem AddLocalTamSystem(string name, params ITriaLinkAdapter[] adapters)
		{
			return ConnectTo(TamTopology.Localhost, name, adapters);
		}

		public TamSystem AddLocalSystem(DataLinkLayers layersToAcquire = DataLinkLayers.Unspecified)
		{
			return ConnectTo(Localhost, null, layersToAcquire, true);
		}
		public IEnumerable<TamSystem> ConnectToRemoteSystems()
		{
			var newSystems = new List<TamSystem>();

			// Connecting and Connected are raised once for the whole scan. Each individual
			// ConnectTo is told not to raise them.
			Connecting?.Invoke(this, EventArgs.Empty);

			var exceptions = new List<TamException>();

			var adapterExceptions = new ConcurrentBag<TriaLinkAdapterException>();
			var adapters = TriaLinkAdapterFactory.FindNetworkAdapters(DataLinkLayers.PalBus, adapterExceptions);
			var acquireException = adapterExceptions.Combine();
			if (acquireException != null) {
				exceptions.Add(new TamException("Failed to acquire remote adapters.", acquireException));
			}
			foreach (var networkAdapter in adapters) {
				try {
					Uri uri;
					var hostName = networkAdapter.HostName;
					bool automaticScanNetwork;
					try {
						uri = Localhost.ChangeHost(hostName);
					} catch (UriFormatException ex) {
						exceptions.Add(new TamException(hostName + " is an illegal host name.", ex));
						// When the host name is not a valid Uri host, the adapter's network
						// address is used as the host instead.
						uri = Localhost.ChangeHost(networkAdapter.Address.ToString());
					}

					automaticScanNetwork = false;
					// Layers None skips adapter acquisition because the network adapter is passed
					// in directly. The false argument suppresses the per-system events.
					newSystems.Add(ConnectTo(uri, null, DataLinkLayers.None, automaticScanNetwork, networkAdapter));
				} catch (TamException ex) {
					exceptions.Add(ex);
				} catch (NotSupportedException ex) {
					exceptions.Add(new TamException("Unsupported remote system.", ex));
				}
			}
			Connected?.Invoke(this, EventArgs.Empty);
			exceptions.ThrowCombined(ex => new TamException("Could not successfully connect to remote systems.", ex));
			return newSystems;
		}
		#endregion Private Methods

		#region Public Methods

		public void Disconnect(Uri address)
		{
			var systemToRemove = this.Systems
				.Where((sys) => sys.Address.Equals(address))
				.First();

			this.RemoveChildren(systemToRemove);
			systemToRemove.Dispose();
		}

		/// <summary>
		/// Create and open a web page that gives access to connected topology.
		/// </summary>
		/// <returns>A task that represents the opened web page.</returns>
		public async Task BrowseDevicesAsync()
		{
			await this.EnableWebServerAsync().ConfigureAwait(false);
			var homepage = _deviceProxyServer.Homepage;
			// The page is opened only when the server reports a homepage.
			if (homepage != null) Process.Start(homepage.AbsoluteUri);
		}

		public async Task EnableWebServerAsync()
		{
			// Repeated calls reuse the first server. Concurrent first calls can each create one.
			if (_deviceProxyServer == null)
				_deviceProxyServer = await DeviceProxyServer.CreateAsync(this).ConfigureAwait(false);
		}

		/// <summary>
		/// Kills the USB links of all systems.
		/// </summary>
		public void Kill()
		{
			foreach (var system in Systems) {
				system.Kill();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public sealed override object CreateConfiguration(TamSerializer serializer)
		{
			return new TamTopologyConfiguration(this, serializer);
		}
		#endregion Public Methods

		/// <summary>
		///  Gets a value indicating whether the topology opened a device proxy server.
		/// </summary>
		internal bool IsDeviceProxyEnabled => _deviceProxyServer != null;
	}
}
