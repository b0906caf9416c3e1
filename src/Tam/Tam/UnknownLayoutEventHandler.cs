namespace Melbenex.Tam;

/// <summary>
/// Handles an unknown layout event from a factory.
/// </summary>
/// <param name="sender">Sender of the event.</param>
/// <param name="args">Arguments of the unknown layout event.</param>
/// <returns>Either <see langword="null"/> or a named layout of size 4 bytes known to be equivalent but existing for this device.</returns>
public delegate string UnknownLayoutEventHandler(object? sender, UnknownLayoutEventArgs args);
