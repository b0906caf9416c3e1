namespace Melbenex.Tam
{
    using System;
    using Melbenex.TriaLink.Adapter;

    /// <summary> Provides data for the <see cref="TamAdapter.ResetCompleted" /> event.
    /// </summary>
    public class ResetCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// The exception stays null when the reset succeeded, and only the sender is checked for
        /// null.
        /// </summary>
        internal ResetCompletedEventArgs(TamAdapter sender, TriaLinkRole role, TamException exception)
        {
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
            Role = role;
            Exception = exception;
        }

        /// <summary> Returns the <see cref="TamAdapter" /> on which the event was raised.
        /// </summary>
        /// <value>The sender.</value>
        public TamAdapter Sender { get; }

        /// <summary> Returns the TriaLink role.
        /// </summary>
        /// <value>The role.</value>
        public TriaLinkRole Role { get; }

        /// <summary> Returns the Exception which lead to failure if it happened.
        /// </summary>
        /// <value>The exception.</value>
        public TamException Exception { get; }
    }
}
