/*
 * Exposes a synchronized acquisition as DesyncVariable wrappers and, after every inner Acquire,
 * rebuilds each wrapper's segments through Update. The Performer brackets Acquire so Disable can
 * disable the inner acquisition and then Join any running call.
 */
using System;
using System.Collections.ObjectModel;
using Melbenex.Threading;

namespace Melbenex.Acquisitions {
	internal sealed class DesyncAcquisition : ReadOnlyCollection<DesyncVariable>, IAcquisition<DesyncVariable> {
		private readonly IAcquisition<ISynchronizedVariable<double>> _acquisition;
		private readonly Performer _acquirer = new Performer();

		public DesyncAcquisition(IAcquisition<ISynchronizedVariable<double>> acquisition)
			: base(new DesyncVariable[acquisition.Count]) {
			_acquisition = acquisition;
			for (var i = 0; i < acquisition.Count; i++) {
				Items[i] = new DesyncVariable(acquisition[i]);
			}
		}

		public void Dispose() {
			_acquisition.Dispose();
			_acquirer.Dispose();
		}

		public bool Acquire(TimeSpan duration) {
			using (_acquirer.Start()) {
				var acquired = _acquisition.Acquire(duration);
				// Runs even when acquired is false, so wrappers reflect whatever the inner
				// acquisition holds.
				for (var i = 0; i < Count; i++) {
					this[i].Update();
				}
				return acquired;
			}
		}

		public void Disable() {
			_acquisition.Disable();
			_acquirer.Join();
		}
	}
}
