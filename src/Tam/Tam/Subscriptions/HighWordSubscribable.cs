using System;

namespace Melbenex.Tam.Subscriptions {

	/// <summary> Represents a dependent subscribable with an offset into a master subscribable. </summary>
	internal sealed class HighWordSubscribable : IDependentSubscribable {

		/// <summary>
		/// The offset is absolute: the master's offset plus the given difference, which here is the
		/// distance to the station's second address.
		/// </summary>
		public HighWordSubscribable(ISubscribable prototype, uint offsetToPrototype) {
			Offset = prototype.Offset + offsetToPrototype;
			Master = prototype;
		}

		public ISubscribable Master { get; }

		public TamStation Station => Master.Station;

		public uint Offset { get; }

		/// <summary>
		/// Always a single 4-byte word.
		/// </summary>
		public uint Size => 4;

		public Type ValueType => Master.ValueType;
	}
}
