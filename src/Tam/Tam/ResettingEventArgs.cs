namespace Melbenex.Tam
{
    using System;
    using System.ComponentModel;
    using Melbenex.TriaLink.Adapter;

    /// <summary> Provides data for the <see cref="TamAdapter.Resetting" /> event.
    /// </summary>
    public class ResettingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Role is a value type and is not checked. Only the sender must be non-null.
        /// </summary>
        internal ResettingEventArgs(TamAdapter sender, TriaLinkRole role)
        {
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
            Role = role;
        }

        /// <summary> Returns the <see cref="TamAdapter" /> on which the event was raised.
        /// </summary>
        /// <value>The sender.</value>
        public TamAdapter Sender { get; }

        /// <summary> Returns the TriaLink role.
        /// </summary>
        /// <value>The role.</value>
        public TriaLinkRole Role { get; }
    }
}
