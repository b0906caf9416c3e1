/*
 * Runs the first Acquire after construction or Disable through the trigger acquisition; every
 * later call drives the base acquisition directly. Each later call asks every OnceTriggerVariable,
 * via Update, for a time span, takes the largest as backlog and acquires only that much, reporting
 * success without acquiring when the backlog is zero. Disable clears the triggered flag so the
 * cycle restarts.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Melbenex.Tam.Acquisitions;
using Melbenex.Threading;

namespace Melbenex.Acquisitions {
	/// <summary>
	/// Wraps an acquisition that uses rolling trigger until the trigger is activated,
	/// then switches to the given acquisition.
	/// </summary>
	internal sealed class OnceTriggerAcquisition : ReadOnlyCollection<OnceTriggerVariable>, IProlongingAcquisition<OnceTriggerVariable> {
		private readonly IProlongingAcquisition<IVariable<double>> _baseAcquisition;
		private readonly TriggerAcquisition _triggerAcquisition;
		private bool _triggered;
		private readonly Performer _acquirer = new Performer();

		public OnceTriggerAcquisition(IProlongingAcquisition<IVariable<double>> acquisition, TimeSpan history, TriggerCombination combination)
			: base(new OnceTriggerVariable[acquisition.Count]) {
			_baseAcquisition = acquisition;
			_triggerAcquisition = new TriggerAcquisition(acquisition, history, combination);
			for (var i = 0; i < acquisition.Count; i++) {
				Items[i] = new OnceTriggerVariable(_triggerAcquisition[i], acquisition[i]);
			}
		}

		/// <summary>
		/// Omitted arguments default to no history and the And combination.
		/// </summary>
		public OnceTriggerAcquisition(IProlongingAcquisition<IVariable<double>> source, TimeSpan history) : this(source, history, TriggerCombination.And) { }
		public OnceTriggerAcquisition(IProlongingAcquisition<IVariable<double>> source, TriggerCombination combination) : this(source, TimeSpan.Zero, combination) { }
		public OnceTriggerAcquisition(IProlongingAcquisition<IVariable<double>> source) : this(source, TimeSpan.Zero, TriggerCombination.And) { }

		public void Dispose() {
			_triggerAcquisition.Dispose();
			_acquirer.Dispose();
		}

		public TimeSpan TimeLimit => _baseAcquisition.TimeLimit;

		/// <inheritdoc/>
		public bool Acquire(TimeSpan duration) {
			using (_acquirer.Start()) {
				bool result;
				if (!_triggered) {
					result = _triggerAcquisition.Acquire(duration);
					// Set whatever the result, so a failed triggered acquisition is not retried.
					_triggered = true;
				} else {
					var backlog = TimeSpan.Zero;
					for (var i = 0; i < Count; i++) {
						var consumed = this[i].Update(true, duration);
						if (consumed > backlog) {
							backlog = consumed;
						}
					}
					// Variables are told about the untriggered acquire before the base acquisition
					// runs.
					if (backlog > TimeSpan.Zero) {
						for (var i = 0; i < Count; i++) {
							this[i].OnUntriggeredAcquire();
						}
						result = _baseAcquisition.Acquire(backlog);
					} else {
						result = true;
					}
				}
				return result;
			}
		}

		/// <inheritdoc/>
		public void Disable() {
			_triggerAcquisition.Disable();
			_acquirer.Join();
			// Reset only after Join, so a running Acquire cannot set it again afterwards.
			_triggered = false;
			for (var i = 0; i < Count; i++) {
				this[i].Update(false, TimeSpan.Zero);
			}
		}
	}
}
