namespace Melbenex.CommandLine {
	/// <summary>
	/// Receives one line of a message, such as an argument error or a verbose compiler message.
	/// </summary>
	delegate void ErrorReporter(string message);
}
