using System;
using System.IO;
using System.Threading.Tasks;
using Melbenex.Firmware;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Firmware {

	/// <summary>
	/// Downloads a firmware to a device that has a built-in ‘autonomous’ downloader.
	/// </summary>
	internal abstract class AutonomousFirmwareDownloader : StagedFirmwareDownloader {

		private readonly ITamReadonlyRegister<float> _progressReg;
		private readonly FirmwareLocation _activeFirmware;
		private readonly DeviceReboot _deviceReboot;

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		protected AutonomousFirmwareDownloader(TamDevice target, ITamReadonlyRegister<float> progressReg) : base(target) {
			_progressReg = progressReg;

			var reg = target.Reg;
			var factoryImageReg = reg.GetFactoryImage();
			try {
				// A missing factory-image register, or a read timeout, yields Unknown. Otherwise a
				// true value means the application image is active and false means the factory
				// image. The value is read once here and cached.
				_activeFirmware = factoryImageReg is null ? FirmwareLocation.Unknown : factoryImageReg.Read() ? FirmwareLocation.Application : FirmwareLocation.Factory;
			} catch (TimeoutException) {
				_activeFirmware = FirmwareLocation.Unknown;
			}

			_deviceReboot = DeviceReboot.Create(target);
		}

		/// <summary>
		/// Let the CPU perform the download.
		/// </summary>
		protected async Task LetCpuPerformDownload(ICancelableProgress<FirmwareProgressState> progress) {
			var previousProgressPercentage = 0f;
			float currentProgressPercentage;
			do {
				// Reads are taken under the flash-erase lock so polling does not interleave with
				// other flash access.
				using (await ((TamDevice)Target).FlashEraseLock.CreateAccessScopeAsync().ConfigureAwait(false)) {
					try {
						currentProgressPercentage = _progressReg.Read();
					} catch (TimeoutException exception) {
						throw new FirmwareException("Failed to wait for the firmware to be flashed.", exception);
					}
				}
				var currentProgressFraction = currentProgressPercentage * .01f;
				// Progress is reported only in steps of at least one percentage point, limiting
				// the rate of reports from the 100 ms poll.
				if (currentProgressPercentage >= previousProgressPercentage + 1) {
					progress.Report(currentProgressFraction);
					previousProgressPercentage = currentProgressPercentage;
				}

				try {
					await Task.Delay(100, progress.CancellationToken).ConfigureAwait(false);
				} catch (OperationCanceledException) {
					// Cancellation only stops the polling; the device keeps flashing, so the user
					// is told how to keep following it before the exception is rethrown.
					progress.Report(currentProgressFraction, @"\wDevice does not support cancellation and will finish the autonomous download. Please track this with the internal progress signal.");
					throw;
				}
			} while (currentProgressPercentage >= 0f && currentProgressPercentage < 100f);

			if (currentProgressPercentage < 0f) {
				throw new FirmwareException(FormattableString.Invariant($"Download failed with code {currentProgressPercentage}."));
			}
		}

		/// <summary>
		/// Reads the active firmware.
		/// </summary>
		public sealed override FirmwareLocation ReadActiveFirmware() => _activeFirmware;

		/// <summary>
		/// Gets the readiness of the communication partner for the download process.
		/// </summary>
		protected internal sealed override string GetTargetReadiness() => CpuFirmwareDownloader.GetTargetReadiness((ITamDevice)Target, false);

		/// <summary>
		/// Downloads the specified firmware image.
		/// </summary>
		/// <param name="firmware">The firmware image.</param>
		/// <param name="progress">The progress monitor.</param>
		protected override Task DownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) {
			// The device downloads on its own; this step only checks that the device is
			// operational.
			return Task.Run(() => CpuFirmwareDownloader.CheckOperational((ITamDevice)Target, progress));
		}

		/// <summary>
		/// Performs epilogue actions of downloading (setting progress, user messages).
		/// </summary>
		/// <param name="progress">The optional progress monitor.</param>
		/// <param name="isRootDownload"><c>true</c> if this <see cref="Download(Stream, ICancelableProgress{FirmwareProgressState})"/> is initiated by the caller; <c>false</c> if it is a part of another process.</param>
		protected internal sealed override void Epilogue(IProgress<FirmwareProgressState> progress, bool isRootDownload) {
			base.Epilogue(progress, isRootDownload);

			// Rebooting comes after the base epilogue, so the reboot or power-cycle message is the
			// final report.
			_deviceReboot.Reboot(progress, isRootDownload);
		}
	}
}
