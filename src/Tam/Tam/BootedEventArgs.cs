namespace Melbenex.Tam
{
    using System;
    using Melbenex.TriaLink;

    /// <summary> Describes event data raised after booting a TAMA node.
    /// </summary>
    public class BootedEventArgs
        : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BootedEventArgs"/> class.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="root">The root.</param>
        /// <param name="bootMode">The boot mode.</param>
        /// <param name="skipResetAllFaults">if set to <c>true</c> the reset of all fault is skipped.</param>
        /// <param name="exception">The exception.</param>
        internal BootedEventArgs(IBootable sender, IBootable root, TriaLinkBootMode bootMode, bool skipResetAllFaults, BootException exception)
        {
            // Sender and root are required. The exception may be null when the boot succeeded.
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
            Root = root ?? throw new ArgumentNullException(nameof(root));
            BootMode = bootMode;
            SkipResetAllFaults = skipResetAllFaults;
            Exception = exception;
        }

        /// <summary>
        /// This overload leaves BootMode at its enum default and SkipResetAllFaults at false.
        /// </summary>
        internal BootedEventArgs(IBootable sender, IBootable root, BootException exception)
        {
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
            Root = root ?? throw new ArgumentNullException(nameof(root));
            Exception = exception;
        }

        /// <summary>
        /// The object on which the event was raised.
        /// </summary>
        /// <value>Teh sender.</value>
        public IBootable Sender { get; }

        /// <summary>
        /// The root object.
        /// </summary>
        /// <value>The root.</value>
        public IBootable Root { get; }
        /// <summary>
        /// The chosen boot mode.
        /// </summary>
        /// <value>The boot mode.</value>
        public TriaLinkBootMode BootMode { get; }
        /// <summary>
        /// Returns if the reset of all faults was skipped.
        /// </summary>
        /// <value><c>true</c> if faults have been skipped; otherwise, <c>false</c>.</value>
        public bool SkipResetAllFaults { get; }
        /// <summary>
        /// Returns the <see cref="Exception"/> which lead to failure if it happened.
        /// </summary>
        /// <value>The exception.</value>
        public BootException Exception { get; }
    }
}
