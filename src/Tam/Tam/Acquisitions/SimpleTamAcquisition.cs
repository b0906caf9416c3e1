/*
 * Records a fixed set of variables whose links are synchronized. The constructor validates the
 * variables and builds one Clock from the first station that reports a global time. Acquire,
 * Disable and Dispose share one AcquisitionStage and lock _clock to read and replace it. Acquire
 * enables the stage and fires the trigger's stimulus, waits outside the lock, then disables the
 * stage unless it is prolonging.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Melbenex.Acquisitions;
using Melbenex.Diagnostics;
using Melbenex.Tam.Subscriptions;
using Melbenex.Threading;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {

    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly",
        Justification = "Finalizer is expensive.")]
    class SimpleTamAcquisition : ReadOnlyCollection<ITamVariable>, ITamAcquisition {
        /// <summary>
        /// Besides converting timestamps, this object is the lock that guards _acquisition.
        /// </summary>
        private readonly Clock _clock;
        /// <summary>
        /// Kept between Acquire calls and reused while still valid; replaced only under the _clock
        /// lock.
        /// </summary>
        private AcquisitionStage _acquisition;
        /// <summary>
        /// Each Acquire runs inside _acquirer.Start(), and Disable calls Join after asking the
        /// stage to stop.
        /// </summary>
        private readonly Performer _acquirer = new Performer();

        internal SimpleTamAcquisition(params ITamVariable[] variables)
            : base(variables) {
            if (variables.Length == 0)
                throw new System.ArgumentException("Acquisition expects at least one variable.",
                    "variables");

            // Stations and links are derived from these sources below, so each one needs a
            // station.
            if (variables.Any(variable => variable == null || variable.Source == null ||
                                          variable.Source.Station == null))
                throw new System.ArgumentException(
                    "Acquisition variable must define a legal source.", "variables");

            var stations = variables.Select(variable => variable.Source.Station).Distinct().ToArray();
            var links = stations.Select(station => station.Link).Distinct().ToArray();
            // links holds at least one entry because variables is non-empty. The first link is the
            // one all others must be synchronized with.
            var link = links[0];
            if (links.Skip(1).Any(l => !link.SynchronizedWith(l)))
                throw new AcquisitionException(
                    "All acquisition variables must originate from synchronized sources.");

            var tickPeriod = link.TickPeriod;

            //
            // Find the first station that responds to ReadGlobalTime.
            //
            int index = 0;
            // The out value comes from the last station called. If every station returns a default
            // time, Clock receives that value together with the default time.
            Timestamp p_relativeTime;
            DateTime globalTime;
            do {
                var station = stations[index];
                try {
                    globalTime = station.GetGlobalTime(out p_relativeTime);
                } catch (TimeoutException ex) {
                    throw new AcquisitionException("Failed to read the current time during acquisition set up.", ex);
                }
                // A default time counts as no answer, so the next station is tried.
                if (globalTime != default(DateTime))
                    break;
                index++;
            } while (index < stations.Length);

            _clock = new Clock(tickPeriod, p_relativeTime, globalTime);
        }

        #region Implementation of IDisposable

        public void Dispose() {
            lock (_clock) {
                if (_acquisition != null) {
                    try {
                        // Disable comes before Close, and _acquisition is cleared only if both
                        // succeed. An AcquisitionException is logged and the stage stays
                        // referenced, but _acquirer is disposed either way.
                        _acquisition.Disable();
                        _acquisition.Close();
                        _acquisition = null;
                    } catch (AcquisitionException ex) {
                        Log.Complain(ex);
                    }
                }
            }
            _acquirer.Dispose();
        }

        #endregion

        /// <summary>
        /// Base stages get a zero time limit; ProlongingTamAcquisition overrides this to pass its
        /// own limit.
        /// </summary>
        internal virtual AcquisitionStage CreateAcquisitionStage(TimeSpan duration, Clock clock) {
            return new AcquisitionStage(this, duration, TimeSpan.Zero, clock);
        }

        public ITamClock Clock => _clock;

        #region Implementation of IAcquisition<ITamVariable>

        /// <summary>
        /// Returns true whenever it does not throw.
        /// </summary>
        public bool Acquire(TimeSpan duration, ITamTrigger trigger) {
            if (trigger != null) {
                if (trigger.Source == null)
                    throw new System.ArgumentException("The trigger source must be instantiated.", "trigger");

                // Every variable must come from the trigger's station.
                if (this.Any(variable => variable.Source.Station != trigger.Source.Station))
                    //
                    // Note: You can have different triggers for different stations pretty
                    // easily by having several instances of AcquisitionStage with different
                    // stations.
                    // However the end results then need to be merged into a single variable.
                    //
                    throw new AcquisitionException("Trigger involving several devices is not implemented.");
            }

            //
            // Fetch/create the acquisition stage
            //
            var acquisition = _acquisition;
            using (_acquirer.Start()) {
                // True when Enable returns false; it is handed to Wait.
                bool joinMissing;
                lock (_clock) {
                    // A missing stage is created. An invalid one, or a non-prolonging one asked
                    // for more than its Duration, is closed and rebuilt. Otherwise a
                    // non-prolonging stage just takes the new duration: a 2 s stage asked for 1 s
                    // is reused with Duration 1 s. A valid prolonging stage is reused as is.
                    if (acquisition == null) {
                        _acquisition = acquisition = CreateAcquisitionStage(duration, _clock);
                    } else if (acquisition.Invalid || !acquisition.Prolonging) {
                        if (duration > acquisition.Duration || acquisition.Invalid) {
                            acquisition.Disable();
                            acquisition.Close();
                            _acquisition = acquisition = CreateAcquisitionStage(duration, _clock);
                        } else {
                            acquisition.Duration = duration;
                        }
                    }

                    //
                    // Enable the stage
                    //
                    joinMissing = !acquisition.Enable(trigger);
                    // The stimulus fires only after Enable, still under the lock. A TamException
                    // from it is rethrown as an AcquisitionException.
                    try {
                        trigger?.Stimulate();
                    } catch (TamException ex) {
                        throw new AcquisitionException("Acquisition stimulus failed.", ex);
                    }
                }

                // Waits outside the lock, so Disable and Dispose can take it meanwhile.
                acquisition.Wait(duration, trigger, joinMissing);

                lock (_clock) {
                    // Read again because Dispose may have cleared it during the wait. Prolonging
                    // stages stay enabled.
                    acquisition = _acquisition;
                    if (acquisition != null && !acquisition.Prolonging) {
                        acquisition.Disable();
                    }
                }
            }
            return true;
        }

        public bool Acquire(TimeSpan duration) {
            return Acquire(duration, null);
        }

        public void Disable() {
            lock (_clock) {
                var acquisition = _acquisition;
                //
                // Ask the stage to hurry.
                //
                acquisition?.Disable();
            }
            //
            // Wait for completion
            //
            _acquirer.Join();
        }

        #endregion

    }

    /// <summary>
    /// A wrap of <see cref="ITamVariable"/> representing an <see cref="ISubscribable"/>.
    /// </summary>
    struct SubscribableWrap : ISubscribable {

        /// <summary>
        /// Initializes a new instance of the <see cref="SubscribableWrap"/> struct.
        /// </summary>
        /// <param name="variable">The TAM variable that the present
        /// instance should represent.</param>
        public SubscribableWrap(ITamVariable variable) {
            // Members read through Variable.Source on every access. A default instance has a null
            // Variable, so they would throw.
            Variable = variable;
        }

        /// <summary>
        /// Gets the variable that is represented by the present instance.
        /// </summary>
        public ITamVariable Variable { get; }


        #region Implementation of ISubscribable

        public TamStation Station => Variable.Source.Station;

        public uint Offset => Variable.Source.Offset;

        public uint Size => Variable.Source.Size;

        public Type ValueType => Variable.Source.ValueType;
        #endregion

    }

}
