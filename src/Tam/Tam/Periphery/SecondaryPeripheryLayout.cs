/*
 * Builds a periphery layout whose devices are chosen by the firmware name its info device reports.
 * Create constructs the layout, then calls PopulateIfNotZero. Populate first adds the info device,
 * then reads its hardware id to get the firmware name. That name picks which extra devices it
 * passes to AddIfResponsive. No monitor controller devices are added.
 */
using Melbenex.TriaLink;
using Melbenex.Tam;

namespace Melbenex.Tam.Periphery {
	internal sealed class SecondaryPeripheryLayout : PeripheryLayout {
		SecondaryPeripheryLayout(IPeripheryLayoutFlash owner, int index, byte baseAddress)
		    : base(owner, index, baseAddress) { }

        internal static SecondaryPeripheryLayout Create(IPeripheryLayoutFlash owner, int index, PeripheryDeviceIdentification baseAddress) {
			// The identification value is narrowed to a byte and used as the layout's base
			// address.
			var result = new SecondaryPeripheryLayout(owner, index, (byte)baseAddress);
			result.PopulateIfNotZero();
			return result;
		}
		internal override uint ReadPeripheryLayoutId() {
			var segmentId = ReadPeripheryRegister(1, 4, true, out _);
			return segmentId.AsUInt32;
		}
		protected override void Populate() {
			// The info device must come first, because its HardwareId yields the firmware name
			// that every following branch tests.
			var infoDevice = new SecondaryFpgaInfoDevice(this, 0);
			Add(infoDevice);
			var firmwareName = TamStation.GetFirmwareName(infoDevice.HardwareId.ReadValue());
			// TOE2 also matches the next check, so it gets both the analog input device and the
			// encoder devices. TOF1 gets the analog input device plus its own device.
			if (firmwareName == "TOE2" || firmwareName == "TOA1" || firmwareName == "TOA2" || firmwareName == "TOF1") {
				AddIfResponsive(new AnalogInputOptionDevice(this, SecondaryPeripheryDeviceIdentification.AnalogInput));
			}

			if (firmwareName == "TOEA1" || firmwareName == "TOE1" || firmwareName == "TOE2") {
				AddIfResponsive(new PositionFilterDevice(this, 0));
				AddIfResponsive(new EncoderDevice(this, 0));
				AddIfResponsive(new AnalogEncoderDevice(this, 0));
				AddIfResponsive(new SerialEncoderDevice(this, 0));
				AddIfResponsive(new EncoderDigitalInputDevice(this, 0));
			} else if (firmwareName == "TOA3") {
				AddIfResponsive(new PeripheryDevice(this, PeripheryDeviceIdentification.CurrentFilter, 0, "FIR", "Access the DAC."));
				AddIfResponsive(new PeripheryDevice(this, PeripheryDeviceIdentification.PositionFilter, 0, "Utility", "Access the DAC registers."));
				AddIfResponsive(new PeripheryDevice(this, PeripheryDeviceIdentification.Encoder, 0, "DAC register", "Access the DAC registers."));
			} else if (firmwareName == "TOF1") {
				AddIfResponsive(new PeripheryDevice(this, PeripheryDeviceIdentification.Encoder, 0, SecondaryPeripheryDeviceIdentification.DacRegister.ToString(), "Peripheral device allowing to control a fast Fourier transformation executed in the FPGA."));
			} else if (firmwareName == "TOF2") {
				AddIfResponsive(new PulseTrainDevice(this, 0));
			}
		}
		/// <summary>
		/// Deliberately empty, so this layout never gains monitor controller devices.
		/// </summary>
		internal override void AddMonitorControllerDevices() { }
	}
}
