using System;
using System.ComponentModel;
using Melbenex.Tam.Rlid19;
using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid19 {
	/// <summary>
	/// Live  information about incoming currents that can be requested at any time
	/// </summary>
	/// <remarks>
	/// Plato path: Axis/Signals/General/ActualCurrent.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface ActualCurrent {

		/// <summary>
		/// Actual phase current, Phase-U
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrent:U at 0
		/// </remarks>
		System.Single U {
			// This block is ten 4-byte singles at 4-byte steps, 0 to 36, 40 bytes in all. Every
			// member is read-only.
			[TamaRegisterLoad(Offset = 0U)]
			get;
		}

		/// <summary>
		/// Actual phase current, Phase-V
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrent:V at 4
		/// </remarks>
		System.Single V {
			[TamaRegisterLoad(Offset = 4U)]
			get;
		}

		/// <summary>
		/// Actual phase current, Phase-W
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrent:W at 8
		/// </remarks>
		System.Single W {
			[TamaRegisterLoad(Offset = 8U)]
			get;
		}

		/// <summary>
		/// Actual component on Q
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrent:Q at 12
		/// </remarks>
		System.Single Q {
			[TamaRegisterLoad(Offset = 12U)]
			get;
		}

		/// <summary>
		/// Actual component on D
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrent:D at 16
		/// </remarks>
		System.Single D {
			[TamaRegisterLoad(Offset = 16U)]
			get;
		}

		/// <summary>
		/// Actual commutation current, after current limiter
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrent:CM at 20
		/// </remarks>
		System.Single CM {
			// CM sits between the Q/D pair and the U0/V0/W0 group. Its place is fixed by offset
			// 20, not by how the names group.
			[TamaRegisterLoad(Offset = 20U)]
			get;
		}

		/// <summary>
		/// Actual alpha component, after differentiation
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrent:U0 at 24
		/// </remarks>
		System.Single U0 {
			[TamaRegisterLoad(Offset = 24U)]
			get;
		}

		/// <summary>
		/// Actual beta component, after differentiation
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrent:V0 at 28
		/// </remarks>
		System.Single V0 {
			[TamaRegisterLoad(Offset = 28U)]
			get;
		}

		/// <summary>
		/// Actual commutation phase w current, after differentiation
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrent:W0 at 32
		/// </remarks>
		System.Single W0 {
			[TamaRegisterLoad(Offset = 32U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrent:Pad at 36
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		System.Single Pad {
			// Pad holds no value but keeps the block at 40 bytes, a multiple of 8.
			[TamaRegisterLoad(Offset = 36U)]
			get;
		}

	}

	/// <summary>
	/// Live  information about incoming currents that can be requested at any time
	/// </summary>
	/// <remarks>
	/// Plato path: Axis/Signals/General/ActualCurrentDetail.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface ActualCurrentDetail {

		/// <summary>
		/// Actual phase current, Phase-U, A-Axis, after calibration
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrentDetail:AU at 0
		/// </remarks>
		System.Single AU {
			// Offsets follow axis, then phase: offset = 12 × axis + 4 × phase, with A, B, C = 0,
			// 1, 2 and U, V, W = 0, 1, 2. For example, BV is 12 × 1 + 4 × 1 = 16.
			[TamaRegisterLoad(Offset = 0U)]
			get;
		}

		/// <summary>
		/// Actual phase current, Phase-V, A-Axis, after calibration
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrentDetail:AV at 4
		/// </remarks>
		System.Single AV {
			[TamaRegisterLoad(Offset = 4U)]
			get;
		}

		/// <summary>
		/// Actual phase current, Phase-W, A-Axis, after calibration
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrentDetail:AW at 8
		/// </remarks>
		System.Single AW {
			[TamaRegisterLoad(Offset = 8U)]
			get;
		}

		/// <summary>
		/// Actual phase current, Phase-U, B-Axis, after calibration
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrentDetail:BU at 12
		/// </remarks>
		System.Single BU {
			[TamaRegisterLoad(Offset = 12U)]
			get;
		}

		/// <summary>
		/// Actual phase current, Phase-V, B-Axis, after calibration
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrentDetail:BV at 16
		/// </remarks>
		System.Single BV {
			[TamaRegisterLoad(Offset = 16U)]
			get;
		}

		/// <summary>
		/// Actual phase current, Phase-W, B-Axis, after calibration
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrentDetail:BW at 20
		/// </remarks>
		System.Single BW {
			[TamaRegisterLoad(Offset = 20U)]
			get;
		}

		/// <summary>
		/// Actual phase current, Phase-U, C-Axis, after calibration
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrentDetail:CU at 24
		/// </remarks>
		System.Single CU {
			[TamaRegisterLoad(Offset = 24U)]
			get;
		}

		/// <summary>
		/// Actual phase current, Phase-V, C-Axis, after calibration
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrentDetail:CV at 28
		/// </remarks>
		System.Single CV {
			[TamaRegisterLoad(Offset = 28U)]
			get;
		}

		/// <summary>
		/// Actual phase current, Phase-W, C-Axis, after calibration
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrentDetail:CW at 32
		/// </remarks>
		System.Single CW {
			[TamaRegisterLoad(Offset = 32U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals/General/ActualCurrentDetail:Pad at 36
		/// </remarks>
		System.Single Pad {
			// Unlike ActualCurrent.Pad, this Pad is not hidden from the editor. It still only
			// fills the block to 40 bytes.
			[TamaRegisterLoad(Offset = 36U)]
			get;
		}

	}

}
