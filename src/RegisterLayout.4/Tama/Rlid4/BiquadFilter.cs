namespace Melbenex.Tama.Rlid4 {
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;
	using System.Diagnostics.CodeAnalysis;
	using System.CodeDom.Compiler;

	/// <summary>
	/// Biquadratic Filter
	/// </summary>
	public interface BiquadFilter {

		/// <summary>
		/// Filter type
		/// </summary>
		global::Melbenex.Tam.Registers.FilterType FilterType {
			// The FilterType enum value is stored at offset 0 in the same 4-byte slot width as the
			// floats after it. The whole stage spans 20 bytes.
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}

		/// <summary>
		/// Edge frequency of denominator
		/// </summary>
		float EdgeFrequency1 {
			// EdgeFrequency1 and DampingFactor1 belong to the denominator, and EdgeFrequency2 and
			// DampingFactor2 to the numerator. The resolver maps its flat fields onto these same
			// names.
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}

		/// <summary>
		/// Damping factor of denominator
		/// </summary>
		float DampingFactor1 {
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}

		/// <summary>
		/// Edge frequency of numerator
		/// </summary>
		float EdgeFrequency2 {
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}

		/// <summary>
		/// Damping factor of numerator
		/// </summary>
		float DampingFactor2 {
			// This is the last field, ending at byte 20. Another stage packed right after this one
			// starts there.
			[TamaRegisterLoad(Offset = 16)]
			get;
			[TamaRegisterStore(Offset = 16)]
			set;
		}
	}
}
