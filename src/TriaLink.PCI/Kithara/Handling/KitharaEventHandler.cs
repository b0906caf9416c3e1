using System;

namespace Melbenex.Kithara.Handling {
    /// <summary>
    /// Represents the method that will handle a Kithara event.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The event data.</param>
    public delegate void KitharaEventHandler(Object sender, KitharaEventArgs e);
}
