/*
 * A simulated adapter-side station that, after the base reset, assigns itself address 254 and
 * passes 255 for the three identity arguments.
 */
namespace Melbenex.TriaLink.Adapter.Simulation {
	sealed class SimulatedTriaLinkAdapterStation : SimulatedTriaLinkStation {

		public SimulatedTriaLinkAdapterStation(
			uint hardwareId,
			ushort hardwareRevision,
			UniqueDeviceId hardwareSerialNumber,
			uint fpgaFirmwareId,
			uint peripheryLayoutId
			) : base(hardwareId, hardwareRevision, hardwareSerialNumber, fpgaFirmwareId, peripheryLayoutId, true) {
		}

		public override void Reset(bool powerCycle) {
			base.Reset(powerCycle);
			byte identity = 255;
			AssignAddresses(254, identity, identity, identity);
		}
	}
}
