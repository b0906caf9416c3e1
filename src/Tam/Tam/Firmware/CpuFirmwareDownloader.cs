/*
 * Downloads firmware to a CPU flash target. It offers file queries for an optional legacy file, a
 * required FPGA file and, when the target is the device itself, a CPU or DSP file chosen by the
 * station hardware. It checks firmware files first against the target's firmware info and then
 * against its product info. DownloadAsync checks that the device may be updated, reads a binary
 * image, erases the alternative location, confirms that the factory location is active, and then
 * writes and activates the alternative location, each step inside a scope of the device's
 * FlashEraseLock. Epilogue reboots through the DeviceReboot created in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Melbenex.Firmware;
using Melbenex.Firmware.Composition;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Adapter;
using Log = Melbenex.Diagnostics.Log;

namespace Melbenex.Tam.Firmware
{
	/// <summary>Represents a firmware downloader for CPUs.</summary>
	public class CpuFirmwareDownloader : DeviceFirmwareDownloader
	{
		/// <summary>Creates the file queries.</summary>
		public override IEnumerable<FirmwareFileQuery> FileQueries
		{
			get
			{
				var device = Device;
				// True when Target is a different object than Device; such a downloader offers no
				// CPU/DSP query.
				bool isDriveClient = !ReferenceEquals(Target, device);
				FirmwareFileQuery legacyQuery;

				// A TamException here only drops the legacy query after logging it, so the FPGA
				// query is still yielded.
				try
				{
					legacyQuery = this.LegacyFileQuery();
				}
				catch (TamException exception)
				{
					Log.Complain("Failed to construct file queries.", exception);
					legacyQuery = null;
				}
				if (legacyQuery != null)
					yield return legacyQuery;

				string searchExpression = "*";
				FirmwareFileQuery cpuOrDspQuery;
				if (!isDriveClient)
				{
					string deviceType;
					string extension;
					string fileNameStart;
					// ARM hardware looks for "cpu*" files with extension bin; other hardware looks
					// for "dsp*" files with extension ldr.
					if (device.Station.HardwareIdDetails.IsArm)
					{
						deviceType = "CPU";
						extension = "bin";
						fileNameStart = "cpu*";
					}
					else
					{
						deviceType = "DSP";
						extension = "ldr";
						fileNameStart = "dsp*";
					}

					// This query is not yielded on its own; it is passed into the FPGA query, and
					// that argument is null for drive clients.
					cpuOrDspQuery = new FirmwareFileQuery(this, FirmwareFileQuery.Relevance.Suggested, deviceType, extension, fileNameStart,
						CpuFirmwareArtifactType, null, true);
				}
				else
				{
					cpuOrDspQuery = null;
				}

				yield return new FirmwareFileQuery(this,
					FirmwareFileQuery.Relevance.Required,
					"FPGA", "bit", searchExpression,
					FpgaFirmwareArtifactType,
					cpuOrDspQuery, true);
			}
		}

		/// <summary>Detects the file format of the firmware.</summary>
		public static FirmwareFileFormat DetectFileType(Stream firmware)
		{
			// The first eight characters are read as ASCII. An exact "<TamFirm" gives SignedXml, a
			// leading "PK\x03\x04" gives Package, and anything else, including a stream too short
			// to match, gives Binary.
			const string signedXmlFormatHeader = "<TamFirm";
			const string packageHeader = "PK\x03\x04";

			FirmwareFileFormat format;
			// leaveOpen keeps the caller's stream usable after the reader is disposed.
			using (var textReader = new StreamReader(firmware, Encoding.ASCII,
				detectEncodingFromByteOrderMarks: true,
				bufferSize: 1024, leaveOpen: true))
			{
				var beginning = new char[signedXmlFormatHeader.Length];
				textReader.Read(beginning, 0, beginning.Length);
				var text = new string(beginning);
				if (text == signedXmlFormatHeader)
				{
					format = FirmwareFileFormat.SignedXml;
				}
				else if (text.StartsWith(packageHeader, StringComparison.Ordinal))
				{
					format = FirmwareFileFormat.Package;
				}
				else
				{
					format = FirmwareFileFormat.Binary;
				}
			}

			// The reader may have buffered up to 1024 bytes, so the stream is rewound for
			// ReadImage to start at byte 0; this needs a seekable stream.
			firmware.Position = 0;
			return format;	
		}

		/// <summary>Gets the infrastructure.</summary>
		public override FirmwareLocation Infrastructure
		{
			get { return FirmwareLocation.Factory; }
		}

		/// <summary>Reads the active firmware location.</summary>
		public override FirmwareLocation ReadActiveFirmware()
		{
			// The alternative location counts as active only when its start code reads true;
			// otherwise the factory location is reported.
			if (ReadStartCode(FirmwareLocation.Alternative))
				return FirmwareLocation.Alternative;
			return FirmwareLocation.Factory;
		}

		/// <summary>Represents the slowness message.</summary>
		protected internal override string SlownessReason
		{
			get
			{
				// An explicit reason given to the constructor wins, then the adapter's reason,
				// then the FIFO reason.
				return _slownessReason ?? Device.Station.Link.Adapter.TriaLinkAdapter.SlownessReason ?? TriaLinkFifos.SlownessReason;
			}
		}

		/// <summary>Composes the firmware stream, always expecting a firmware change.</summary>
		protected internal override Stream Compose(IProgress<string> progress, Package package, FirmwareEntry mainEntry, out bool firmwareChangeExpected)
		{
			// The base flag is discarded because a CPU download always changes the running
			// firmware.
			var stream = base.Compose(progress, package, mainEntry, out _);
			firmwareChangeExpected = true;
			return stream;
		}

		/// <summary>Gets a value indicating if the firmware is up-to-date.</summary>
		/// <returns>OK if the firmware is up-to-date else an error string.</returns>
		protected internal override string GetTargetReadiness()
		{
			return GetTargetReadiness(Device);
		}

		/// <summary>Downloads a firmware.</summary>
		/// <param name="firmware">The firmware file.</param>
		/// <param name="progress">Reports the progress fraction.</param>
		/// <returns>Task to support asynchrony</returns>
		protected override async Task DownloadAsync(Stream firmware, ICancelableProgress<FirmwareProgressState> progress)
		{
			// Throws unless the device may be updated; a caution-prefixed readiness is only
			// reported.
			CheckOperational(Device, progress);
			var fraction = 0.01f;

			var (image, f) = await ReadImage(firmware, DetectFileType(firmware), progress, fraction).ConfigureAwait(false);
			fraction = f;

			// With fraction 0.01, writing ends at 0.01 + 0.99 × 0.95 = 0.9505 and erasing ends
			// halfway to that, at 0.48025.
			var writeEndFraction = fraction + (1 - fraction) * WriteEndFraction;
			var deleteEndFraction = fraction + (writeEndFraction - fraction) / 2;

			try
			{
				// Take firmware behavioral compatibility aspects into account.
				var targetFirmware = Device.FirmwareInfo.Release;
				uint lengthToPass = (uint)image.Length;
				// For a release other than Default that compares at or below
				// FirmwareRelease.Create(0x0807, null), DeleteFirmware receives 0 instead of the
				// image length.
				if (targetFirmware.CompareTo(FirmwareRelease.Default) != 0 &&
					targetFirmware.CompareTo(FirmwareRelease.Create(0x0807, null)) <= 0)
				{
					lengthToPass = 0;
				}

				// The erase runs in a block scope of FlashEraseLock; a TamException from it is
				// wrapped with the abandoning message.
				using (await Device.FlashEraseLock.CreateBlockScopeAsync().ConfigureAwait(false))
				{
					progress.ThrowIfCancellationRequested();
					progress.Report(fraction, "Deleting the current firmware…");
					fraction = DeleteFirmware(FirmwareLocation.Alternative, lengthToPass, fraction, deleteEndFraction, progress);
				}
			}
			catch (TamException cause)
			{
				throw new FirmwareException(AbandoningMessage + "Failed to delete the current firmware on the device.", cause);
			}
			progress.Report(fraction, "Deleting the current firmware done.");

			// Do not write flash during an erase cycle.
			using (await Device.FlashEraseLock.CreateAccessScopeAsync().ConfigureAwait(false))
			{
				progress.ThrowIfCancellationRequested();
				progress.Report(fraction, "Verifying the firmware state…");
				// After the erase the factory location must be the active one; otherwise the
				// download stops before writing.
				if (ReadActiveFirmware() != FirmwareLocation.Factory)
				{
					throw new FirmwareException(AbandoningMessage + "Unexpected firmware state on the device");
				}
				// Adds 0.01 for the verification step, capped at 1.
				progress.Report(fraction = Math.Min(fraction + 0.01f, 1), "Verifying the firmware state done.");

				progress.Report(fraction, "Downloading the new firmware…");
				// Only rejected commands and timeouts are wrapped; other exceptions from
				// WriteFirmware propagate unchanged.
				try
				{
					WriteFirmware(image, fraction, writeEndFraction, progress);
				}
				catch (CommandRejectedException cause)
				{
					throw new FirmwareException(AbandoningMessage + "The Firmware could not be programmed in the device.", cause);
				}
				catch (TimeoutException cause)
				{
					throw new FirmwareException(AbandoningMessage + "The Firmware could not be programmed in the device.", cause);
				}
				fraction = writeEndFraction;
				progress.Report(fraction, "Downloading the new firmware done.");
			}

			using (await Device.FlashEraseLock.CreateBlockScopeAsync().ConfigureAwait(false))
			{
				progress.Report(fraction, "Verifying the firmware download…");
				// Activation runs in a block scope, as the erase does, and progress then jumps to
				// 1.
				ActivateFirmware(FirmwareLocation.Alternative);
				progress.Report(fraction = 1F, "Verifying the firmware download done.");
			}

			// Device faults are acknowledged only after activation has succeeded.
			await Device.AcknowledgeFaultsAsync(false).ConfigureAwait(false);
		}

		/// <summary>Checks whether a certain firmware file has the correct format for download.</summary>
		/// <param name="firmwareFile">The file to check.</param>
		/// <param name="progress">An optional progress object used to report progress or a short description of the
		/// current operation.</param>
		/// <returns>An appropriate error message or <see langword="null"/> if the file check was successful.</returns>
		public override string CheckFirmwareFile(string firmwareFile, IProgress<string>? progress)
		{
			Stream firmware;
			try
			{
				// IO, access and unsupported-path errors are returned as a message instead of
				// being thrown.
				firmware = File.OpenRead(firmwareFile);
			}
			catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is NotSupportedException)
			{
				return exception.FullMessage();
			}
			using (firmware)
			{
				// The file is validated against this downloader's Target, with the product-info
				// fallback.
				return CheckFirmwareFileDsp(firmware, out _);
			}
		}

		/// <summary>Reboots if instructed to do so.</summary>
		protected internal override void Epilogue(IProgress<FirmwareProgressState> progress, bool isRootDownload)
		{
			base.Epilogue(progress, isRootDownload);
			// The reboot runs after the base epilogue.
			_deviceReboot.Reboot(progress, isRootDownload);
		}

		private const string AbandoningMessage = "Abandoning download: ";

		/// <summary>
		/// Target and programmer are the same device, with addressed firmware 0.
		/// </summary>
		internal CpuFirmwareDownloader(TamDevice device, string? slownessReason = null)
			: this(device, device, 0)
		{
			_slownessReason = slownessReason;
		}

		internal CpuFirmwareDownloader(ITamFlashArea target, TamDevice programmer, int addressedFirmware)
			: base(target, programmer, addressedFirmware)
		{
			// The reboot helper is told whether the target differs from the programming device.
			_deviceReboot = DeviceReboot.Create(programmer, !ReferenceEquals(target, programmer));
		}

		private static string? CheckFirmwareFile(Stream stream, string expectedFirmwareType, byte expectedHardwareCompatibility, out FirmwareFile? firmware)
		{
			try
			{
				// If loading fails, the out value is set to null and the error text is returned
				// instead of thrown.
				firmware = FirmwareFile.VerifyAndLoad(stream);
			}
			catch (TamException exception)
			{
				firmware = null;
				return exception.FullMessage();
			}
			catch (System.Xml.XmlException exception)
			{
				firmware = null;
				return exception.Message;
			}

			// Files that demand a newer downloader are refused; for example a file with id 6 gives
			// "from version 5 to version 6".
			if (firmware.FirmwareDownloaderId > FirmwareDownloaderId)
			{
				return string.Format(CultureInfo.InvariantCulture, "This firmware requires an update of the downloader from version {0} to version {1} or newer.",
					FirmwareDownloaderId, firmware.FirmwareDownloaderId);
			}

			var targetFirmwareTypes = firmware.TargetProductTypes;
			// A file that lists no product types, or none equal to the expected name, is refused.
			if (targetFirmwareTypes == null || !Array.Exists(targetFirmwareTypes, hardwareType => hardwareType == expectedFirmwareType))
			{
				return string.Format(CultureInfo.InvariantCulture, "This firmware is not applicable to a firmware of type {0}", expectedFirmwareType);
			}

			var targetHardwareRevisions = firmware.TargetHardwareRevisions;
			// The hardware revision check works the same way; a null list refuses the file.
			if (targetHardwareRevisions == null || !Array.Exists(targetHardwareRevisions, revision => revision == expectedHardwareCompatibility))
			{
				return string.Format(CultureInfo.InvariantCulture, "This firmware is not applicable to a firmware with hardware compatibility {0}", expectedHardwareCompatibility);
			}

			// Null means every check passed.
			return null;
		}

		/// <summary>Checks a DSP firmware file against the target of this downloader.</summary>
		private protected string? CheckFirmwareFileDsp(Stream firmware, out FirmwareFile? firmwareFile)
		{
			return CheckFirmwareFile((ITamFlashArea)Target, firmware, out firmwareFile);
		}

		/// <summary>Checks firmware file compatibility against the target product or the target address.</summary>
		/// <param name="target">The target flash area</param>
		/// <param name="firmware">The firmware to inspect</param>
		/// <param name="firmwareFile">The loaded firmware file</param>
		/// <returns>Error messages hinting how to proceed, if any</returns>
		internal static string? CheckFirmwareFile(ITamFlashArea target, Stream firmware, out FirmwareFile? firmwareFile)
		{
			var info = target.FirmwareInfo;
			// The first attempt uses the firmware name and hardware compatibility. If it fails,
			// only the result of the second attempt, against the product name and major revision,
			// is returned, and the out file comes from that attempt.
			var failure = CheckFirmwareFile(firmware, expectedFirmwareType: info.Name, expectedHardwareCompatibility: info.HardwareCompatibility, out firmwareFile);
			if (failure != null)
			{
				// The first attempt consumed the stream, so it must be rewound before retrying.
				firmware.Position = 0;

				ProductInfo productInfo;
				try
				{
					productInfo = target.ProductInfo;
				}
				catch (TamException exception)
				{
					return exception.FullMessage();
				}
				failure = CheckFirmwareFile(firmware, expectedFirmwareType: productInfo.Name, expectedHardwareCompatibility: (byte)target.MajorRevision, out firmwareFile);
			}
			return failure;
		}

		internal static string? GetTargetReadiness(ITamDevice device, bool ignoreTimeout = false)
		{
			var station = device.Station;
			try
			{
				// Readiness is only restricted when the station forbids updates while operational
				// and the device reads Operational; every other state returns null.
				if (!station.ProductInfo.AllowUpdateWhenOperational && device.ReadDeviceState() == DeviceState.Operational)
				{
					string? reason;
					// A non-drive device always gets a reason, a drive gets one when any axis
					// state is Blocked or higher, and a drive whose axes are all below that gets
					// null.
					if (!(device is ITamDrive drive))
					{
						reason = "Attempted to update an operational device. Bring the device to ready to switch on state before updating.";
					}
					else if (drive.Axes.Any(axis => axis.ReadAxisState() >= AxisState.Blocked))
					{
						reason = "Attempted to update a drive with enabled axes. Disable all axes before updating.";
					}
					else
					{ 
						reason = null;
					}
					// With PermitAnomalies the reason gets CautionPrefix, which makes
					// CheckOperational report it instead of throwing.
					if (reason != null && PermitAnomalies)
						reason = FormattableString.Invariant($"{CautionPrefix}CAUTION: {reason}");
					return reason;
				}
				return null;
			}
			catch (TimeoutException exception)
			{
				// A timeout while reading states yields its message, or null when ignoreTimeout is
				// set.
				return ignoreTimeout ? null : exception.FullMessage();
			}
		}

		internal static void CheckOperational(ITamDevice device, ICancelableProgress<FirmwareProgressState> progress)
		{
			// Timeouts are ignored here, so an unreachable device does not block the download by
			// itself.
			var readiness = GetTargetReadiness(device, ignoreTimeout: true);
			if (readiness != null)
			{
				if (readiness.StartsWith(CautionPrefix, StringComparison.Ordinal))
				{
					// A caution is reported at fraction 0 and the download continues.
					progress.Report(0, readiness);
				}
				else throw new FirmwareException(readiness);
			}
		}

		protected virtual Task<(byte[] image, float fraction)> ReadImage(Stream firmware, FirmwareFileFormat format, ICancelableProgress<FirmwareProgressState> progress, float fraction)	
		{
			byte[] image;
			// Only Binary is handled here; SignedXml and Package streams throw unless an override
			// handles them.
			switch (format)
			{
				case FirmwareFileFormat.Binary:
					image = new byte[firmware.Length];
					int offset = 0, read;
					// Read may return fewer bytes than asked, so the loop repeats until the buffer
					// is full or Read returns 0; an early end leaves the remaining bytes zero.
					while (offset < image.Length && (read = firmware.Read(image, offset, image.Length - offset)) > 0)
						offset += read;
					break;
				default:
					throw new FirmwareException("Unsupported file format.");
			}
			// The fraction is returned unchanged because reading reports no progress.
			return Task.FromResult((image, fraction));
		}

		/// <summary>Firmware type for CPU firmware files.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly Type CpuFirmwareArtifactType = typeof(ProductInfo);

		/// <summary>Firmware type for FPGA firmware files.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly Type FpgaFirmwareArtifactType = typeof(FirmwareInfo);

		/// <summary>The firmware downloader id.</summary>
		public const uint FirmwareDownloaderId = 5;

		/// <summary>
		/// The share of the progress left after reading that is reserved for erasing and writing,
		/// with 0.05 left for activation.
		/// </summary>
		private const float WriteEndFraction = 0.95f;
		/// <summary>
		/// Set only by the device constructor; when null, SlownessReason falls back to the adapter
		/// and FIFO reasons.
		/// </summary>
		private readonly string? _slownessReason;
		private readonly DeviceReboot _deviceReboot;
	}
}
