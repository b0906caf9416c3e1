using System;
using McSherry.SemanticVersioning;
using Melbenex.Firmware;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Firmware {

	/// <summary>
	/// Abstracts reboot mechanism of a device.
	/// </summary>
	internal abstract class DeviceReboot {

		/// <summary>
		/// The first firmware release the supports device initiated reboot.
		/// </summary>
		private static readonly IFirmwareRelease FirstRebootFirmwareRelease = FirmwareRelease.Create(new SemanticVersion(4, 8), null);

		/// <summary>
		/// Reboots the device.
		/// </summary>
		/// <param name="progress">The progress.</param>
		/// <param name="isRootDownload">if set to <see langword="true"/> [is root download].</param>
		public abstract void Reboot(IProgress<FirmwareProgressState> progress, bool isRootDownload);

		public static DeviceReboot Create(TamDevice device, bool targetsPeriphery = false) {
			var rebootRegister = device.Reg.RebootRegister;
			// An automatic reboot is used only for the device itself, with a reboot register
			// present and firmware release 4.8 or later; otherwise the user is asked to
			// power-cycle.
			if (!targetsPeriphery && rebootRegister != null && ((IComparable<IFirmwareRelease>)device.Station.ProductInfo.FirmwareRelease).CompareTo(FirstRebootFirmwareRelease) >= 0) {
				return new DeviceAutoReboot(rebootRegister);
			}
			return new DeviceManualReboot(targetsPeriphery);
		}

		/// <summary>
		/// The device has an reboot register.
		/// </summary>
		private sealed class DeviceAutoReboot : DeviceReboot {

			private const string RebootWarning = @"\wThe device has been rebooted. Consider restarting this application.";

			private readonly ITamRegister<DeviceEvent> _rebootRegister;

			public DeviceAutoReboot(ITamRegister<DeviceEvent> rebootRegister) {
				_rebootRegister = rebootRegister;
			}

			public override void Reboot(IProgress<FirmwareProgressState> progress, bool isRootDownload) {
				try {
					_rebootRegister.Write(DeviceEvent.Reboot);
					// Reaching full progress signals success; the warning notes that the device
					// has restarted under the running application.
					progress.Report(1, RebootWarning);
				} catch (TimeoutException exception) {
					// On a write timeout the reboot may still have happened, so progress stops
					// just short of 1 and the outcome is reported as uncertain.
					progress.Report(.99f, FormattableString.Invariant($@"The device was advised to reboot, but it's unsure whether this succeeded. {exception}"));
				}
			}
		}

		/// <summary>
		/// The device has no reboot register.
		/// </summary>
		private sealed class DeviceManualReboot : DeviceReboot {

			private const string PowerCycleWarning = @"\wPlease power-cycle the device to run the new firmware.";

			private readonly bool _targetsPeriphery;

			public DeviceManualReboot(bool targetsPeriphery) {
				_targetsPeriphery = targetsPeriphery;
			}

			public override void Reboot(IProgress<FirmwareProgressState> progress, bool isRootDownload) {
				// For periphery targets, the power-cycle prompt is given only when this is the
				// root download, avoiding repeated prompts from nested downloads.
				if (!_targetsPeriphery | isRootDownload) {
					progress.Report(1, PowerCycleWarning);
				}
			}
		}
	}
}
