namespace Melbenex.Tam {

    /// <summary>
    /// Called when a layout is unknown.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="args">The data about the unknown layout.</param>
    public delegate string UnknownLayoutEventHandler(object sender, UnknownLayoutEventArgs args);
}
