using System;

namespace Melbenex.Firmware {

	/// <summary>
	/// Provides convenient extension methods for IProgress interface.
	/// </summary>
	public static class ProgressExtensions {

		/// <summary>
		/// Reports a firmware progress by passing to it an instance of <see cref="FirmwareProgressState"/>.
		/// </summary>
		/// <param name="fraction">A fraction to report.</param>
		/// <param name="status">A firmware progress state to report. See <see cref="FirmwareProgressState.Status"/> 
		/// for possible values.</param>
		public static void Report(this IProgress<FirmwareProgressState> progress, float fraction, object status) {
			// Checked explicitly because an extension method can be called on a null reference.
			if (progress == null) {
				throw new ArgumentNullException(nameof(progress));
			}
			progress.Report(new FirmwareProgressState(fraction, status));
		}

		/// <summary>
		/// Reports a fraction of the firmware progress without a status.
		/// </summary>
		/// <param name="fraction">A fraction to report.</param>
		public static void Report(this IProgress<FirmwareProgressState> progress, float fraction)
			=> progress.Report(fraction, null);
	}
}
