using System.ComponentModel;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Value of a safe encoder test and configuration register. The register value is kept as its raw 32 bits.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct SafeEncoderTestAndConfig
	{
		uint rawValue;

		internal SafeEncoderTestAndConfig(uint rawValue) => this.rawValue = rawValue;

		public static bool operator ==(SafeEncoderTestAndConfig v1, SafeEncoderTestAndConfig v2) => v1.Equals(v2);

		public static bool operator !=(SafeEncoderTestAndConfig v1, SafeEncoderTestAndConfig v2) => !v1.Equals(v2);

		public static implicit operator SafeEncoderTestAndConfig(uint value) => new SafeEncoderTestAndConfig(value);

		public static implicit operator uint(SafeEncoderTestAndConfig value) => value.rawValue;

		public bool Equals(SafeEncoderTestAndConfig other) => rawValue == other.rawValue;

		public override bool Equals(object obj) => obj is SafeEncoderTestAndConfig other && Equals(other);

		public override int GetHashCode() => rawValue.GetHashCode();
	}
}
