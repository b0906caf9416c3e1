using System.CodeDom.Compiler;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Represents a pll phase pair like it is provided by a register of the periphery.
	/// </summary>
	public struct PllPhasePair {

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		private readonly uint rawValue;

		/// <summary>Phase on dot ring ... </summary>
		public double Ring1Seconds => Ring1 / 4e8;

		/// <summary>Phase on crossing ring ... </summary>
		public double Ring2Seconds => Ring2 / 4e8;

		/// <summary>Deviation of PLL period...</summary>
		public int Deviation => checked((short)Ring1 - (short)Ring2);

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		internal PllPhasePair(uint rawValue) {
			this.rawValue = rawValue;
		}

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public PllPhasePair(ushort ring1, ushort ring2) {
			rawValue = ring1 | (((uint)ring2) << 16);
		}

		/// <summary>Phase on dot ring ... </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public ushort Ring1 => (ushort)rawValue;

		/// <summary>Phase on crossing ring ... </summary>
		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public ushort Ring2 => (ushort)(rawValue >> 16);

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator ==(PllPhasePair v1, PllPhasePair v2) => v1.rawValue == v2.rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static bool operator !=(PllPhasePair v1, PllPhasePair v2) => v1.rawValue != v2.rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator PllPhasePair(uint value) => new PllPhasePair(value);

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static implicit operator uint(PllPhasePair value) => value.rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static PllPhasePair ToPllPhasePair(uint value) => new PllPhasePair(value);

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public static uint ToUint32(PllPhasePair value) => value.rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public bool Equals(PllPhasePair other) => rawValue == other.rawValue;

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override bool Equals(object obj) => obj is PllPhasePair && Equals((PllPhasePair)obj);

		[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
		public override int GetHashCode() => rawValue.GetHashCode();
	}
}
