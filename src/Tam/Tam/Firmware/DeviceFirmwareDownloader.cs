/*
 * Transfers firmware to a TAM device over its TriaLink station using protocol commands that delete
 * a slot, write image ranges, read a slot's enable flag, and enable or disable a slot. Each
 * command opens a session; its response is awaited and checked field by field before the session
 * is deactivated. Delete and write map their own work onto a caller-given slice of the overall
 * progress range. The flash area being programmed may differ from the device that carries out the
 * programming. GetTransferInformation appends overwrite and stale-data warnings to the base text.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using Melbenex.Diagnostics;
using Melbenex.Firmware;
using Melbenex.Properties;
using Melbenex.TriaLink;
using Melbenex.TriaLink.Groups;
using Melbenex.TriaLink.Sessions;

namespace Melbenex.Tam.Firmware {
	/// <summary>
	/// Downloads firmware enabled on a TAM device.
	/// </summary>
	public abstract class DeviceFirmwareDownloader : StagedFirmwareDownloader {

		#region Construction

		/// <summary>
		/// The target is the flash area being programmed, while the programmer device supplies the
		/// station and link that every command travels over; addressedFirmware is the slot number
		/// sent with range writes.
		/// </summary>
		protected DeviceFirmwareDownloader(IFlashArea target, TamDevice programmer, int addressedFirmware) : base(target) {
			_addressedFirmware = addressedFirmware;
			Device = programmer;
		}

		/// <summary>
		/// A device that programs itself is both target and programmer and uses addressed firmware
		/// slot 0.
		/// </summary>
		protected DeviceFirmwareDownloader(TamDevice device) : this(device, device, 0) { }

		#endregion Construction

		#region Properties
		protected TamDevice Device { get; }

		#endregion Properties

		#region Methods

		#region Tama handling

		/// <summary>
		/// Gets the addressed firmware.
		/// </summary>
		/// <param name="destination">The destination.</param>
		private int GetAddressedFirmware(FirmwareLocation destination) {
			// Under factory infrastructure the slot fixed at construction overrides the requested
			// destination; otherwise the destination's enum value is sent as is.
			var mainFirmware = Infrastructure == FirmwareLocation.Factory ? (FirmwareLocation)_addressedFirmware : destination;
			return (int)mainFirmware;
		}

		/// <summary>
		/// Sends a range of firmware image to a device.
		/// </summary>
		/// <param name="rangeOffset">The start address (byte offset).</param>
		/// <param name="range">The byte array to be transferred.</param>
		internal void WriteFirmwareRange(uint rangeOffset, byte[] range) {
			if (range is null) {
				throw new ArgumentNullException(nameof(range));
			}
			var station = Device.Station.TriaLinkStation;
			IFirmwareRangeSession session;
			try {
				// Writes one range synchronously, with no handler; a link failure is reported as a
				// TimeoutException so that callers handle both failures alike.
				session = station.Link.WriteFirmwareRange(null, null, station, rangeOffset, range, _addressedFirmware);
			} catch (TriaLinkException exception) {
				throw new TimeoutException("Could not write the firmware range.", exception);
			}
			var responded = session.WaitResponse();
			session.Deactivate();
			if (!responded) {
				throw new TimeoutException("Could not write the firmware range.", session, station);
			}

			// The device must echo both the slot and the exact byte count; for example, a 20-byte
			// range answered with length 19 is rejected.
			var response = session.FirmwareRangeResponse;
			if (response.AddressedFirmware != _addressedFirmware) {
				throw new CommandRejectedException("Could not write the firmware range. The addressed firmware does not exist.");
			}
			if (session.FirmwareRangeResponse.FirmwareRangeLength != range.Length) {
				throw new CommandRejectedException("Could not write the firmware range.");
			}
		}

		/// <summary>
		/// Delete a given firmware.
		/// </summary>
		/// <param name="destination">The firmware slot.</param>
		/// <param name="imageByteSize">The actual size of the firmware image.</param>
		/// <param name="progressStart">The progress value after deleting has been commanded.</param>
		/// <param name="progressEnd">The progress value after all sectors are empty.</param>
		/// <param name="progress">The progress monitor.</param>
		/// <returns>The progress value at the end of the delete sequence.</returns>
		internal float DeleteFirmware(FirmwareLocation destination, uint imageByteSize, float progressStart, float progressEnd, ICancelableProgress<FirmwareProgressState> progress) {
			var device = Device;
			var station = device.Station.TriaLinkStation;
			var link = station.Link;
			var addressedFirmware = GetAddressedFirmware(destination);
			IFirmwareStatusSession session;
			try {
				// Starts the erase; the loop below keeps polling the same session until it
				// responds or the delete timeout expires.
				session = link.DeleteFirmware(null, null, station, addressedFirmware, imageByteSize);
			} catch (TriaLinkException exception) {
				throw new TimeoutException("The delete firmware command could not be sent.", exception);
			}

			var stopWatch = Stopwatch.StartNew();
			bool responded;
			float progressFraction;
			int elapsedTime;
			do {
				progress.ThrowIfCancellationRequested();
				// Example: with a default timeout of 3000 this waits max(2500, 1500) = 2500; with
				// 600 it waits max(100, 300) = 300, so the wait never drops below half the
				// default.
				responded = session.WaitResponse(Math.Max(link.DefaultTimeout - 500, link.DefaultTimeout / 2)); // give the timeout a chance to occur first.
				elapsedTime = (int)stopWatch.ElapsedMilliseconds;
				// Progress grows linearly with elapsed time over the expected delete time and is
				// capped at progressEnd. Example: start 0.1, end 0.3, elapsed half of
				// FirmwareDeleteTime gives 0.2.
				progressFraction = Math.Min(progressEnd, progressStart + (progressEnd - progressStart) * elapsedTime / FirmwareDeleteTime);
				progress.Report(progressFraction);
			} while (!responded && elapsedTime < FirmwareDeleteTimeout);

			// The response is taken before deactivation; a missing response is only turned into an
			// exception afterwards, so the session is deactivated on both paths.
			var response = session.FirmwareStatusResponse;
			session.Deactivate();
			if (!responded) {
				throw new TimeoutException("Failed to delete the firmware.", session, station);
			}

			// A successful delete reports the delete flag set, enable and verify both clear, the
			// same slot and the same image size.
			if (!(response.DeleteFirmware && !response.EnableFirmware && !response.VerifyFirmware &&
			      ((FirmwareLocation)response.AddressedFirmware).RawEquals((FirmwareLocation)addressedFirmware) && response.ImageByteSize == imageByteSize)) {
				throw new TamException("Firmware failed to delete the firmware.");
			}

			return progressFraction;
		}

		// ReSharper disable once MemberCanBeProtected.Global
		protected bool ReadStartCode(FirmwareLocation destination) {
			bool result;
			IFirmwareStatusSession session;
			try {
				session = Device.Station.Link.Protocol.ReadFirmwareActivationStatus(null, null, Device.Station.TriaLinkStation, GetAddressedFirmware(destination));
			} catch (TriaLinkException exception) {
				throw new FirmwareException("Failed to request the active firmware status.", exception);
			}

			try {
				if (!session.WaitResponse()) {
					throw new FirmwareException("Failed to request the active firmware status.");
				}
				result = session.FirmwareStatusResponse.EnableFirmware;
			} finally {
				session.Deactivate();
			}
			return result;
		}

		/// <summary>
		/// Activates the firmware in the given slot and deactivates the current one.
		/// </summary>
		/// <param name="destination">The firmware slot.</param>
		/// <param name="affectedFirmware">The affected firmware slot.</param>
		protected void ActivateFirmware(FirmwareLocation destination, FirmwareLocation affectedFirmware) {
			// Passing the same slot twice enables it; passing a different affected slot sends a
			// disable for that slot instead.
			var newFirmwareActive = destination == affectedFirmware;
			var addressedFirmware = GetAddressedFirmware(affectedFirmware);
			IFirmwareStatusSession session;
			try {
				session = Device.Station.Link.Protocol.EnableFirmware(null, null, Device.Station.TriaLinkStation, newFirmwareActive, addressedFirmware);
			} catch (TriaLinkException exception) {
				throw new FirmwareException("The firmware could not be activated.", exception);
			}

			try {
				if (!session.WaitResponse(FirmwareVerificationTimeout)) {
					throw new FirmwareException("The firmware could not be activated.");
				}
				// The reply must have delete clear and both enable and verify equal to the
				// requested state for the same slot.
				if (session.FirmwareStatusResponse.DeleteFirmware || session.FirmwareStatusResponse.EnableFirmware != newFirmwareActive
					|| session.FirmwareStatusResponse.VerifyFirmware != newFirmwareActive || !((FirmwareLocation)session.FirmwareStatusResponse.AddressedFirmware).RawEquals((FirmwareLocation)addressedFirmware)) {
					throw new FirmwareException("The firmware failed to activate the firmware.");
				}
			} finally {
				session.Deactivate();
			}
		}

		/// <summary>
		/// Writes the given image data to the device and the progress monitor.
		/// </summary>
		/// <param name="image">The data to write.</param>
		/// <param name="progressStart">The progress value at the beginning of this method.</param>
		/// <param name="progressEnd">The progress value at the end of this method.</param>
		/// <param name="progress">The opitonal progress monitor.</param>
		internal void WriteFirmware(byte[] image, float progressStart, float progressEnd, ICancelableProgress<FirmwareProgressState> progress) {
			#region Preconditions

			if (image is null) {
				throw new ArgumentNullException(nameof(image));
			}
			if (progress is null) {
				throw new ArgumentNullException(nameof(progress));
			}
			if (image.Length == 0) {
				throw new ArgumentException("The image must not be empty", nameof(image));
			}
			if (progressStart < 0 || progressStart > 1) {
				throw new ArgumentOutOfRangeException(nameof(progressStart), "Progress start value must be within [0..1]");
			}
			if (progressEnd < 0 || progressEnd > 1) {
				throw new ArgumentOutOfRangeException(nameof(progressEnd), "Progress end value must be within [0..1]");
			}
			if (progressEnd < progressStart) {
				throw new ArgumentException("Progress end value must be greater than or equal to progress start value", nameof(progressEnd));
			}

			#endregion Preconditions

			var station = Device.Station.TriaLinkStation;
			var link = station.Link;
			progress.Report(progressStart, "Download in progress…");

			// Splits the image into 20-byte ranges. Example: 45 bytes gives (45 + 19) / 20 = 3
			// ranges of 20, 20 and 5 bytes at offsets 0, 20 and 40.
			var sessionCount = (image.Length + FirmwareRangeLength - 1) / FirmwareRangeLength;
			var ranges = new byte[sessionCount][];
			var rangeOffsets = new uint[sessionCount];
			for (var i = 0; i < sessionCount; i++) {
				var start = i * FirmwareRangeLength;
				var length = Math.Min(FirmwareRangeLength, image.Length - start);
				ranges[i] = new byte[length];
				Array.Copy(image, start, ranges[i], 0, length);
				rangeOffsets[i] = (uint)start;
			}
			var progressIncrement = progressEnd - progressStart;
			// Maps the reporter's fraction onto the caller's slice; each sent range advances
			// progress by one part in sessionCount.
			var progressReporter = new Threading.InlineProgressReporter(
				(p, o) => progress.Report(progressStart + p * progressIncrement, o), sessionCount, "downloaded");
			var addressedFirmware = _addressedFirmware;
			var handler = new FirmwareRangeResponseHandler(link.SessionManager, station);

			var sessions = new IFirmwareRangeSession[sessionCount];
			for (var i = 0; i < sessionCount; i++) {
				// Ranges go out last first, so with 3 ranges the one at offset 40 is sent first;
				// sessions[i] keeps send order, not range order.
				var j = sessionCount - i - 1; // iterate in reverse order. 
				try {
					sessions[i] = link.WriteFirmwareRange(ranges[j].Length, handler, station, rangeOffsets[j], ranges[j], addressedFirmware);
				} catch (TriaLinkException exception) {
					throw new TamException("Could not write the firmware image.", exception);
				}

				// Errors collected asynchronously by the shared handler surface here after each
				// send, so a rejected range stops the loop before more are queued.
				handler.ThrowFirstError(); // fail fast

				progressReporter.Report(i);
				progress.ThrowIfCancellationRequested();
			}

			// wait for all downloaded sections.
			foreach (var session in sessions) {
				// All ranges are sent before any response is awaited; a single missing response
				// fails the whole image.
				if (session != null && !session.WaitResponse()) {
					throw new TimeoutException("Could not write the firmware image.", session, station);
				}
			}
		}

		/// <summary>
		/// Activate the given firmware in the device.
		/// </summary>
		/// <param name="destination">The firmware slot.</param>
		protected void ActivateFirmware(FirmwareLocation destination) => ActivateFirmware(destination, destination);

		#endregion Tama handling

		#region Query

		public override string GetTransferInformation(params string[] paths) {
			// ReSharper disable once RedundantBaseQualifier
			var result = base.GetTransferInformation(paths);
			FirmwareLocation activeFirmware;
			try {
				// A FirmwareException while reading the active slot is written into the text as a
				// line and then treated as Unknown, which suppresses the overwrite warnings.
				activeFirmware = ReadActiveFirmware();
			} catch (FirmwareException exception) {
				result += $"{"\\w"}\t{exception.FullMessage()}{Environment.NewLine}";
				activeFirmware = FirmwareLocation.Unknown;
			}
			if (activeFirmware == FirmwareLocation.Factory || activeFirmware == FirmwareLocation.Application) {
				result = result +
						 $@"This overwrites the current {activeFirmware.ToString().ToLowerInvariant()} firmware.{Environment.NewLine}" +
						 $@"The re-programmed firmware may be incompatible with the current firmware.{Environment.NewLine}";

				// The stale-data check applies only when the device programs itself and its
				// startup settings have stand-alone active.
				if (ReferenceEquals(Target, Device) && Device.ReadStartupSettings().StandAloneActive) {
					// Warns when the register layout is not stable, or when the device has no ESI
					// register and the last path's "RL<digits>" number is absent or differs from
					// the current layout id. Example: a path containing RL12 on a device with
					// layout id 12 gives no warning.
					if (!Device.RegisterLayoutIsStable || (!Device.HasEsiRegister && (!uint.TryParse(Regex.Match(paths.Last(), "RL(\\d+)").Groups[1].Value, out var newtamRegisterLayout) || newtamRegisterLayout != Device.RegisterLayoutId))) {
						result +=
							$@"{"\\w"}Warning: Persistent data might become stale.{Environment.NewLine}" +
							$@"{"\\w"}Make sure you have a copy of the current TAM configuration and the actual Tama program before you proceed!{Environment.NewLine}";
					}
				}
			}
			return result;
		}

		#endregion Query

		#endregion Methods

		#region Fields

		private const int FirmwareVerificationTimeout = 10000;
		private const int FirmwareRangeLength = 20;
		/// <summary>
		/// Upper bound for the delete polling loop, derived from the flash sector erase timeout
		/// setting.
		/// </summary>
		private static readonly int FirmwareDeleteTimeout = Settings.Instance.FlashSectorEraseTimeout * 30 * 3;
		/// <summary>
		/// Expected delete duration, used only to pace progress; reaching it before a response just
		/// pins progress at progressEnd.
		/// </summary>
		private static readonly int FirmwareDeleteTime = Settings.Instance.FlashSectorEraseTime * 30;
		private readonly int _addressedFirmware;

		#endregion Fields
	}
}
