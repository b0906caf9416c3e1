using System;

namespace Melbenex.Tam.Scope
{
	/// <summary>
	/// Arguments used for <see cref="TamScope.RunningStateChangedEvent"/>.
	/// </summary>
	internal class RunningStateChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="state">New running state.</param>
		public RunningStateChangedEventArgs(RunningState state)
		{
			// Carries the running state that was just entered.
			State = state;
		}

		/// <summary>
		/// Gets the new running state.
		/// </summary>
		public RunningState State { get; }
	}
}
