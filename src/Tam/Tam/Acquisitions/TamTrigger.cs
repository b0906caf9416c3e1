/*
 * Holds an acquisition trigger's settings: source, publication command, level or epsilon, optional
 * stimulus and timeout. They are validated once at construction. SimpleTamAcquisition.Acquire
 * calls Stimulate after enabling its stage and rejects triggers on a station other than the
 * variables'.
 */
using System;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {

    public sealed class TamTrigger : ITamTrigger {
        private readonly Stimulus _stimulus;

        public TamTrigger(ISubscribable source, PublicationCommand kind, TamValue32 levelOrEpsilon, Stimulus stimulus, TimeSpan timeout) {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            if (source.Station == null)
                throw new ArgumentException("Subscribable station must be set.", nameof(source));
            if (source.ValueType == null)
                throw new ArgumentException("Subscribable type must be set.", nameof(source));

            var timeoutMilliseconds = timeout.TotalMilliseconds;
            // Exactly -1 ms means infinite and is what the shorter constructor passes. Any other
            // negative value, such as -2 ms, throws.
            if (timeoutMilliseconds < 0 && timeoutMilliseconds != -1)
                throw new ArgumentException("Trigger timeout must be positive or infinite.", nameof(timeout));

            // Off is rejected because a trigger needs an active publication command.
            if (kind == PublicationCommand.Off)
                throw new ArgumentOutOfRangeException(nameof(kind), "Trigger kind must not be off.");

            Source = source;
            Kind = kind;
            LevelOrEpsilon = levelOrEpsilon;
            _stimulus = stimulus;
            Timeout = timeout;
        }

        /// <summary>
        /// No stimulus and an infinite timeout.
        /// </summary>
        public TamTrigger(ISubscribable source, PublicationCommand kind, TamValue32 levelOrEpsilon)
            : this(source, kind, levelOrEpsilon, null, TimeSpan.FromMilliseconds(-1)) { }

        #region Implementation of ITamTrigger

        public ISubscribable Source { get; }

        public PublicationCommand Kind { get; }

        public TamValue32 LevelOrEpsilon { get; }

        public TimeSpan Timeout { get; }

        public void Stimulate() {
            // Without a stimulus this does nothing.
            _stimulus?.Invoke();
        }

        #endregion

    }
}
