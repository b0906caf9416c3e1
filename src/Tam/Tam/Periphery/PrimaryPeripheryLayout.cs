/*
 * Builds the primary periphery layout by probing devices in a fixed order and keeping those that
 * respond. It then derives secondary FPGA layouts and monitor controller devices from what was
 * found. Create populates the layout but turns a TamException into the warning out value, so a
 * partly populated layout is still returned. CreateSecondaryLayouts and
 * AddMonitorControllerDevices consult the devices already added through Contains and TryGetDevice,
 * so their results depend on Populate having run.
 */
using System.Collections.Generic;
using System.Threading;
using Melbenex.Diagnostics;
using Melbenex.TriaLink;
using Melbenex.TamMath;

namespace Melbenex.Tam.Periphery {
	internal sealed class PrimaryPeripheryLayout : PeripheryLayout {
		private PrimaryPeripheryLayout(IPeripheryLayoutFlash owner) : base(owner, 0, 0) { }

		/// <summary>
		/// Creates a <see cref="PrimaryPeripheryLayout"/>.
		/// </summary>
		/// <param name="owner">The <see cref="IPeripheryLayoutFlash"/> that call us.</param>
		/// <param name="warning">An optional warning if the primary layout could not be populated.</param>
		internal static PrimaryPeripheryLayout Create(IPeripheryLayoutFlash owner, out TamException warning) {
			var primaryPeripheryLayout = new PrimaryPeripheryLayout(owner);
			// Cleared before the call so the warning is null when population succeeds; a failure
			// is reported rather than thrown.
			warning = null;
			try { primaryPeripheryLayout.PopulateIfNotZero(); }
			catch (TamException exception) { warning = exception; }
			return primaryPeripheryLayout;
		}

		/// <summary>
		/// Yields lazily, so each slot is probed only when the enumeration reaches it. An absent or
		/// silent slot is skipped, so zero, one or two layouts come out: index 1 for access A and
		/// index 2 for access B.
		/// </summary>
		internal IEnumerable<PeripheryLayout> CreateSecondaryLayouts() {
			var secondaryLayout = CreateSecondaryFpgaLayoutIfInstalled(1, PeripheryDeviceIdentification.SecondaryFpgaAccessA);
			if (secondaryLayout != null) {
				yield return secondaryLayout;
			}

			secondaryLayout = CreateSecondaryFpgaLayoutIfInstalled(2, PeripheryDeviceIdentification.SecondaryFpgaAccessB);
			if (secondaryLayout != null) {
				yield return secondaryLayout;
			}
		}


		private PeripheryLayout CreateSecondaryFpgaLayoutIfInstalled(int index, PeripheryDeviceIdentification slot) {
			PeripheryLayout result;
			if (Contains(slot)) {
				bool responded;
				// Probes register 0 of the device whose identifier is one above the slot. Only
				// whether it answered matters; the value read is discarded.
				ReadPeripheryRegister((byte)(slot + 1), 0, false, out responded);
				if (responded) {
					var flash = Flash;
					result = SecondaryPeripheryLayout.Create(flash, index, slot);
				} else {
					result = null;
				}
			} else {
				result = null;
			}
			return result;
		}

		internal override uint ReadPeripheryLayoutId() => Owner.PeripheryLayoutId;

		protected override void Populate() {
			AddIfResponsive(new ServiceDevice(this, 0));
			AddIfResponsive(new PhysicalLinkDevice(this, 0), 256);
			AddIfResponsive(new ManagementDevice(this));
			Thread.Sleep(100);
			AddIfResponsive(new CurrentFilterDevice(this, 0), 0);
			AddIfResponsive(new PositionFilterDevice(this, 0));
			// index ends as the number of consecutive encoders, starting at 0, that responded. The
			// first silent one stops the chain; for example, if encoders 0 and 1 respond and 2
			// does not, index is 2.
			var index = 0;
			if (AddIfResponsive(new EncoderDevice(this, 0))) {
				index = 1;
				if (AddIfResponsive(new EncoderDevice(this, 1))) {
					index = 2;
					if (AddIfResponsive(new EncoderDevice(this, 2))) {
						index = 3;
						if (AddIfResponsive(new EncoderDevice(this, 3))) {
							index = 4;
						}
					}
				}
			}
			// Short-circuiting caps analog encoders at index and stops at the first silent one.
			// With index 2, analog encoders 0 and 1 are probed, then index > 2 fails and instance
			// 2 is never created.
			if (index > 0
				&& AddIfResponsive(new AnalogEncoderDevice(this, 0))
				&& index > 1
				&& AddIfResponsive(new AnalogEncoderDevice(this, 1))
				&& index > 2
				&& AddIfResponsive(new AnalogEncoderDevice(this, 2))
				&& index > 3) {
				AddIfResponsive(new AnalogEncoderDevice(this, 3));
			}

			AddIfResponsive(new MonitorDevice(this, 0));
			AddIfResponsive(new SdramDevice(this));
			AddIfResponsive(new PacketFeedersDevice(this));
			AddIfResponsive(new ExtensionDevice(this, 0));

			// For paired devices, the second instance is probed only when the first one responded.
			if (AddIfResponsive(new DigitalInputDevice(this, 0))) {
				AddIfResponsive(new DigitalInputDevice(this, 1));
			}
			if (AddIfResponsive(new SerialEncoderDevice(this, 0))) {
				AddIfResponsive(new SerialEncoderDevice(this, 1));
			}
			// Follows the same rule as the analog encoders: at most one encoder digital input per
			// responsive encoder, stopping at the first silent one.
			if (index > 0
				&& AddIfResponsive(new EncoderDigitalInputDevice(this, 0))
				&& index > 1
				&& AddIfResponsive(new EncoderDigitalInputDevice(this, 1))
				&& index > 2
				&& AddIfResponsive(new EncoderDigitalInputDevice(this, 2))
				&& index > 3) {
				AddIfResponsive(new EncoderDigitalInputDevice(this, 3));
			}
			if (AddIfResponsive(new PwmDevice(this, 0))) {
				AddIfResponsive(new PwmDevice(this, 1));
			}
			AddIfResponsive(new SpiDevice(this, 0));
			if (AddIfResponsive(new PulseTrainDevice(this, 0))) {
				AddIfResponsive(new PulseTrainDevice(this, 1));
			}
			if (AddIfResponsive(new DigitalOutputDevice(this, 0))) {
				AddIfResponsive(new DigitalOutputDevice(this, 1));
			}
			AddIfResponsive(new AnalogInputDevice(this, 0));
			AddIfResponsive(new AnalogOutputDevice(this, 0));
			AddIfResponsive(new EthercatDevice(this, 0));
			if (AddIfResponsive(new SecondaryFpgaAccessADevice(this, 0))) {
				AddIfResponsive(new SecondaryFpgaAccessADevice(this, PeripheryDeviceIdentification.SecondaryFpgaAccessB));
			}
		}

		/// <summary>
		/// Runs only when the owner reports a nonzero layout id. It starts from the hardware id of
		/// an already known monitor controller, or 0 when there is none, and scans monitor indices
		/// upward, adding a device for each responding nonzero id.
		/// </summary>
		internal override void AddMonitorControllerDevices() {
			if (Owner.PeripheryLayoutId != 0) {
				var success = true;
				MonitorControllerDevice device;
				TryGetDevice(PeripheryDeviceIdentification.MonitorController, out device);
				uint firmwareId;
				if (device != null) {
					firmwareId = device.HardwareIdCache;
				} else {
					// Earlier devices had only one monitor controller and would not respond to MonitorControllerDevice.HardwareIdCache.
					// We don't know about older firmware which has more than one monitor controller; let the follwoing code look it up.
					firmwareId = 0;
				}

				// Indices already present are skipped without probing, and the loop runs until
				// success turns false.
				for (var index = 0; success; index++) {
					int deviceIndex;
					// Indices 5 and 6 map to device indices 0 and 1; all other indices use 0.
					switch (index) {
						case 5:
							deviceIndex = 0;
							break;
						case 6:
							deviceIndex = 1;
							break;
						default:
							deviceIndex = 0;
							break;
					}
					if (!Contains(PeripheryDeviceIdentification.MonitorController, index)) {
						// The probe address carries the monitor index in its upper 16 bits; for
						// example, index 3 gives 1 + (3 << 16) = 0x30001.
						var response = ReadPeripheryRegister(
							21,
							(uint)(1 + (index << 16)),
							false, out var responded);
						var monitorId = response.AsUInt32;

						if (responded) {
							if (monitorId > 0) {
								// A response is added unless it repeats firmwareId at an index for
								// which Scalar.HasOnlyOneBitSet holds. Such a repeat ends the
								// scan, while other indices with the same id are still added.
								if (monitorId != firmwareId || !Scalar.HasOnlyOneBitSet((uint)index)) {

									// Remember the ID if we get ZERO for the inital id.
									// Some un-encrypted monitor controllers (1.3.x.y) will respond with zero.
									if (firmwareId == 0) {
										firmwareId = monitorId;
									}

									var firmwareName = TamStation.QueryFirmwareNameFromDb(monitorId, "Monitor-");
									var monitorInfo = MonitorInfo.GetMonitorInfo(firmwareName);
									device = monitorInfo.DeviceFactory(this, index, deviceIndex);
									device.HardwareIdCache = monitorId;
									Add(device);
								} else {
									// Last monitor controller peripheral device found so far.
									success = false;
								}
							} else {
								// A zero id leaves success unchanged, so the scan simply moves on
								// to the next index.
								Log.Warn("Got hardware identification response from peripheral device {0}, but ignored it because the ID was {1}.", index, monitorId);
							}
						} else {
							// Silence below index 7 is skipped; the first silent index from 7
							// upward ends the scan.
							success = index < 7;
						}
					}
				}
			}
		}
	}
}
