using Melbenex.Tama;
using Melbenex.Tama.Registers;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid6 {
	/// <summary>
	/// Angle search parameter
	/// </summary>
	public interface AngleSearchParameter {

		/// <summary>
		/// Start time
		/// </summary>
		float StartTime {
			// The six floats take 4 bytes each, from 0 to 20, so the block is 24 bytes.
			// AxisParameters places it at 236 and the next block at 260, which leaves exactly this
			// room.
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}

		/// <summary>
		/// Ramp up time
		/// </summary>
		float RampRiseTime {
			// The offset must stay 4 more than StartTime. Moving it would overlap the neighbouring
			// float.
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}

		/// <summary>
		/// Ramp const time
		/// </summary>
		float RampConstTime {
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}

		/// <summary>
		/// Current amplitude
		/// </summary>
		float CurrentAmplitude {
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}

		/// <summary>
		/// Sine amplitude
		/// </summary>
		float SineAmplitude {
			[TamaRegisterLoad(Offset = 16)]
			get;
			[TamaRegisterStore(Offset = 16)]
			set;
		}

		/// <summary>
		/// Sine frequency
		/// </summary>
		float SineFrequency {
			[TamaRegisterLoad(Offset = 20)]
			get;
			[TamaRegisterStore(Offset = 20)]
			set;
		}
	}
}
