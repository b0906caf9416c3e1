using System;
using System.ComponentModel;
using System.Linq;
using Melbenex.Tam.Rlid19;
using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid19 {
	/// <summary>
	/// Request to perform a commutation action
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public enum CommutationCommandType {
		/// <summary>
		/// Standard value, nothing is commanded
		/// </summary>
		None = 0,

		/// <summary>
		/// Reset angle
		/// </summary>
		Invalidate = 1,

		/// <summary>
		/// Start AngleSearch
		/// </summary>
		StartPhasing = 4,

		/// <summary>
		/// Start AngleSearch and when finished toggle the actual encoder source's Save property for two sample. This actually stores anything to the flash.
		/// </summary>
		StartPhasingAndSaveEncoder = 5,

		/// <summary>
		/// Start AngleSearch and when finished toggle the actual encoder source's Reset property for two sample. This gives the actual encoder position zero in sinus commutation.
		/// </summary>
		StartPhasingAndZeroEncoder = 8,

		/// <summary>
		/// Reset angle and toggle the actual encoder source's Save property. 
		/// </summary>
		InvalidateEncoder = 10,
	}

	/// <summary>
	/// Contains all parameters specific to CommutationSource AngleSearch.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface AngleSearchParameter {

		/// <remarks>
		/// Plato path: Axis/Parameters/Commutation:PhasingMethod at 0
		/// Plato Object Id: 300024.
		/// </remarks>
		CommutationPhasingMethod PhasingMethod {
			// Load and store of each property use the same offset. Change both together, or reads
			// and writes will address different registers. Offsets count from the start of this
			// block, which AxisParameters places as Commutation.
			[TamaRegisterLoad(Offset = 0U)]
			get;
			[TamaRegisterStore(Offset = 0U)]
			set;
		}

		/// <summary>
		/// Base offset domain.
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters/Commutation:EnablingMethod at 4
		/// Plato Object Id: 308010.
		/// </remarks>
		EnablingMethod EnablingMethod {
			// Each enum takes one 4-byte slot: PhasingMethod at 0, EnablingMethod at 4. Its values
			// must fit in 32 bits.
			[TamaRegisterLoad(Offset = 4U)]
			get;
			[TamaRegisterStore(Offset = 4U)]
			set;
		}

		/// <summary>
		/// Commanded phasing angle. Only relevant if PhasingMethod is StartPhasingSpecificAmplitude.
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters/Commutation:Angle at 8
		/// Plato Object Id: 00050001.
		/// </remarks>
		System.Single Angle {
			// From here to Source every value is a 4-byte single, laid out back to back from 8 to
			// 32. Inserting a field shifts every later offset.
			[TamaRegisterLoad(Offset = 8U)]
			get;
			[TamaRegisterStore(Offset = 8U)]
			set;
		}

		/// <summary>
		/// Time point of the first occurrence of a bit shift as SiBe time. Do not use it if you enabled the finger print and ramp changes its sign twice.
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters/Commutation:StartTime at 12
		/// Plato Object Id: 00050002.
		/// </remarks>
		System.Single StartTime {
			[TamaRegisterLoad(Offset = 12U)]
			get;
			[TamaRegisterStore(Offset = 12U)]
			set;
		}

		/// <summary>
		/// Rise time in seconds. Single ramp if both rise time and constant are non zero.
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters/Commutation:RampRiseTime at 16
		/// Plato Object Id: 00050004.
		/// </remarks>
		System.Single RampRiseTime {
			[TamaRegisterLoad(Offset = 16U)]
			get;
			[TamaRegisterStore(Offset = 16U)]
			set;
		}

		/// <summary>
		/// Constant phase current time in seconds. Single ramp if both rise time and constant are non zero.
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters/Commutation:RampConstTime at 20
		/// Plato Object Id: 00050006.
		/// </remarks>
		System.Single RampConstTime {
			[TamaRegisterLoad(Offset = 20U)]
			get;
			[TamaRegisterStore(Offset = 20U)]
			set;
		}

		/// <summary>
		/// Amplitude of the ramp in amperes.
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters/Commutation:CurrentAmplitude at 24
		/// Plato Object Id: YetS1S3SxApaQJuJIyDcg0R.
		/// </remarks>
		System.Single CurrentAmplitude {
			[TamaRegisterLoad(Offset = 24U)]
			get;
			[TamaRegisterStore(Offset = 24U)]
			set;
		}

		/// <summary>
		/// Amplitude of the sine in amperes.
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters/Commutation:SineAmplitude at 28
		/// Plato Object Id: ZEXzVrTH20W9UJ8j2VhoqA.
		/// </remarks>
		System.Single SineAmplitude {
			[TamaRegisterLoad(Offset = 28U)]
			get;
			[TamaRegisterStore(Offset = 28U)]
			set;
		}

		/// <summary>
		/// Frequency and also helps to find the right direction. Only relevant for sine based searches.
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Parameters/Commutation:SineFrequency at 32
		/// Plato Object Id: YnJ2wa8cfkGJ5VEdnv6OnA.
		/// </remarks>
		System.Single SineFrequency {
			[TamaRegisterLoad(Offset = 32U)]
			get;
			[TamaRegisterStore(Offset = 32U)]
			set;
		}

		/// <remarks>
		/// Plato path: Axis/Parameters/Commutation:Source at 36
		/// Plato Object Id: WOc9qqzJkUWhoxYhvLAJ7M.
		/// </remarks>
		CommutationSource Source {
			// Source is the last slot, so the block spans 40 bytes (36 + 4). AxisParameters
			// reserves 120 bytes for it (1256 to 1376) and 80 in the shadow layout (1216 to 1296),
			// so this block fits both.
			[TamaRegisterLoad(Offset = 36U)]
			get;
			[TamaRegisterStore(Offset = 36U)]
			set;
		}

	}

	/// <summary>
	/// Output signals from the commutation phasing procedure
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface AngleSearchSignalOutput {

		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:State at 0
		/// Plato Object Id: iaaLwpOEfEOVAvpsUiwkiQ.
		/// </remarks>
		CommutationStateType State {
			// This interface has getters only. Its values are read from the drive and cannot be
			// written through it.
			[TamaRegisterLoad(Offset = 0U)]
			get;
		}

		/// <summary>
		/// Not necessariliy the same as Current amplitude.
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:AngleSearchAmplitude at 4
		/// Plato Object Id: 1Qq5YiO4XUO7C15qWqBidw.
		/// </remarks>
		System.Single AngleSearchAmplitude {
			[TamaRegisterLoad(Offset = 4U)]
			get;
		}

		/// <summary>
		/// Mechanical
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:AngleSearchAngle at 8
		/// Plato Object Id: xhuXcMLLUkW8FvkjX65G7w.
		/// </remarks>
		System.Single AngleSearchAngle {
			[TamaRegisterLoad(Offset = 8U)]
			get;
		}

		/// <summary>
		/// Mechanical
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:Angle at 12
		/// Plato Object Id: 00230001.
		/// </remarks>
		System.Single Angle {
			[TamaRegisterLoad(Offset = 12U)]
			get;
		}

		/// <summary>
		/// Mechanical
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:Velocity at 16
		/// Plato Object Id: 00230002.
		/// </remarks>
		System.Single Velocity {
			[TamaRegisterLoad(Offset = 16U)]
			get;
		}

		/// <summary>
		/// cos(Offset)
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:PhiCosine at 20
		/// Plato Object Id: 00230003.
		/// </remarks>
		System.Single PhiCosine {
			[TamaRegisterLoad(Offset = 20U)]
			get;
		}

		/// <summary>
		/// sin(Offset)
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:PhiSine at 24
		/// Plato Object Id: 00230004.
		/// </remarks>
		System.Single PhiSine {
			[TamaRegisterLoad(Offset = 24U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:OffsetAngle at 28
		/// Plato Object Id: YFQ2KbYsVk2Y7vJmas0GvQ.
		/// </remarks>
		System.Single OffsetAngle {
			[TamaRegisterLoad(Offset = 28U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:ShiftCount at 32
		/// Plato Object Id: 00230007.
		/// </remarks>
		System.Int32 ShiftCount {
			// ShiftCount and Pad are 4-byte integers. Pad moves the next field from 36 to 40, so
			// the 8-byte PersistentOffsetDrive starts on a multiple of 8.
			[TamaRegisterLoad(Offset = 32U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:Pad at 36
		/// Plato Object Id: 00230008.
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		System.Int32 Pad {
			// Pad carries no value of its own and is hidden from the editor. Removing it would
			// move both 64-bit fields by 4 bytes.
			[TamaRegisterLoad(Offset = 36U)]
			get;
		}

		/// <summary>
		/// The persistent offset of the drive
		/// </summary>
		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:PersistentOffsetDrive at 40
		/// Plato Object Id: u8tHX9dnREqsgo2dlAbUzQ.
		/// </remarks>
		System.Int64 PersistentOffsetDrive {
			[TamaRegisterLoad(Offset = 40U)]
			get;
		}

		/// <remarks>
		/// Plato path: Axis/Signals/Commutation:Offset at 48
		/// Plato Object Id: 00230009.
		/// </remarks>
		System.Int64 Offset {
			// Offset is the last 8-byte field, so the block ends at 56. AxisSignals places
			// Commutation at 904 and CurrentController at 960, exactly 56 bytes later.
			[TamaRegisterLoad(Offset = 48U)]
			get;
		}

	}

}
