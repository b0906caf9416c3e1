/*
 * Runs one stage of an acquisition over subscription groups, with all state guarded by the Gate
 * monitor. Enable may derive a sampling delay from a strobed trigger register, enables every group
 * with it and, for a positive time limit, waits that long. Wait takes samples from all groups
 * until each covers the requested duration; with a variable trigger it first checks the trigger
 * strob. Disable resets the stage even when it fails, and Close sets group purging from a flag
 * that Enable clears.
 */
using Melbenex.TriaLink;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Subscriptions;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;

using Melbenex.Tam;

namespace Melbenex.Tam.Acquisitions {
    /// <summary>
    /// A part of an <see cref="TamAcquisition"/> that reads variable from a device.
    /// </summary>
    /// <remarks>
    /// This class is thread-safe.
    /// </remarks>
    internal sealed partial class AcquisitionStage : ISubscriptionHandlerFactory<AcquisitionSubscriptionHandler> {

        /// <summary>
        /// Monitor locks are reentrant, so Enable can call Wait, and Wait can lock again, without
        /// blocking on itself.
        /// </summary>
        internal object Gate { get; } = new object();

        internal Clock Clock { get; } = new Clock();

        internal TimeSpan Duration {
            get => _duration;
            set {
                // Rejects zero and negative durations; EndRecording hands the stored value to
                // every subscription handler.
                if (value <= TimeSpan.Zero || value.TotalMilliseconds - double.MaxValue > -1)
                    throw new ArgumentOutOfRangeException(nameof(value));
                _duration = value;
            }
        }
        TimeSpan _duration;


        internal bool Prolonging => _timeLimit != TimeSpan.Zero;
        internal bool Invalid => _invalid;


        /// <summary>
        /// Returns true whenever it returns; a failing group surfaces as an AggregateException
        /// after CleanUp. A null trigger passes the kind check and gets no delay.
        /// </summary>
        internal bool Enable(ITamTrigger trigger) {
            if (trigger?.Kind == PublicationCommand.Disable)
                throw new ArgumentException($"{nameof(PublicationCommand.Disable)} is never a valid trigger kind.", nameof(trigger));

            // Occasionally delay enable to compensate for strob latency
            TamTimeSpan delay = default;
            lock (Gate) {
                // A delay is derived only for a trigger variable on a register that strobes;
                // otherwise the groups are enabled with the default delay.
                if (trigger?.Source is ITamVariable variable && variable.Source.Source is TamRegister register) {
                    var subscriptionParameters = SubscriptionParameters.DefaultJitterLimit;
                    if (variable.Variable is IRawStrobingVariable strobed
                        && SearchPeriod(register.Station, variable, strobed.StrobCounterRegisterIndex, ref subscriptionParameters) is { } search)
                            delay = search.SamplingDelay;
                }

                try {
                    // Enable with enable timestamp
                    _groups.ForEach(g => g.Enable(trigger, delay));

                    if (_timeLimit > TimeSpan.Zero)
                        Wait(_timeLimit, trigger, false);

                    return true;
                } catch (AggregateException ex) {
                    CleanUp(delay);

                    // With exactly one inner exception, a nested AggregateException is unwrapped
                    // and _purge is cleared so Close does not purge; with several inner exceptions
                    // the outer one is stored as it is.
                    if (ex.InnerExceptions is ReadOnlyCollection<Exception> exceptions && exceptions.Count == 1) {
                        ex = _aggregateException = exceptions[0] as AggregateException ?? ex;
                        _purge = false;
                    }
                    throw _aggregateException = ex;
                }
            }
        }

        /// <summary>
        /// Does nothing without groups; otherwise collection is asserted before disabling, and a
        /// failure in either step is stored rather than thrown.
        /// </summary>
        internal void Disable() {
            lock (Gate) {
                if (_groups != null) {
                    try {
                        LogDisable();
                        try {
                            _groups.ForEach(g => g.AssertCollected());

                            _groups.ForEach(g => g.DisableAny(PublicationCommand.Disable));
                        } catch (AggregateException ex) {
                            _aggregateException = ex;
                        }
                    } finally {
                        // Runs even when logging or disabling throws, so the stage is reset in
                        // every case.
                        Reset();
                    }
                }
            }
        }

        /// <summary>
        /// With a variable trigger this waits first for the trigger timeout and then for the given
        /// duration; otherwise it waits only for the given duration.
        /// </summary>
        internal void Wait(TimeSpan duration, ITamTrigger trigger, bool firstTakeAfterEnable) {
            // Only a TamTrigger whose source is a variable gets the trigger check; any other
            // trigger, including null, leads to a plain wait.
            if (duration <= TimeSpan.Zero)
                throw new ArgumentOutOfRangeException(nameof(duration), duration, "Time span must be positive.");

            lock (Gate) {

                // Await start trigger
                if (trigger is TamTrigger tamTrigger && tamTrigger.Source is ITamVariable signalVariable) {
                    var signalGroup = _groups.Find(signalVariable.Source);

                    // Get the point in time to have had a strob
                    var enableDate = Clock.GetAbsoluteTime(GetStrobDate(signalGroup.PacketDate, signalGroup.Subscription.Config.StrobPeriod));

                    // After the trigger timeout the strob date is read again. It throws
                    // InvalidTriggerException when that date is DateTime.MaxValue, or when it is
                    // not within one strob period of the enable date. For OnLevelChange, a trigger
                    // that comes before the enable date is compared against the clock's most
                    // recent time minus the longest group duration.
                    Wait(tamTrigger.Timeout, firstTakeAfterEnable);

                    // Figure out trigger date
                    // Do this again since the actual strob timing might have been invalid in the first step
                    var triggerDate = Clock.GetAbsoluteTime(GetStrobDate(signalGroup.PacketDate, signalGroup.Subscription.Config.StrobPeriod));

                    // Tell others
                    LogTriggerCaptured(triggerDate);

                    // Check legality of trigger
                    if (triggerDate == DateTime.MaxValue)
                        throw new InvalidTriggerException(trigger, Melbenex.Tam.Properties.Resources.TriggerSignalNotStrobed);
                    else if (!equalWithinPeriod(tamTrigger.Kind == PublicationCommand.OnLevelChange ? LevelCrossingNorm(enableDate, triggerDate) : enableDate, triggerDate, signalGroup.Subscription.Config.StrobPeriod.Argument))
                        throw new InvalidTriggerException(trigger, string.Format(Melbenex.Tam.Properties.Resources.FormatTriggerAbsent, enableDate.ToLocalTime(), triggerDate.ToLocalTime()));

                    // Wait again to be sure to capture trigger position
                    Wait(duration, firstTakeAfterEnable);

                    // Refresh to update start time
                    lock (Gate) {
                        foreach (var group in _groups) {
                            foreach (var sub in group) {
                                sub.Subscription.Update();
                            }
                        }
                    }
                } else
                    Wait(duration, firstTakeAfterEnable);
            }
        }

        protected void Wait(TimeSpan duration, bool firstTakeAfterEnable) {
            lock (Gate) {
                // Skip until the duration has reached its end, for example if we have strob dependent samples but only a periodical publication. 
                while (!_groups.TrueForAll(g => { var p = duration.IsWithin(g.Duration); return p; })) {
                    // Only the first round passes the caller's firstTakeAfterEnable flag on. If
                    // duration.IsWithin already holds for every group's Duration, no take happens
                    // at all.
                    _groups.ForEach(g => g.Take(firstTakeAfterEnable));
                    firstTakeAfterEnable = false;
                }
                _groups.ForEach(g => g.AssertCollected());
            }
        }


        /// <summary>
        /// Gives each handler the configured duration, so that its buffer finishes at the matching
        /// sample count.
        /// </summary>
        internal void EndRecording() {
            lock (Gate) {
                foreach (var group in _groups)
                    foreach (var sub in group)
                        sub.Handler.EndRecording(_duration);
            }
        }

        /// <summary>
        /// Calls compile only into DEBUG builds; formatting errors are traced instead of thrown, so
        /// logging cannot break Disable.
        /// </summary>
        [Conditional("DEBUG")]
        private void LogDisable() {
            try {
                Tam.Properties.Log.Default.DisablingRecording.Write(
                    (from @group in _groups
                     from sub in @group
                     let station = (sub.Subscribable as SubscribableWrap?)?.Station.ToString() ?? "unknown"
                     select station + ": " + sub.Handler.RecordTime.ToString("ssffff"))
                    .AsString());
            } catch (Exception ex) {
                Trace.TraceError(ex.Message);
            }
        }

        // The nominal value marking the crossing of a level.
        DateTime LevelCrossingNorm(DateTime enable, DateTime trigger) => trigger.Ticks < enable.Ticks ? Clock.MostRecentTime.Subtract(_groups.Max(s => s.Duration)) : enable;

        /// <summary>
        /// DEBUG-only trace of each subscription's start and record time, headed by the captured
        /// trigger time.
        /// </summary>
        [Conditional("DEBUG")]
        private void LogTriggerCaptured(DateTime trigger) {
            (from @group in _groups
             from sub in @group
             let station = sub.Subscribable as SubscribableWrap?
             let name = station?.Station.ToString().Replace(".", "_") ?? sub.ToString()
             select name + "<" + sub.Handler.StartTime.ToString("ss.ffff") + ", " + sub.Handler.RecordTime.ToString(@"ss\.ffff")
             ).AsLines().Prepend("Trigger captured: " + trigger.ToString("ss.ffff")).AsString().Trace();
        }

        #region ISubscriptionHandlerFactory<AcquisitionSubscriptionHandler> Members

        AcquisitionSubscriptionHandler ISubscriptionHandlerFactory<AcquisitionSubscriptionHandler>.CreateSubscriptionHandler(IClientSubscription<AcquisitionSubscriptionHandler> subscription) => new AcquisitionSubscriptionHandler(subscription);

        #endregion

        /// <summary>
        /// Passes the purge flag to every group before disposing it, then drops the stored
        /// exception.
        /// </summary>
        public void Close() {
            lock (Gate) {
                foreach (var group in _groups) {
                    group.Purge = _purge;
                    ((ISubscriptionGroupProvider)group).Dispose();
                }
                _aggregateException = null;
            }
        }

    }



}
