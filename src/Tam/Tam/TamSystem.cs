using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Melbenex.Configuration;
using Melbenex.PalBus;
using Melbenex.Tam.Configuration;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;

namespace Melbenex.Tam
{
	public partial class TamSystem
	{
		private void SubscribeAdapterDisposal(TamAdapter adapter)
		{
			adapter.TriaLinkAdapter.Disposed += this.OnTriaLinkAdapterDisposed;
		}

		private void DoSuppressHotPlug() {
			SuppressHotPlug = true;
		}

		private void UnsubscribeAdapterDisposal(TamAdapter adapter)
		{
			adapter.TriaLinkAdapter.Disposed -= this.OnTriaLinkAdapterDisposed;
		}

		private void DisposeHotPlugContainer()
		{
			_hotPlugContainer.Dispose();
		}
	}

	public sealed partial class TamSystem
	{
		#region Constructors

		internal TamSystem(TamTopology parent, string name, Uri address, HotPlugContainer hotPlugContainer, out IList<TamException> exceptions, params ITriaLinkAdapter[] triaLinkAdapters)
			: base(parent, null, System.ComponentModel.EditorBrowsableState.Always)
		{
			_resetInvoker = Reset;
			_bootInvoker = Boot;
			_hotPlugContainer = hotPlugContainer;
			// Plugged adapters are routed to InitializeAndAddAdapter for this system.
			_hotPlugContainer.OnPlug = this.InitializeAndAddAdapter;
			// A null name falls back to the host of the address. A loopback address uses the
			// machine name.
			this.SetName(name ?? GetHostName(address), true);
			_address = address;
			var exs = new List<TamException>();
			exceptions = exs;

			// Adapters may be created in parallel. Adding them and recording warnings is
			// serialized on exs.
			Melbenex.Properties.Settings.Instance.RunInParallelWhenEnabled(triaLinkAdapters, (ITriaLinkAdapter triaLinkAdapter) =>
			{
				try {
					var adapter = this.CreateAdapter(triaLinkAdapter, out var warning);
					lock (exs) {
						this.AddAdapter(adapter);
						if (warning != null)
							exs.Add(warning);
				    }
				} catch (TamException exception) {
					lock (exs) {
						exs.Add(new TamException("Could not make use of the adapter.", exception));
					}

					// A failed adapter is disposed here because no TamAdapter took ownership of
					// it.
					triaLinkAdapter.Dispose();
				}
			});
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

		#region Methods

		private void DisposeCore()
		{
			if (!_disposed) {
				TamAdapter[] adapterList;
				// handle adapter disposal graceful and suppress handling the last adapter disposal,
				// intended to remove containing link orphans.
				lock (this.NavigateToRoot()) {
					// Hot plug is suppressed under the root lock before the adapters are disposed,
					// so their removal is not treated as an unplug.
					DoSuppressHotPlug();
					adapterList = Adapters.ToArray();
				}

				foreach (var adapter in adapterList) {
					// Unsubscribing first keeps OnTriaLinkAdapterDisposed from removing the system
					// while it is being disposed.
					UnsubscribeAdapterDisposal(adapter);

					adapter.Dispose();
				}

				// Now dispose the container in order to avoid clearing
				// an empty container - what usually doesn't result in
				// a handler invocation
				DisposeHotPlugContainer();
				_disposed = true;
			}
		}
		/// <summary>
		/// Adds a PALbus represented by asynchronous and isochronous serial ports.
		/// </summary>
		/// <param name="asynchronousSerialPortName">The name of the asynchronous serial port.</param>
		/// <param name="isochronousSerialPortName">The name of the isochronous serial port.</param>
		/// <returns>The <see cref="TamAdapter"/> representing the PALbus system.</returns>
		public TamAdapter AddPalBus(string asynchronousSerialPortName, string isochronousSerialPortName)
		{
			ITriaLinkAdapter triaLinkAdapter;
			try {
				triaLinkAdapter = PalBusSerialAdapter.Create(asynchronousSerialPortName, isochronousSerialPortName);
			} catch (TriaLinkAdapterException ex) {
				throw new TamException(
					string.Format(CultureInfo.InvariantCulture, "Cannot create a PALbus adapter on {0}{1}{2}.", asynchronousSerialPortName, string.IsNullOrEmpty(isochronousSerialPortName) ? string.Empty : "/", isochronousSerialPortName),
					ex);
			}
			// Role Unknown is passed. The warning is ignored, and the adapter is not subscribed
			// for disposal.
			var adapter = TamAdapter.Create(this, triaLinkAdapter, TriaLinkRole.Unknown, out var warning);
			this.AddChild(adapter);
			// At this point we just dismiss any warning.
			return adapter;
		}

		internal override string AddressString => _address.OriginalString;

		public override string Name
		{
			get => base.Name;
			set { CheckName(value, true); SetName(value, false); }
		}
		#endregion Methods

		#region Properties


		/// <summary>
		/// The TamTopology owning this system.
		/// </summary>
		[Browsable(false)]
		public TamTopology Topology => this.ParentNode;

		/// <summary>
		/// Adapters attached to <see cref="TamSystem"/>.
		/// </summary>
		[Browsable(false)]
		public ReadOnlyCollection<TamAdapter> Adapters => this.Nodes;
		#endregion Properties

		#region Tam NC system configuration...
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public sealed override object CreateConfiguration
			(TamSerializer serializer)
		{
			return new TamSystemConfiguration(null, this, serializer);
		}
		#endregion
	}
}
