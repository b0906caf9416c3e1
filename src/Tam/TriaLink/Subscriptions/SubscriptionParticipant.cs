using System;
using System.ComponentModel;

using Melbenex.TriaLink.Groups;


namespace Melbenex.TriaLink.Subscriptions {
    /// <summary>
    /// Abstract base class from TriaDrive and TriaMove.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public abstract class SubscriptionParticipant {

        /// <summary>
        /// At most five offsets are stored, and the list may be empty.
        /// </summary>
        private readonly uint[] _registerOffsets;


        /// <summary>
        /// Initializes a new instance of the <see cref="SubscriptionParticipant"/> class.
        /// </summary>
        /// <param name="participant">The participant.</param>
        /// <param name="registerOffsets">The register offsets.</param>
        /// <exception cref="System.ArgumentNullException">registerOffsets</exception>
        /// <exception cref="System.ArgumentException">Too many register offsets - registerOffsets</exception>
        protected SubscriptionParticipant(TriaLinkStation participant, params uint[] registerOffsets) {
            if (registerOffsets == null) {
                throw new ArgumentNullException(nameof(registerOffsets));
            }
            if (registerOffsets.Length > SubscriptionManager.MaxSubscriptionValues) {
                throw new ArgumentException("Too many register offsets", nameof(registerOffsets));
            }
            Participant = participant;
            _registerOffsets = registerOffsets;
        }


        /// <summary>
        /// Gets the participant.
        /// </summary>
        /// <value>The participant.</value>
        protected internal TriaLinkStation Participant { get; }

        internal int RegisterCount => _registerOffsets.Length;

        /// <summary>
        /// Gets a copy of the subscription register offsets.
        /// </summary>
        /// <returns>A copy of the register offsets as they were specified.</returns>
        public uint[] GetRegisterOffsets() {
            // A copy is returned so callers cannot change the offsets after validation.
            return (uint[])_registerOffsets.Clone();
        }
    }
}
