using System;

using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.Tam.UI.Properties;
using Melbenex.UI;

namespace Melbenex.Tam.UI {
	/// <summary>
	/// Contains the <see cref="EventArgs"/> passed in the <see
	/// cref="TamCpuFirmwareUpdateHandler.CreatingReport"/> event.
	/// </summary>
	public sealed class CreatingReportEventArgs : EventArgs {
		/// <summary>
		/// The directory is stored as given, without any check for null or existence.
		/// </summary>
		internal CreatingReportEventArgs(string reportSourceDirectory) {
			ReportSourceDirectory = reportSourceDirectory;
		}

		/// <summary>
		/// Gets the path where the files to add to the error report can be
		/// found.
		/// </summary>
		public string ReportSourceDirectory { get; }
	}
}
