using System;
using System.Collections.ObjectModel;
using System.Linq;
using Melbenex.Threading;

namespace Melbenex.Acquisitions {
	internal sealed class CoreTriggerAcquisition : ReadOnlyCollection<CoreTriggerVariable>, IAcquisition<CoreTriggerVariable> {
		private readonly IAcquisition<ISynchronizedVariable<double>> _acquisition;
		private readonly TriggerCombination _combination;
		private readonly TimeSpan _history;
		private bool _disabled;
		private readonly Performer _acquirer = new Performer();

		public CoreTriggerAcquisition(IProlongingAcquisition<ISynchronizedVariable<double>> acquisition, TimeSpan history, TriggerCombination combination)
			: base(acquisition.Select(v => new CoreTriggerVariable(v, combination, history)).ToArray()) {
			_acquisition = acquisition;
			_combination = combination;
			_history = history;
		}

		public void Dispose() {
			_disabled = true;
			_acquisition.Dispose();
			_acquirer.Dispose();
		}

		private bool AcquireCore(TimeSpan duration) {
			_disabled = false;
			// Let history be same as or a part of duration satisfies basic constraint of FixedQueue<T>
			// If duration is not long enough, acquire history + duration.
			var complement = duration <= _history;
			if (complement) duration = _history;

			// Offset is the post-history part of the duration; trigger checks below it stop
			// reducing the remaining time.
			var offset = duration - _history;
			var durationLeft = duration;
			var first = true;
			var triggered = false;
			var acquisitionTime = durationLeft;
			bool acquired;
			do {
				acquired = _acquisition.Acquire(acquisitionTime);
				var samplingTime = this[0].SamplingTime;
				if (first) {
					if (complement) {
						// Make room for one more sample
						// because signal checker consumes one more sample
						// than the acquisitions' buffer list.
						duration += samplingTime;
						durationLeft += samplingTime;
						offset = samplingTime;
					}
					// Prepare trigger variables with buffer size.
					// Buffer has positive count for every new acquisition.
					foreach (var trigger in this) {
						trigger.Prepare(duration);
					}
					first = false;
				}
				// Each variable is stepped one sample at a time; with Or any variable firing is
				// enough, with And all of them must fire in the same step.
				var hasMore = true;
				if (!triggered) {
					do {

						var wasAllTriggered = _combination.DefaultTrigger(0);
						foreach (var trigger in this) {
							var fired = trigger.TriggerOne(out hasMore);
							wasAllTriggered = _combination == TriggerCombination.Or
								? wasAllTriggered || fired
								: wasAllTriggered && fired;
						}

						// If all have been triggered, we don't have to check the rest of samples.
						triggered = wasAllTriggered;
						// Before the trigger, time is only counted down while more than the offset
						// remains, so the history window keeps rolling.
						if (wasAllTriggered || durationLeft > offset) durationLeft -= samplingTime;
					} while (!(triggered || !hasMore) && (durationLeft > TimeSpan.Zero || this[0].SyncInfo.ForceCompleteConsumption));
				}
				if (triggered && hasMore) {
					var consumed = 0;
					// After the trigger, the rest of the duration is consumed in whole samples;
					// forced consumption takes everything available.
					var count = this[0].SyncInfo.ForceCompleteConsumption ? int.MaxValue : (int)(durationLeft.Ticks / samplingTime.Ticks);
					if (count == 0) {
						durationLeft = TimeSpan.Zero;
					} else {
						// Consume amount of the history so that the each buffer of trigger variables
						// can keep next some samples as much as the acuisition has.
						foreach (var trigger in this) {
							consumed = trigger.Consume(count);
						}

						if (consumed > 0) {
							durationLeft -= AcquisitionExtensions.Multiply(samplingTime, consumed);
							// A leftover shorter than one sample cannot be filled and ends the
							// loop.
							if (durationLeft < samplingTime)
								durationLeft = TimeSpan.Zero;
						}
					}
				}
				foreach (var trigger in this) {
					trigger.CleanUp();
				}
				acquisitionTime = durationLeft;
				// The next request asks for at least one sample so that the loop keeps moving.
				if (acquisitionTime < samplingTime) {
					acquisitionTime = samplingTime;
				}
			} while ((durationLeft > TimeSpan.Zero || !triggered) && acquired && !_disabled);
			return acquired;
		}

		public bool Acquire(TimeSpan duration) {
			if (duration <= TimeSpan.Zero) { throw new ArgumentOutOfRangeException(nameof(duration), duration, "Duration must be positive."); }
			using (_acquirer.Start()) {
				return AcquireCore(duration);
			}
		}

		public void Disable() {
			_disabled = true;
			_acquisition.Disable();
			_acquirer.Join();
		}
	}
}
