using Melbenex.Tama;
using Melbenex.Tama.Registers;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

namespace Melbenex.Tama.Rlid6 {
	/// <summary>
	/// Angle search signals
	/// </summary>
	public interface AngleSearchSignalOutput {

		/// <summary>
		/// Amplitude
		/// </summary>
		float SignalAmplitude {
			// Two read-only floats make an 8-byte block. AxisSignals reserves 156 to 164 for it.
			[TamaRegisterLoad(Offset = 0)]
			get;
		}

		/// <summary>
		/// Phase angle
		/// </summary>
		float SignalAngle {
			// Amplitude and angle are read-only because this is a signal output block.
			[TamaRegisterLoad(Offset = 4)]
			get;
		}
	}
}
