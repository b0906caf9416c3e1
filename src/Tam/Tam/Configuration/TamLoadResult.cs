/*
 * Waits, before the base match runs, until bootable nodes near the root of the TAM tree finish
 * booting. Match calls WaitForBooters, which collects IBootable nodes from the root down and, if
 * any is still booting, blocks on an AutoResetEvent. A Booted event, CancelMatchAsync or a timeout
 * wakes that wait. The event is shared under _bootWaiterLock by the wait loop, OnBooted,
 * CancelMatchAsync and Dispose.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Melbenex.Configuration;

namespace Melbenex.Tam.Configuration {

    [Serializable]
    internal sealed class TamLoadResult: LoadResult {

        #region Constructors

        internal TamLoadResult(IDeserializer deserializer, ITamNode tamReference)
            : base(deserializer, Array.Empty<ConfigurationException>()) {
            _tamReference = tamReference ?? throw new ArgumentNullException(nameof(tamReference));
        }

        #endregion // Constructors


        #region Overrides / Overloads

        protected override void Dispose(bool disposing) {
            // The lock and null check stop OnBooted or CancelMatchAsync from signalling an event
            // that is being closed here.
            lock (_bootWaiterLock) {
                if (_bootWaiter != null) {
                    _bootWaiter.Close();
                    _bootWaiter = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion // Overrides / Overloads


        #region Cancellation

        /// <summary>
		/// Waits until a boot finished.
		/// </summary>
		/// <remarks>We need to wait dumb. 
		/// When online we can't use Device.WaitForBootCompletion due to
		/// not really thread safe implementation of System.Threading.ManualResetEvent
		/// (Name == null not correctly handled which leads to 100% CPU)
		/// and for TAM Redirector only (when Tama Initializing is off) because that Device 
		/// can't poll status register in do BootStarted and BootFinished.
		/// </remarks>
		private void WaitForBooters() {
			var rootNode = _tamReference;
			// Climbs ParentNode links so the search covers the whole tree, not just the referenced
			// node's branch.
			while (rootNode.ParentNode != null) {
				rootNode = rootNode.ParentNode;
			}
			var booters = new List<IBootable>();
			var booting = false;

			var tamNodes = new Stack<KeyValuePair<int, ITamNode>>();
			tamNodes.Push(new KeyValuePair<int, ITamNode>(0, rootNode));
			while (tamNodes.Count > 0) {
				var pair = tamNodes.Pop();
				if (pair.Value is IBootable booter) {
					booters.Add(booter);
					booting |= booter.BootState == BootState.Booting;
				}

				// DFS
				var level = pair.Key;
				var composite = pair.Value as ITamNodeComposite;
				// The root is level 0 and children are pushed only while the level is below 3.
				// Nodes at levels 0 to 3 are checked, but level-3 nodes are not expanded.
				if (level < BOOTABLE_SEARCH_DEPTH) {
					level++;
					foreach (ITamNode node in composite) {
						tamNodes.Push(new KeyValuePair<int, ITamNode>(level, node));
					}
				}
			}
			if (booting) {
				if (BackgroundWorker != null) {
					BackgroundWorker.ReportProgress(10, "Waiting for boot completion…");
				}
				lock (_bootWaiterLock) {
					if (_bootWaiter == null) {
						_bootWaiter = new AutoResetEvent(false);
					}
				}
				// Boot states are read again after subscribing to Booted. A boot that ended before
				// the subscription is then not waited for.
				booting = false;
				foreach (var booter in booters) {
					booter.Booted += OnBooted;
					booting |= booter.BootState == BootState.Booting;
				}
				while (booting && (BackgroundWorker == null || !BackgroundWorker.CancellationPending)) {
					// The 3000 ms timeout re-checks boot states and cancellation even when no
					// signal arrives.
					_bootWaiter.WaitOne(BOOT_WAIT_TIMEOUT);
					booting = false;
					foreach (var booter in booters) {
						booting |= booter.BootState == BootState.Booting;
					}
				}
				// Handlers are removed so finished booters no longer call back into this result.
				foreach (var booter in booters) {
					booter.Booted -= OnBooted;
				}
				lock (_bootWaiterLock) {
					_bootWaiter.Close();
					_bootWaiter = null;
				}
			}
		}

		private void OnBooted(object sender, BootedEventArgs args) {
			lock (_bootWaiterLock) {
				if (_bootWaiter != null) {
					// Wakes the wait loop so it re-checks every booter's state at once.
					_bootWaiter.Set();
				}
			}
		}

		#endregion // Cancellation

		private const int BOOTABLE_SEARCH_DEPTH = 3;
		private const int BOOT_WAIT_TIMEOUT = 3000;
		[NonSerialized]
		private readonly ITamNode _tamReference;
		[NonSerialized]
		private AutoResetEvent _bootWaiter;
		[NonSerialized]
		private readonly object _bootWaiterLock = new object();

		#region Sequential processing

		public override MatchResult Match(object configuredInstance) {
            if (BackgroundWorker != null) {
				BackgroundWorker.ReportProgress(0);
			}
			WaitForBooters(); // must wait before generic match to have good topology locations (module not yet assigned)
			return base.Match(configuredInstance);
		}

		public override void CancelMatchAsync() {
			base.CancelMatchAsync();
			// Signalling the event lets WaitForBooters see the pending cancellation without
			// waiting out the timeout.
			lock (_bootWaiterLock) {
				if (_bootWaiter != null) {
					_bootWaiter.Set();
				}
			}
		}

		#endregion // Sequential processing
	}
}
