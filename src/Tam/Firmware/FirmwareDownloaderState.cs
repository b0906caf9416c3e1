namespace Melbenex.Firmware {
	/// <summary>
	/// Declared without an access modifier, so the enum is internal to its assembly.
	/// </summary>
	enum FirmwareDownloaderState {
		/// <summary>
		/// Downloader is waiting in the boot sequence.
		/// </summary>
		Start,

		/// <summary>
		/// Downloader has ping-ponged.
		/// </summary>
		Prepared,

		/// <summary>
		/// Downloader is done and boot sequence should be continued.
		/// </summary>
		Busy,
	}
}
