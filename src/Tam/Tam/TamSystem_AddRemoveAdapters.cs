using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Melbenex.Configuration;
using Melbenex.Diagnostics;
using Melbenex.Tam.Configuration;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;

namespace Melbenex.Tam
{
	public sealed partial class TamSystem : TamNodeComposite<TamTopology, TamAdapter>, IBootable
	{
		#region Properties

		/// <summary>Is the system booting or was booted successfully before?</summary>
		[DisplayName("Boot State")]
		[Description("Whether the system is booting or whether it was successfully booted before.")]
		[Category("Monitoring")]
		public BootState BootState {
			get {
				// A boot in progress takes priority over the result of the last boot.
				if (_bootingCount > 0) return BootState.Booting;
				if (!_booted) return Tam.BootState.Reset;
				return Tam.BootState.Booted;
			}
		}

		#endregion Properties

		#region Methods

		internal void Kill()
		{
			TamAdapter[] adapters;
			lock (this.NavigateToRoot()) {
				// Snapshots the adapters under the lock, then works on them outside the lock.
				adapters = this.ToArray();
			}
			foreach (var adapter in adapters) {
				var triaLinkAdapter = adapter.TriaLinkAdapter;
				string layer = triaLinkAdapter.GetType().FullName;
				// Only kill USB adapters
				if (layer == "Melbenex.TriaLink.Adapter.Usb.TriaLinkUsbAdapter") {
					// Unsubscribes before disposing so the kill does not trigger system removal.
					UnsubscribeAdapterDisposal(adapter);
					adapter.Link.Kill();
					adapter.TriaLinkAdapter.Dispose();
				}
			}
		}

		/// <summary>
		/// Resets all axes of this <see cref="TamSystem"/>.
		/// </summary>
		/// <remarks>
		/// This method is blocking until all axes have been
		/// successfully reset.
		/// </remarks>
		/// <exception cref="BootException">
		/// There was a problem resetting the axes.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// The object was disposed before a reset ever occured.
		///</exception>
		public void Reset()
		{
			if (_disposed) {
				throw new ObjectDisposedException(GetType().Name);
			}
			BootException exception = null;
			try {
				var eventArgs = new BootingEventArgs(this, this);
				RaiseBootingEvent(eventArgs);
				if (!eventArgs.Cancel) {
					// Reset all links first...
					IEnumerable<IAsyncResult> asyncResults;
					TamLink[] linksToReset;
					lock (this.NavigateToRoot()) {
						// Snapshots the links under the lock, then starts all resets outside the
						// lock before waiting for any of them.
						linksToReset = (from adapter in this.Adapters
							from link in adapter.Links
							select link).ToArray();
					}
					asyncResults = linksToReset.Select(link => link.BeginReset(this, null, link)).ToArray();


					var exceptions = new List<BootException>(Adapters.Count);
					foreach (var asyncResult in asyncResults) {
						var link = (TamLink)asyncResult.AsyncState;
						try {
							link.EndReset(asyncResult);
						} catch (BootException ex) {
							exceptions.Add(ex);
						}
					}
					var aggregate = exceptions.Combine();
					if (aggregate != null) {
						exception = new BootException("Failed to reset the system.", aggregate);
					}
				} else {
					exception = new BootException("Resetting canceled.");
				}
				if (exception != null) {
					exception.Source = Address.ToString();
					throw exception;
				}
			} finally {
				// Booted is raised even on cancel or failure, which keeps _bootingCount balanced
				// with RaiseBootingEvent.
				RaiseBootedEvent(new BootedEventArgs(this, this, exception));
			}
		}

		/// <summary>
		/// Begins to asynchonously reset all axes of this <see cref="TamSystem"/>.
		/// </summary>
		/// <remarks>
		/// This method is non-blocking.
		/// </remarks>
		public IAsyncResult BeginReset(AsyncCallback requestCallback, object state)
		{
			// Runs Reset on a pool thread through the delegate. EndReset rethrows its exception.
			return _resetInvoker.BeginInvoke(requestCallback, state);
		}

		/// <summary>
		/// Waits for the asynchronous reset operation to finish.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="result"/> is null.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// If <paramref name="result"/> was not created by calling <see cref="BeginReset"/>.
		/// </exception>
		/// <exception cref="BootException">
		/// There was a problem resetting the axes.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// If the reset operation was already finished by a previous call <see cref="EndReset"/>.
		/// </exception>
		///<exception cref="ObjectDisposedException">
		/// The object was disposed before a reset ever occured.
		///</exception>
		public void EndReset(IAsyncResult result)
		{
			_resetInvoker.EndInvoke(result);
		}

		/// <summary>
		/// Initializes all links of this system.
		/// </summary>
		/// <remarks>
		/// This method is blocking until all links have been initialized.
		/// </remarks>
		/// <exception cref="BootException">
		/// There was a problem while initializing some of the links.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// The object was disposed before a boot ever occured.
		///</exception>
		public void Initialize()
		{
			Boot(TriaLinkBootMode.Initialize, false);
		}


		/// <summary>
		/// Identifies all links of this system by entering "Identify" live mode.
		/// </summary>
		/// <remarks>
		/// This method is blocking until all links have entered ID mode.
		/// </remarks>
		/// <exception cref="BootException">
		/// There was a problem while ID'ing some of the links.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// The object was disposed before a boot ever occured.
		///</exception>
		public void Identify()
		{
			Boot(TriaLinkBootMode.Identify, true);
		}
		#endregion Methods

		#region Boot

		/// <summary>
		/// Boots all links of this system.
		/// </summary>
		/// <param name="bootMode">
		/// How to boot the individual links.
		/// </param>
		/// <param name="skipResetAllFaults">
		/// Whether to skip acknowledging faults. This parameter is used
		/// for <paramref name="bootMode"/>s <see cref="TriaLinkBootMode.Initialize"/> and
		/// <see cref="TriaLinkBootMode.Identify"/>. It has no effect for all
		/// other <paramref name="bootMode"/>s.
		/// </param>
		/// <remarks>
		/// This method is blocking until all links have been booted.
		/// </remarks>
		/// <seealso cref="BeginBoot(TriaLinkBootMode, bool, AsyncCallback, object)"/>
		/// <exception cref="BootException">
		/// There was a problem booting some of the links.
		/// </exception>
		/// <exception cref="ObjectDisposedException">
		/// The object was disposed before a boot ever occured.
		///</exception>
		public void Boot(TriaLinkBootMode bootMode, bool skipResetAllFaults)
		{
		    if (_disposed) throw new ObjectDisposedException(GetType().Name);
		    BootException exex = null;
			int totalLinkCount;
			lock (this.NavigateToRoot()) {
				// Used only to presize the collections. The adapters may change before the
				// snapshot below is taken.
				totalLinkCount = Adapters.Sum(adapter => adapter.Links.Count);
			}
			try {
				var eventArgs = new BootingEventArgs(this, this, bootMode, skipResetAllFaults);
				RaiseBootingEvent(eventArgs);
				if (!eventArgs.Cancel) {
					var exceptions = new List<TamException>(totalLinkCount);
					Dictionary<TamLink, IAsyncResult> results = new Dictionary<TamLink, IAsyncResult>(totalLinkCount);
					TamAdapter[] adaptersToBoot;
					lock (this.NavigateToRoot()) {
						adaptersToBoot = this.Adapters.ToArray();
					}
					foreach (var adapter in adaptersToBoot) {
						// Adapters in the Observer role, or without a full role, are only
						// identified whatever bootMode asks.
						var mode = ((adapter as TamFullAdapter)?.Role ?? TriaLinkRole.Observer) == TriaLinkRole.Observer ? TriaLinkBootMode.Identify : bootMode;
						TamLink[] linksToBoot;
						lock (this.NavigateToRoot()) {
							linksToBoot = adapter.ToArray();
						}
						foreach (var link in linksToBoot) {
							// The setting is read per link, so a change during a boot gives a mix
							// of serial and parallel booting.
							if (Melbenex.Properties.Settings.Instance.DisableParallelBooting) {
								try {
									link.Boot(this, mode, skipResetAllFaults);
								} catch (BootException ex) {
									exceptions.Add(ex);
								}
							} else {
								results.Add(link, link.BeginBoot(this, mode, skipResetAllFaults, null, null));
							}
						}
					}
					// Waits for every parallel boot and gathers the failures, so one failing link
					// does not stop the others from being awaited.
					foreach (var kvp in results) {
						try {
							kvp.Key.EndBoot(kvp.Value);
						} catch (TamException ex) {
							exceptions.Add(ex);
						}
					}
					var aggregate = exceptions.Combine();
					if (aggregate != null) {
						exex = new BootException(bootMode + " failed.", aggregate);
					}
				} else {
					exex = new BootException(bootMode + " canceled.");
				}
				if (exex != null) {
					exex.Source = Address.ToString();
				    throw exex;
				}
			} finally {
				// Always pairs with RaiseBootingEvent so the booting count returns to its previous
				// value.
				RaiseBootedEvent(new BootedEventArgs(this, this, bootMode, skipResetAllFaults, exex));
			}
		}

		/// <summary>
		/// Boots all links of this system.
		/// </summary>
		/// <param name="bootMode">
		/// How to boot the individual links.
		/// </param>
		/// <param name="skipResetAllFaults">
		/// Whether to skip acknowledging faults. This parameter is used
		/// for <paramref name="bootMode"/>s <see cref="TriaLinkBootMode.Initialize"/> and
		/// <see cref="TriaLinkBootMode.Identify"/>. It has no effect for all
		/// other <paramref name="bootMode"/>s.
		/// </param>
		/// <param name="requestCallback">
		/// Callback to invoke when the operation completes.
		/// </param>
		/// <param name="state">
		/// User state to keep track of the asynchronous operation.
		/// </param>
		/// <remarks>
		/// This method is non-blocking.
		/// </remarks>
		/// <seealso cref="Boot(TriaLinkBootMode, bool)"/>
		public IAsyncResult BeginBoot(TriaLinkBootMode bootMode, bool skipResetAllFaults, AsyncCallback requestCallback, object state)
		{
			return _bootInvoker.BeginInvoke(bootMode, skipResetAllFaults, requestCallback, state);
		}

		/// <summary>
		/// Waits for the asynchonous boot operation to finish.
		/// </summary>
		/// <param name="result">
		/// A call to <see cref="BeginBoot"/>.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="result"/> is null.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// If <paramref name="result"/> was not created by calling <see cref="BeginBoot"/>.
		/// </exception>
		/// <exception cref="BootException">
		/// There was a problem booting some of the links.
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// If the boot operation was already finished by a previous call <see cref="EndBoot"/>.
		/// </exception>
		///<exception cref="ObjectDisposedException">
		/// The object was disposed before a boot ever occured.
		///</exception>
		public void EndBoot(IAsyncResult result)
		{
			_bootInvoker.EndInvoke(result);
		}
		#endregion
	}
}
