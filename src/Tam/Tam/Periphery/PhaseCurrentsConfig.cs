/*
 * Wraps a register value as raw 32 bits with no field accessors; it converts implicitly to and
 * from uint, and equality and hashing look only at those bits.
 */
using System.ComponentModel;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Value of the phase currents configuration register. The register value is kept as its raw 32 bits.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct PhaseCurrentsConfig
	{
		/// <summary>
		/// A default instance holds 0.
		/// </summary>
		uint rawValue;

		internal PhaseCurrentsConfig(uint rawValue) => this.rawValue = rawValue;

		public static bool operator ==(PhaseCurrentsConfig v1, PhaseCurrentsConfig v2) => v1.Equals(v2);

		public static bool operator !=(PhaseCurrentsConfig v1, PhaseCurrentsConfig v2) => !v1.Equals(v2);

		/// <summary>
		/// Every uint is accepted as is; no bits are checked or masked.
		/// </summary>
		public static implicit operator PhaseCurrentsConfig(uint value) => new PhaseCurrentsConfig(value);

		public static implicit operator uint(PhaseCurrentsConfig value) => value.rawValue;

		public bool Equals(PhaseCurrentsConfig other) => rawValue == other.rawValue;

		/// <summary>
		/// Returns false for null or any other type, including a boxed uint holding the same bits.
		/// </summary>
		public override bool Equals(object obj) => obj is PhaseCurrentsConfig other && Equals(other);

		public override int GetHashCode() => rawValue.GetHashCode();
	}
}
