using System.ComponentModel;

namespace Melbenex.Tam
{
    /// <summary>
    /// Contains information about <see cref="IBootable.Booting"/> events (which see).
    /// </summary>
    public class BootingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Gets the sender of the event.
        /// </summary>
        public IBootable Sender
        {
            // The getter has no setter and no constructor assigns it, so in the code shown it is
            // always null.
            get;
        }

        /// <summary>
        /// Gets the root of the boot process.
        /// </summary>
        public IBootable Root
        {
            // The getter has no setter and no constructor assigns it, so in the code shown it is
            // always null.
            get;
        }

        /// <summary>
        /// Gets the boot mode of the event.
        /// </summary>
        public TriaLink.TriaLinkBootMode BootMode
        {
            // With no assignment shown, this holds the enum's default value.
            get;
        }

        /// <summary>
        /// Gets whether the by default applied <see cref="TriaLink.CommandCode.ResetAllFaults"/> during boot should be skipped or not.
        /// </summary>
        public bool SkipResetAllFaults
        {
            // With no assignment shown, this is always false.
            get;
        }
    }
}
