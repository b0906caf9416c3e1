using Melbenex.TriaLink.Groups;


namespace Melbenex.TriaLink.Subscriptions {
    /// <summary>
    /// Defines an entity that is to subscribe to publication of a station's register values.
    /// </summary>
    sealed class Subscriber : SubscriptionParticipant {

        /// <summary>
        /// GS9 subscription history does not distinguish between 0x0003002f UserData0 and 0x00020463 NodeMapBoot_UserData0.
        /// Sending a Subscribe/Unsubscribe command to UserData0 turns of publication of 3.0002.0463 NodeMapBoot_UserData0,
        /// but 2.0003.002f UserData0 itself remains unsubscribed.
        /// </summary>
        public const uint InvalidOffset = 0;

    
        /// <summary>
        /// Creates a new instance of <see cref="Subscriber"/>.
        /// </summary>
        /// <param name="timestampRegisterOffset">The register offset that is used to request timestamp measured by the subscriber.
        /// A valid register offset is expected to have a value greater than zero.</param>
        /// <param name="participant">The station to subscribe to publication of its register values.</param>
        /// <param name="registerOffsets">Up to 5 offsets of comma separated registers. If the count is less than 5 the offset of the first register is used for all remaining registers.</param>
        public Subscriber(uint timestampRegisterOffset, TriaLinkStation participant, params uint[] registerOffsets)
            : base(participant, registerOffsets) {
            // The doc comment says a valid timestamp offset is above zero. The adapter default
            // passes 0.
            TimestampRegisterOffset = timestampRegisterOffset;
        }


        /// <summary>
        /// Gets the register offset that is used to request timestamp measured by the subscriber.
        /// </summary>
        /// <value>
        /// The register offset that is used to request timestamp measured by the subscriber.
        /// </value>
        public uint TimestampRegisterOffset { get; }
    }
}
