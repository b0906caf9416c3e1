using System;

namespace Melbenex.Tam.Scope
{
	/// <summary>
	/// Arguments used for <see cref="TamScope.StopCommandChangedEvent"/>.
	/// </summary>
	internal class StopCommandChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="command">New stop command.</param>
		public StopCommandChangedEventArgs(StopCommand command)
		{
			// Carries the stop command that was just chosen.
			Command = command;
		}

		/// <summary>
		/// Gets the new stop command.
		/// </summary>
		public StopCommand Command { get; }
	}
}
