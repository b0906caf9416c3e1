using System;
using Melbenex.TriaLink;

namespace Melbenex.Tam {

    /// <summary>
    /// Defines an object that can be reset and booted.
    /// </summary>
    public interface IBootable {
        /// <summary>
        /// Occurs when booting starts.
        /// </summary>
        event EventHandler<BootingEventArgs> Booting;

        /// <summary>
        /// Occurs when booting has completed.
        /// </summary>
        event EventHandler<BootedEventArgs> Booted;

        /// <summary>
        /// Gets the current boot state.
        /// </summary>
        BootState BootState { get; }

        /// <summary>
        /// Resets the object.
        /// </summary>
        void Reset();

        /// <summary>
        /// Initializes the object.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Identifies the object.
        /// </summary>
        void Identify();

        /// <summary>
        /// Boots the object.
        /// </summary>
        /// <param name="bootMode">The boot mode.</param>
        /// <param name="skipResetAllFaults">Whether to skip resetting all faults.</param>
        void Boot(TriaLinkBootMode bootMode, bool skipResetAllFaults);

        /// <summary>
        /// Begins an asynchronous reset.
        /// </summary>
        IAsyncResult BeginReset(AsyncCallback requestCallback, object state);

        /// <summary>
        /// Ends an asynchronous reset.
        /// </summary>
        void EndReset(IAsyncResult result);

        /// <summary>
        /// Begins an asynchronous boot.
        /// </summary>
        IAsyncResult BeginBoot(TriaLinkBootMode bootMode, bool skipResetAllFaults, AsyncCallback requestCallback, object state);

        /// <summary>
        /// Ends an asynchronous boot.
        /// </summary>
        void EndBoot(IAsyncResult result);
    }
}
