/*
 * Gives access to one schedule slot's registers, a relative send time and an 8-word packet,
 * through offsets resolved by name from the slot's composite. Every read and write goes through
 * the device station, so values always reflect the current register map.
 */
using Melbenex.TriaLink;
using Melbenex.Tam.Registers;

namespace Melbenex.TriaLink.Adapter.Simulation {
	class SimulatedScheduleEntry {
		readonly SimulatedTriaLinkDeviceStation _device;
		readonly uint _relativeSendTimeOffset;
		readonly uint _packetDataOffset;

		internal SimulatedScheduleEntry(SimulatedTriaLinkDeviceStation device, RegisterComposite register) {
			_device = device;
			_relativeSendTimeOffset = register.Find("Schedules.RelativeSendTime");
			_packetDataOffset = register.Find("Schedules.Packet");
		}

		/// <summary>
		/// SimulatedSchedule treats this as milliseconds from the schedule's start.
		/// </summary>
		public int RelativeSendTime {
			get { return (int)_device.ReadRegister(_relativeSendTimeOffset); }
			set { _device.WriteRegister(_relativeSendTimeOffset, value); }
		}

		/// <summary>Gets or sets packet data.</summary>
		/// <remarks>To set, both port and endpoint type are ignored.</remarks>
		public TamValue32[] PacketData {
			get {
				// The getter always reads 8 words, whatever length was last written.
				const int count = 8;
				var packetData = new TamValue32[count];
				for (var i = 0; i < packetData.Length; i++) {
					packetData[i] = _device.ReadRegister(_packetDataOffset.Increment(i));
				}
				return packetData;
			}
			set {
				// Writes exactly as many words as given; if the array is shorter than 8, the
				// remaining words keep their old values.
				for (var i = 0; i < value.Length; i++) {
					_device.WriteRegister(_packetDataOffset.Increment(i), value[i]);
				}
			}
		}
	}
}
