using System;

namespace Melbenex.Tam
{
    /// <summary>
    /// Contains information about <see cref="IBootable.Booted"/> events (which see).
    /// </summary>
    public class BootedEventArgs : EventArgs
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
        /// Gets whether the by default applied <see cref="TriaLink.CommandCode.ResetAllFaults"/> during boot was skipped or not.
        /// </summary>
        public bool SkipResetAllFaults
        {
            // With no assignment shown, this is always false.
            get;
        }

        /// <summary>
        /// Gets the boot exception of this component or <see langword="null"/> if this component is still undergoing boot.
        /// </summary>
        /// <remarks>
        /// Possible values depend on <see cref="IBootable.BootState"/>:
        /// <list type="table">
        ///         <listheader><term><see cref="TamaNodeState"/></term><description><see cref="Exception"/> value</description></listheader>
        ///     <item><term><see cref="TamaNodeState.BootedWithError"/></term><description>A real boot error.</description></item>
        ///     <item><term><see cref="TamaNodeState.Operational"/> or <see cref="TamaNodeState.OperationalAlsoAfterBootWarnings"/></term><description><see langword="null"/></description></item>
        ///     <item><term>Other</term><description>undefined</description></item>
        /// </list>
        /// </remarks>
        public BootException Exception
        {
            // With no assignment shown, this is always null. The table above describes the values
            // intended for each state.
            get;
        }
    }
}
