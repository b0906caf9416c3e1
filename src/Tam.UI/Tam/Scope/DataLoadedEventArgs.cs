using System;

namespace Melbenex.Tam.Scope {

	/// <summary>
	/// Provides arguments for the <see cref="TamScopeControl.DataLoaded"/> event.
	/// </summary>
	public class DataLoadedEventArgs : EventArgs {
		/// <summary>
		/// Replace tells whether the loaded data replaces what was shown before.
		/// </summary>
		public DataLoadedEventArgs(string firstFile, bool replace) {
			FirstFile = firstFile;
			Replace = replace;
		}

		public string FirstFile { get; }

		public bool Replace { get; }

	}
}
