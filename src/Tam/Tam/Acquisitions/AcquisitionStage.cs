/*
 * Runs one timed acquisition across every station that a set of variables belongs to. The
 * constructor groups the variables by subscription manager, subscribes one group per manager with
 * this stage as the handler factory, and derives shared timing limits. Callers then Enable, Wait,
 * optionally Disable, EndRecording and finally Close. Enable, Disable and the early stop inside
 * Wait run under the lock on Gate, while Wait itself polls outside the lock and watches _cancel,
 * which Disable sets and Enable clears.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using Melbenex.Acquisitions;
using Melbenex.Collections;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {

	/// <summary>
	/// Describes the part of the acquisition that is common to all stations belonging to a given <see cref="ITamAcquisition"/>.
	/// </summary>
	sealed class AcquisitionStage : ISubscriptionHandlerFactory<AcquisitionSubscriptionHandler> {

		/// <summary>
		/// One group per distinct subscription manager, in the order the grouping produced them.
		/// </summary>
		readonly ISubscriptionGroup<AcquisitionSubscriptionHandler>[] _subscriptions;
		/// <summary>
		/// Largest sampling time over all handlers; Wait stretches shorter durations up to it, and
		/// it bounds the final wait after an early stop.
		/// </summary>
		readonly TimeSpan _maxSamplingTime;
		readonly TimeSpan _maxRoundtrip;
		/// <summary>
		/// Distinct stations, taken from the first value of each subscription's publisher.
		/// </summary>
		readonly TamStation[] _stations;
		/// <summary>
		/// Set only when UniqueOrDefault returns null for the station list; otherwise
		/// GetCurrentTime reads the first station's time directly.
		/// </summary>
		readonly TamLink _firstLink;
		/// <summary>
		/// Lower bound for record start times, set by Enable and copied at the start of every Wait
		/// iteration.
		/// </summary>
		DateTime _earliestLegalTime;
		bool _cancel;

		/// <param name="owner">
		/// The <see cref="ITamAcquisition"/> who owns us.
		/// </param>
		/// <param name="duration">
		/// The intended recording time at all stations.
		/// </param>
		/// <param name="timeLimit">
		/// The maximum desired record time, at all stations. A value of zero means that the recording duration can be altered when the
		/// record is ended.
		/// </param>
		/// <param name="clock">
		/// The reference clock to use for recording.
		/// </param>
		public AcquisitionStage(ITamAcquisition owner, TimeSpan duration, TimeSpan timeLimit, Clock clock) {
			if (duration < TimeSpan.Zero) {
				throw new ArgumentOutOfRangeException("duration", duration, "Recording duration must be positive.");
			}

			// A zero time limit means the duration is fixed, so it must then be positive; a
			// negative limit counts as prolonging and skips the upper-bound check.
			var prolonging = timeLimit != TimeSpan.Zero;
			if (!prolonging && duration == TimeSpan.Zero) {
				throw new ArgumentOutOfRangeException("duration", duration, "Recording duration must be greater than zero.");
			}
			if (timeLimit > TimeSpan.Zero && duration > timeLimit) {
				throw new ArgumentOutOfRangeException("duration", duration, "Recording duration must be below time limit.");
			}

			Clock = clock;
			Duration = duration;
			Prolonging = prolonging;

			// Create subscription for all variables
			_subscriptions = owner.GroupBy(variable => variable.Source.Station.Link.SubscriptionManager)
				.Select(group => {
					var link = group.Key;
					try {
						// The last numeric argument is the larger of duration plus link roundtrip
						// and the time limit, in milliseconds; for example 10 s, 200 ms and no
						// limit give 10200.
						return link.Subscribe<AcquisitionSubscriptionHandler>(
							this,
							0,
							TimeSpan.FromMilliseconds(-1),
							(int)Math.Max(duration.TotalMilliseconds + link.Link.MaxRoundtrip.TotalMilliseconds, timeLimit.TotalMilliseconds),
							group.Select(CreatePublisher).ToArray());
					} catch (SubscriptionException ex) {
						throw new AcquisitionException("Acquisition set up failed.", ex);
					}
				}).ToArray();

			// Initialize some state
			_maxSamplingTime = _subscriptions.Max(
				s => s.Max(
					c => c.Handler.SamplingTime)
				);

			_maxRoundtrip = _subscriptions.Max(
				s => s.Manager.Link.MaxRoundtrip
				);

			_stations =
				_subscriptions.SelectMany(
					s => s
				).Select(
					sub => sub.Publisher[0].Station
				).Distinct().ToArray();

			// Only a non-null result from UniqueOrDefault leaves _firstLink null.
			if (_stations.UniqueOrDefault() == null) {
				_firstLink = _stations.First().Link;
			}
		}

		/// <summary>
		/// The enabled state is read from the first group only, so all groups are assumed to switch
		/// together.
		/// </summary>
		private bool Enabled { get { return _subscriptions[0].Enabled; } }

		internal Clock Clock { get; }

		/// <summary>
		/// The lock object is the clock itself, so any other code locking the same Clock instance
		/// contends with this stage.
		/// </summary>
		internal object Gate { get { return Clock; } }

		internal TimeSpan Duration { get; set; }

		internal bool Prolonging { get; }

		internal bool Invalid { get; private set; }

		static IPublisher CreatePublisher(ITamVariable variable) {
			PublishSpeed speed;
			// Discretize turns the desired sampling time into a divisor and a publish speed for
			// the variable's station.
			ushort divisor = TamAcquisitionExtensions.Discretize(variable.Source.Station, variable.DesiredSamplingTime, out speed);
			return new Publisher(divisor, speed.Speed, variable.ShrinkFloat40, new ISubscribable[] { new SubscribableWrap(variable) });
		}

		/// <summary>
		/// Refreshes every handler and returns the smallest record time, while earliestCommonTime
		/// only moves forward to the latest start seen; handlers later in the loop are refreshed
		/// with the already raised value, so starts at 10:00:01 and 10:00:03 leave it at 10:00:03.
		/// </summary>
		TimeSpan GetMinimalRecordTime(bool skipOutdated, ref DateTime earliestCommonTime) {
			var minimalRecordTime = TimeSpan.MaxValue;
			foreach (var group in _subscriptions) {
				foreach (var subscription in group) {
					var handler = subscription.Handler;
					handler.SetRecordTime(skipOutdated, earliestCommonTime);
					var recordTime = handler.RecordTime;
					var startTime = handler.StartTime;
					if (recordTime < minimalRecordTime) {
						minimalRecordTime = recordTime;
					}
					if (startTime > earliestCommonTime) {
						earliestCommonTime = startTime;
					}
				}
			}
			return minimalRecordTime;
		}

		/// <summary>
		/// A failing disable marks the stage Invalid before rethrowing the AcquisitionException.
		/// </summary>
		void DisableSubscriptions(bool purge = true) {
			try {
				_subscriptions.Transact(purge ? DisableSubscriptionPurge : DisableSubscription, null,
					ex => new AcquisitionException("Could not stop the acquisition.", ex));
			} catch (AcquisitionException) {
				Invalid = true;
				throw;
			}
		}

		/// <summary>
		/// Stops early once the common start is known and ceaseTime has passed on the clock since
		/// it. The subscriptions are disabled without purging, then the loop spins up to the larger
		/// of roundtrip and sampling time so in-flight data can bring the minimum record time up to
		/// durationToUse. An already disabled stage counts as feasible.
		/// </summary>
		bool DisableIfFeasible(bool skipOutdated, TimeSpan durationToUse, TimeSpan ceaseTime, ref DateTime earliestCommonTime) {
			bool feasible;
			lock (Gate) {
				if (Enabled) {
					var now = Clock.GetAbsoluteTime(GetCurrentTime());
					feasible = earliestCommonTime != DateTime.MinValue && now - earliestCommonTime >= ceaseTime;
					if (feasible) {
						DisableSubscriptions(false);
						var recordTime = GetMinimalRecordTime(skipOutdated, ref earliestCommonTime);
						var maxWait = _maxRoundtrip;
						if (_maxSamplingTime > _maxRoundtrip) {
							maxWait = _maxSamplingTime;
						}
						var stopwatch = Stopwatch.StartNew();
						while (recordTime < durationToUse && stopwatch.Elapsed < maxWait) {
							Thread.Sleep(0);
							recordTime = GetMinimalRecordTime(skipOutdated, ref earliestCommonTime);
						}
					}
				} else {
					feasible = true;
				}
			}
			return feasible;
		}

		Timestamp GetCurrentTime() {
			return _firstLink != null ? _firstLink.CurrentTime : _stations[0].CurrentTime;
		}

		/// <summary>
		/// Returns true only when resuming an enabled stage in which some handler already has a
		/// start time. On a fresh start, the earliest legal time is the clock time read before
		/// enabling, or the enable date reported by the subscriptions when the last group supports
		/// it.
		/// </summary>
		internal bool Enable(ITamTrigger trigger) {
			bool resumed;
			lock (Gate) {
				_cancel = false;
				DateTime earliestTime;
				var starting = !Enabled;
				bool enableDateSupported;
				if (starting) {
					resumed = false;
					enableDateSupported = _subscriptions.Last().IsEnableDateSupported;
					if (!enableDateSupported) {
						earliestTime = Clock.GetAbsoluteTime(GetCurrentTime());
					} else {
						earliestTime = DateTime.MinValue;
					}
				} else {
					resumed = _subscriptions.Any(s => s.Any(cs => cs.Handler.StartTime != default(DateTime)));
					earliestTime = Clock.MostRecentTime;
					enableDateSupported = false;
				}

				foreach (var group in _subscriptions) {
					foreach (var subscription in group) {
						subscription.Handler.Reset();
					}
				}

				if (starting) {
					var enableDate = default(Timestamp);
					try {
						_subscriptions.Transact(subscription => {
							if (trigger == null) {
								// Each group overwrites enableDate, so the date from the last
								// group enabled is the one used.
								enableDate = ((ISubscriptionBase)subscription).Enable();
							} else {
								enableDate = ((ISubscriptionBase)subscription).Enable(trigger.Kind, trigger.Source, trigger.LevelOrEpsilon);
							}
						}, DisableSubscriptionPurge, ex => new AcquisitionException("Could not start the acquisition.", ex));
					} catch (AcquisitionException) {
						Invalid = true;
						throw;
					}

					if (enableDateSupported) {
						earliestTime = Clock.GetAbsoluteTime(enableDate);
					}

					if (trigger != null &&
						_subscriptions.Any(s => s.Any(sub => sub.Publisher.Speed.Speed != 0))) {

						var stopwatch = Stopwatch.StartNew();
						// With a trigger and any non-zero publish speed, spins for
						// EnableSettleDuration before returning.
						while (stopwatch.Elapsed < EnableSettleDuration) {
							Thread.Sleep(0);
						}
					}
				}

				// A prolonging stage that resumes keeps its earlier lower bound, so the record
				// continues instead of restarting.
				if (starting || !Prolonging) {
					_earliestLegalTime = earliestTime;
				}
			}
			return resumed;
		}

		internal void Disable() {
			lock (Gate) {
				_cancel = true;
				// Wait reads _cancel outside the lock, and the barrier makes the new value visible
				// to it.
				Thread.MemoryBarrier();
				if (Enabled) {
					DisableSubscriptions(true);
				}
			}
		}

		internal void Wait(TimeSpan duration, ITamTrigger trigger, bool firstTakeAfterEnable) {
			var skipOutdated = firstTakeAfterEnable || !Prolonging;
			var mayDisableEarly = !Prolonging && (trigger == null ||
				trigger.Kind == PublicationCommand.Unconditional ||
				trigger.Kind == PublicationCommand.RaisingEdge ||
				trigger.Kind == PublicationCommand.FallingEdge ||
				trigger.Kind == PublicationCommand.AnyEdge);
			TimeSpan timeout, ceaseTime;
			// For example, a duration of 2 s with 0.5 s sampling and 0.1 s roundtrip and no
			// trigger gives a timeout of 2.1 s and a ceaseTime of 2.5 s; a trigger timeout of -1
			// ms makes the wait unbounded.
			var effectiveDuration = _maxSamplingTime > duration ? _maxSamplingTime : duration;
			try {
				timeout = effectiveDuration + _maxRoundtrip;
				ceaseTime = effectiveDuration + _maxSamplingTime;
				if (trigger != null) {
					if (trigger.Timeout.TotalMilliseconds == -1) {
						timeout = TimeSpan.MaxValue;
					} else {
						timeout += trigger.Timeout.Duration();
					}
				}
			} catch (OverflowException) {
				timeout = TimeSpan.MaxValue;
				ceaseTime = TimeSpan.MaxValue;
			}

			var waited = TimeSpan.Zero;
			var sleep = TimeSpan.Zero;
			DateTime earliestCommonTime;
			do {
				earliestCommonTime = _earliestLegalTime;
				var remaining = timeout - waited;
				// The sleep is capped by the time left and by CancellationDuration, so a cancel is
				// noticed within 0.5 s, and raised to at least 20 ms unless the duration is zero.
				// The first pass therefore sleeps 20 ms.
				if (sleep > remaining) {
					sleep = remaining;
				}
				if (sleep > CancellationDuration) {
					sleep = CancellationDuration;
				}
				if (duration != TimeSpan.Zero) {
					if (sleep < MinimalSleep) {
						sleep = MinimalSleep;
					}
					waited += sleep;
					Thread.Sleep(sleep);
				}
				var recordTime = GetMinimalRecordTime(skipOutdated, ref earliestCommonTime);
				// The next sleep is the shortfall in record time, and the loop ends once it is
				// zero or less.
				sleep = duration - recordTime;
				if (mayDisableEarly && recordTime > TimeSpan.Zero &&
					DisableIfFeasible(skipOutdated, effectiveDuration, ceaseTime, ref earliestCommonTime)) {
					break;
				}
				Thread.MemoryBarrier();
			} while (sleep > TimeSpan.Zero && waited < timeout && !_cancel);

			// A last refresh leaves every handler's record time current for EndRecording.
			GetMinimalRecordTime(skipOutdated, ref earliestCommonTime);
		}

		/// <summary>
		/// All handlers are cut to the shortest record time, further capped at Duration when the
		/// duration is fixed.
		/// </summary>
		internal void EndRecording() {
			var recordTime = _subscriptions.Min(s => s.Min(cs => cs.Handler.RecordTime));
			if (!Prolonging && recordTime > Duration) {
				recordTime = Duration;
			}
			foreach (var group in _subscriptions) {
				foreach (var subscription in group) {
					subscription.Handler.EndRecording(recordTime);
				}
			}
		}

		/// <summary>
		/// Every group is disposed even if unsubscribing throws.
		/// </summary>
		public void Close() {
			try {
				_subscriptions.Transact(subscription => subscription.Unsubscribe(), null,
					ex => new AcquisitionException("Could not dispose the acquisition.", ex));
			} finally {
				foreach (var subscription in _subscriptions) {
					subscription.Dispose();
				}
			}
		}

		/// <summary>
		/// Called for each subscription created with this stage as the factory; it binds each
		/// publisher value index to its variable. A dependent value whose offset differs from its
		/// master's becomes the master's high part.
		/// </summary>
		AcquisitionSubscriptionHandler ISubscriptionHandlerFactory<AcquisitionSubscriptionHandler>.CreateSubscriptionHandler(
			IClientSubscription<AcquisitionSubscriptionHandler> subscription) {

			var handler = new AcquisitionSubscriptionHandler(this, subscription);
			foreach (ISubscribable subscribable in subscription.Publisher) {
				ushort index = subscription.Publisher.GetValueIndex(subscribable);
				var dependent = subscribable as IDependentSubscribable;
				if (dependent == null) {
					((SubscribableWrap)subscribable).Variable.AssignRawVariable(handler, index);
				} else {
					var master = (SubscribableWrap)dependent.Master;
					if (dependent.Offset == master.Offset) {
						master.Variable.AssignRawVariable(handler, index);
					} else {
						master.Variable.AssignRawVariableHigh(handler);
					}
				}
			}
			return handler;
		}

		// static readonly members

		const int MinimalSleepMilliseconds = 20;
		static readonly TimeSpan MinimalSleep = TimeSpan.FromMilliseconds(MinimalSleepMilliseconds);
		/// <summary>
		/// 1000 ticks, that is 0.1 ms.
		/// </summary>
		static readonly TimeSpan EnableSettleDuration = new TimeSpan(1000);
		static readonly TimeSpan CancellationDuration = TimeSpan.FromSeconds(0.5);

		/// <summary>
		/// Both disable delegates are built once and reused by Transact.
		/// </summary>
		static Action<ISubscriptionGroup<AcquisitionSubscriptionHandler>> GetDisableFunc(bool purge) {
			return new Action<ISubscriptionGroup<AcquisitionSubscriptionHandler>>(subscription => subscription.Disable(purge));
		}

		static readonly Action<ISubscriptionGroup<AcquisitionSubscriptionHandler>> DisableSubscription = GetDisableFunc(false);
		static readonly Action<ISubscriptionGroup<AcquisitionSubscriptionHandler>> DisableSubscriptionPurge = GetDisableFunc(true);
	}
}
