using System;
using System.Collections.Generic;
using Melbenex.Diagnostics;
using Melbenex.TriaLink.Packets;
using Melbenex.Tam.Subscriptions;

namespace Melbenex.Tam.Registers {
	/// <summary>
	/// Utility operations for <see cref="IRegisterComponent"/>.
	/// </summary>
	static class RegisterOffsets {
		/// <summary>
		/// Finds the offset of a <see cref="IRegisterComponent"/> in the register space.
		/// </summary>
		/// <param name="root">The root of the composite that contains said register.</param>
		/// <param name="key">The key to search for.</param>
		/// <param name="value">The value to search for.</param>
		/// <returns>The offset or zero if not found.</returns>
		static uint Find(IRegisterComponent root, string key, string value, bool shadow) {
			if (root == null)
				throw new ArgumentNullException("root");

			uint result;
			var registers = new List<IRegisterComponent>();
			root.FindTaggedComponents(key, value, registers);
			// Only the first match is used; zero doubles as "not found", so a register at offset
			// zero cannot be told apart from a miss.
			result = registers.Count > 0 ? shadow ? registers[0].ShadowOffset : registers[0].Offset : 0;

			return result;
		}

		/// <summary>
		/// Finds the offset of a <see cref="IRegisterComponent"/> in the register space.
		/// </summary>
		/// <param name="root">The root of the composite that contains said register.</param>
		/// <param name="key">The key to search for.</param>
		/// <param name="value">The value to search for.</param>
		/// <returns>The offset or zero if not found.</returns>
		public static uint Find(this IRegisterComponent root, string key, string value) {
			return Find(root, key, value, false);
		}

		/// <summary>
		/// Finds the offset of a <see cref="IRegisterComponent"/> in the register space.
		/// </summary>
		/// <param name="root">The root of the composite that contains said register.</param>
		/// <param name="key">The key to search for.</param>
		/// <returns>The offset or zero if not found.</returns>
		public static uint Find(this IRegisterComponent root, string key) {
			return Find(root, key, null, false);
		}

		/// <summary>Gets the address of the shadow register with the specified tag and value.</summary>
		/// <param name="root">The root of the composite that contains said register.</param>
		/// <param name="key">The key to search for.</param>
		/// <param name="value">The value to search for.</param>
		/// <returns>The offset or zero if not found.</returns>
		public static uint FindShadow(IRegisterComponent root, string key, string value) {
			return Find(root, key, value, true);
		}

		/// <summary>Gets the address of the first shadow register with the specified name in the specified composite.</summary>
		/// <param name="root">The root of the composite that contains said register.</param>
		/// <param name="key">The key to search for.</param>
		/// <returns>The offset or zero if not found.</returns>
		public static uint FindShadow(IRegisterComponent root, string key) {
			return Find(root, key, null, true);
		}

		/// <summary>
		/// Increments an offset by a number of registers taking the TriaLink layout into account.
		/// </summary>
		/// <param name="offset">A register offset.</param>
		/// <param name="count">The number of registers to skip.</param>
		/// <returns>A new offset.</returns>
		public static uint Increment(this uint offset, int count) {
			// ESI addresses step by one per register, other addresses by four bytes; a negative
			// count wraps through the uint cast and the sum wraps with it.
			var increment = (uint)count;
			if (ServicePacket.IsEsiAddress(offset)) {
				var localAddress = offset & 0xFF;
				// Example: offset low byte 0xFD plus 2 gives 0xFF, which is over 0xFE, so the step
				// becomes 4 and the result skips 0xFF and 0x100.
				if (localAddress + increment > 0xFE) {
					increment += 2; // Allow for jump over 0xFF and 0x100.
				}
				return offset + increment;
			}
			return offset + 4 * increment;
		}

		/// <summary>
		/// Decodes the type of a register in the composite containing it.
		/// </summary>
		/// <param name="root">The root composite.</param>
		/// <param name="key">The tag of the register to look for.</param>
		/// <param name="value">The value of the register to look for.</param>
		public static Type GetType(IRegisterComponent root, string key, string value) {
			if (root == null)
				throw new ArgumentNullException("root");

			Type result;
			IList<IRegisterComponent> registers = new List<IRegisterComponent>();
			root.FindTaggedComponents(key, value, registers);
			// Only subscribable registers carry a value type; anything else, including no match,
			// logs a complaint and falls back to object.
			if (registers.Count > 0 && registers[0] is ISubscribable)
				result = (registers[0] as ISubscribable).ValueType;
			else {
				Log.Complain("Simulation: Could not decide the type of a register.");
				result = typeof(object);
			}
			return result;
		}

		/// <summary>
		/// Decodes the type of a register in the composite containing it.
		/// </summary>
		/// <param name="root">The root composite.</param>
		/// <param name="key">The tag of the register to look for.</param>
		public static Type GetType(IRegisterComponent root, string key) {
			return GetType(root, key, null);
		}

		/// <summary>
		/// Retrieves the register with a given address or the specified fallback address from simulated device.
		/// </summary>
		/// <param name="root">The root.</param>
		/// <param name="address">The address.</param>
		/// <param name="alternateAddress">The alternate address.</param>
		public static uint FindAddress(ITamNodeComposite root, string address, string alternateAddress) {
			// The alternate address is tried only when the first lookup yields null; a node found
			// that is not a register still gives zero.
			var result = root.FindNode(new Uri(address, UriKind.Relative)) ?? root.FindNode(new Uri(alternateAddress, UriKind.Relative));
			return (result as IRegisterComponent)?.Offset ?? 0;
		}
	}
}
