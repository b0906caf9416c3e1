using System;
using System.ComponentModel;
using Melbenex.Tam.Rlid19;
using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid19 {
	/// <summary>
	/// Defines the reaction to material checksum errors
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public enum ChecksumMode {
		/// <summary>
		/// Continue even in case of mismatching checksum
		/// </summary>
		Ignore = 0,

		/// <summary>
		/// Enter fault mode on checksum mismatch
		/// </summary>
		Check = 1,

		/// <summary>
		/// Flash stored checksum is ignored and updated
		/// </summary>
		Calculate = 2,
	}

	/// <summary>
	/// Contains the parameters of a biquad filter
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface BiquadFilter {

		/// <summary>
		/// Defines the type of filter to compute the coefficients
		/// </summary>
		/// <remarks>
		/// Plato path: .:Type at 0
		/// </remarks>
		Melbenex.Tam.Registers.FilterType Type {
			// The filter is six 4-byte slots, 0 to 20, 24 bytes in all. The Type enum occupies a
			// full slot.
			[TamaRegisterLoad(Offset = 0U)]
			get;
			[TamaRegisterStore(Offset = 0U)]
			set;
		}

		/// <summary>
		/// Corner frequency of the resonant filter or cut-off frequency of the low-pass and notch filter
		/// </summary>
		/// <remarks>
		/// Plato path: .:EdgeFrequencyDenominator at 4
		/// </remarks>
		System.Single EdgeFrequencyDenominator {
			[TamaRegisterLoad(Offset = 4U)]
			get;
			[TamaRegisterStore(Offset = 4U)]
			set;
		}

		/// <summary>
		/// Damping value for resonant filter and notch filter
		/// </summary>
		/// <remarks>
		/// Plato path: .:DampingDenominator at 8
		/// </remarks>
		System.Single DampingDenominator {
			[TamaRegisterLoad(Offset = 8U)]
			get;
			[TamaRegisterStore(Offset = 8U)]
			set;
		}

		/// <summary>
		/// Corner frequency of the resonant filter or not used for the low-pass and notch filter
		/// </summary>
		/// <remarks>
		/// Plato path: .:EdgeFrequencyNumerator at 12
		/// </remarks>
		System.Single EdgeFrequencyNumerator {
			// The numerator fields come after the denominator fields. The offsets, not the names,
			// fix the register order.
			[TamaRegisterLoad(Offset = 12U)]
			get;
			[TamaRegisterStore(Offset = 12U)]
			set;
		}

		/// <summary>
		/// Damping value for resonant filter or not used for the low-pass and notch filter
		/// </summary>
		/// <remarks>
		/// Plato path: .:DampingNumerator at 16
		/// </remarks>
		System.Single DampingNumerator {
			[TamaRegisterLoad(Offset = 16U)]
			get;
			[TamaRegisterStore(Offset = 16U)]
			set;
		}

		/// <remarks>
		/// Plato path: .:Pad at 20
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
			// Pad is read-only and hidden, but it keeps the filter at 24 bytes, a multiple of 8.
			// Removing it changes the size of every block that embeds this filter.
			[TamaRegisterLoad(Offset = 20U)]
			get;
		}

	}

}
