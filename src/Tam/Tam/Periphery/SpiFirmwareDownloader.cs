using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Melbenex.Firmware;
using Melbenex.Tam.Firmware;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Downloads the firmware of a station (a signed TAMfw file) into the SPI flash ROM of its
	/// periphery. The image is written through the flash map of the ROM, which erases, programs,
	/// verifies and finally marks the image as valid.
	/// </summary>
	internal sealed class SpiFirmwareDownloader : FirmwareDownloader
	{
		private readonly IPeripheryLayoutFlash _owner;

		/// <summary>
		/// Initializes a new instance of the <see cref="SpiFirmwareDownloader"/> class.
		/// </summary>
		/// <param name="owner">The station whose periphery holds the SPI flash ROM.</param>
		internal SpiFirmwareDownloader(IPeripheryLayoutFlash owner)
			: base(owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// The firmware file is named after the product and its major revision.
		/// </summary>
		public override IEnumerable<FirmwareFileQuery> FileQueries
		{
			get { yield return this.LegacyFileQuery(); }
		}

		/// <summary>
		/// Returns an error message when the file cannot be opened or does not suit the station,
		/// and <c>null</c> otherwise.
		/// </summary>
		public override string CheckFirmwareFile(string firmwareFile, IProgress<string> progress)
		{
			Stream firmware;
			try
			{
				firmware = File.OpenRead(firmwareFile);
			}
			catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is NotSupportedException)
			{
				return exception.FullMessage();
			}
			using (firmware)
			{
				return CpuFirmwareDownloader.CheckFirmwareFile(_owner, firmware, out _);
			}
		}

		/// <summary>
		/// Checks the file against the station, then programs its image into the SPI flash ROM.
		/// ROM access is serialized with the other flash accesses of the layout.
		/// </summary>
		protected override Task DownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress) => Task.Run(() =>
		{
			var failure = CpuFirmwareDownloader.CheckFirmwareFile(_owner, firmware, out var firmwareFile);
			if (failure != null)
				throw new FirmwareException(failure);
			var layout = _owner.Periphery;
			if (!layout.TryGetDevice(PeripheryDeviceIdentification.Spi, out SpiDevice spi))
				throw new FirmwareException(FormattableString.Invariant($"{_owner.Name} has no SPI flash ROM."));
			lock (layout._spiLock)
			{
				using (var rom = FlashRom.Create(spi))
					FlashMap.Create(rom, _owner.CreateValidationParameters()).Program(firmwareFile.Image, progress, 0f, 1f);
			}
		});
	}
}
