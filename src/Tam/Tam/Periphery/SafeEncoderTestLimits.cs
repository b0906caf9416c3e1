using System.ComponentModel;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Value of a safe encoder test limits register. The register value is kept as its raw 32 bits.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public struct SafeEncoderTestLimits
	{
		uint rawValue;

		internal SafeEncoderTestLimits(uint rawValue) => this.rawValue = rawValue;

		public static bool operator ==(SafeEncoderTestLimits v1, SafeEncoderTestLimits v2) => v1.Equals(v2);

		public static bool operator !=(SafeEncoderTestLimits v1, SafeEncoderTestLimits v2) => !v1.Equals(v2);

		public static implicit operator SafeEncoderTestLimits(uint value) => new SafeEncoderTestLimits(value);

		public static implicit operator uint(SafeEncoderTestLimits value) => value.rawValue;

		public bool Equals(SafeEncoderTestLimits other) => rawValue == other.rawValue;

		public override bool Equals(object obj) => obj is SafeEncoderTestLimits other && Equals(other);

		public override int GetHashCode() => rawValue.GetHashCode();
	}
}
