/*
 * Gives typed access to a subscription whose values live in a simulated device station's
 * registers. The constructor resolves register offsets once from the parent's single tag;
 * properties and methods then read or write the device at those offsets.
 */
using System;
using System.Linq;
using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.TriaLink.Adapter.Simulation {
	abstract class SubscriptionParameters {
		readonly SimulatedTriaLinkDeviceStation _device;
		readonly RegisterComposite _register;
		readonly uint _idOffset;
		readonly uint _ownerOffset;
		readonly uint _firstRegisterOffset;
		readonly int _registerOffsetCount;

		/// <summary>
		/// Requires the parent to carry exactly one tag, since every offset lookup uses that tag's
		/// name.
		/// </summary>
		protected SubscriptionParameters(SimulatedTriaLinkDeviceStation device, RegisterComposite register) {
			if (device == null)
				throw new ArgumentNullException(nameof(device));
			if (register == null)
				throw new ArgumentNullException(nameof(register));
			var parent = register.Parent;
			if (parent.Tags.Count() != 1)
				throw new ArgumentException("Composite must have exactly one tag.", nameof(register));
			_device = device;
			_register = register;
			var tag = string.Empty;
			// With exactly one tag guaranteed, the loop leaves tag holding that tag's name.
			foreach (var t in parent.Tags)
				tag = t.TagName;
			_idOffset = RegisterOffsets.Find(Register, tag, "Id");
			_ownerOffset = RegisterOffsets.Find(Register, tag, "Owner");
			_firstRegisterOffset = RegisterOffsets.Find(Register, tag, "Registers");
			// A zero first register offset selects the fallback search by internal tag; finding
			// nothing there leaves offset and count at zero.
			if (_firstRegisterOffset != 0)
				_registerOffsetCount = Register.FindTaggedComposite(tag, "Registers").Count;
			else {
				// Backward compatibility with device firmware.
				var foundComponents = new System.Collections.Generic.List<IRegisterComponent>();
				Register.FindTaggedComponents("InternalTags.SubscriptionRegisters", foundComponents);
                _firstRegisterOffset = foundComponents.FirstOrDefault()?.Offset ?? 0;
                _registerOffsetCount = foundComponents.Count;
			}
		}

		internal int RegisterOffsetCount => _registerOffsetCount;

		protected SimulatedTriaLinkDeviceStation Device => _device;
		protected RegisterComposite Register => _register;

		public byte Id {
			// The cast keeps only the low eight bits of the register value.
			get => (byte)_device.ReadRegister(_idOffset).AsInt32;
			set => _device.WriteRegister(_idOffset, (uint)value);
		}

		public byte OwnerAddress {
			get => (byte)_device.ReadRegister(_ownerOffset).AsInt32;
			set => _device.WriteRegister(_ownerOffset, (uint)value);
		}

		/// <summary>
		/// Reads the register at the offset RegisterOffsets.Increment derives from the first offset
		/// and index.
		/// </summary>
		public uint GetRegisterOffset(int index) =>
			_device.ReadRegister(RegisterOffsets.Increment(_firstRegisterOffset, index)).AsUInt32;

		public void SetRegisterOffset(int index, uint offset) =>
			_device.WriteRegister(RegisterOffsets.Increment(_firstRegisterOffset, index), offset);
	}
}
