namespace Melbenex.Tam
{
    using System;
    using System.ComponentModel;
    using Melbenex.TriaLink;

    /// <summary> Describes event data raised before booting a TAMA node.
    /// </summary>
    public class BootingEventArgs
        : CancelEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BootingEventArgs"/> class.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="root">The root.</param>
        /// <param name="bootMode">The boot mode.</param>
        /// <param name="skipResetAllFaults">if set to <c>true</c> the reset of all fault is skipped.</param>
        internal BootingEventArgs(IBootable sender, IBootable root, TriaLinkBootMode bootMode, bool skipResetAllFaults)
        {
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
            Root = root ?? throw new ArgumentNullException(nameof(root));
            BootMode = bootMode;
            SkipResetAllFaults = skipResetAllFaults;
        }

        /// <summary>
        /// This overload leaves BootMode at its enum default and SkipResetAllFaults at false, so
        /// handlers cannot tell them apart from explicit defaults.
        /// </summary>
        internal BootingEventArgs(IBootable sender, IBootable root)
        {
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
            Root = root ?? throw new ArgumentNullException(nameof(root));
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
        /// <summary> Returns the <see cref="TriaLinkBootMode"/> which was chosen for boot up.
        /// </summary>
        /// <value>The boot mode.</value>
        public TriaLinkBootMode BootMode { get; }
        /// <summary> Returns if the reset of all faults should be skipped.
        /// </summary>
        /// <value><c>true</c> if faults should be skipped; otherwise, <c>false</c>.</value>
        public bool SkipResetAllFaults { get; }
    }
}
