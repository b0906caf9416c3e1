using System;
using System.ComponentModel;

namespace Melbenex.Threading {
	/// <summary>
	/// Class for compatibility to BackgroundWorker.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete]
	public class ProgressChangedEventArgs: EventArgs {
		/// <summary>
		/// Initializes an instance of <see cref="ProgressChangedEventArgs"/>.
		/// </summary>
		/// <param name="progressPercentage">The progress percentage.</param>
		/// <param name="userState">User state.</param>
		public ProgressChangedEventArgs (int progressPercentage, object userState) {
			// Both values are stored as passed; the percentage is not range-checked, so callers
			// may report values outside 0 to 100 and a null user state stays null.
			ProgressPercentage = progressPercentage;
			// The user state is kept by reference and returned unchanged through UserState.
			UserState = userState;
		}

		/// <summary>
		/// The progress percentage.
		/// </summary>
		public int ProgressPercentage { get; }

		/// <summary>
		/// Gets the user state.
		/// </summary>
		public object UserState { get; }
	}
}
