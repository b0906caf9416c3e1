using System;
using Melbenex.Tam.Rlid19;
using Melbenex.Tama.Registers;

namespace Melbenex.Tama.Rlid19 {
	/// <summary>
	/// Collection of all axis related Data of an application 
	/// </summary>
	/// <remarks>
	/// Plato path: Application/Axes.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface ApplicationAxes {

		/// <summary>
		/// Actual Data
		/// </summary>
		/// <remarks>
		/// Plato path: Application/Axes:Actual at 0
		/// </remarks>
		ActualData Actual {
			[TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U, IsAxisSpecific = true)]
			get;
		}

		/// <remarks>
		/// Plato path: Application/Axes:Commanded at 16
		/// </remarks>
		PathPlannerTripplet Commanded {
			// Commanded starts at 16 because ActualData takes 8 + 4 + 4 = 16 bytes. With Commanded
			// the block is 32 bytes, matching the Axes_0 to Axes_1 spacing.
			[TamaRegisterComposite(Offset = 16U, ShadowOffset = 16U, IsAxisSpecific = true)]
			get;
		}

	}

	/// <summary>
	/// Actual Data
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface ActualData {

		/// <summary>
		/// Position is an 8-byte double, so Velocity starts at 8, not 4.
		/// </summary>
		System.Double Position {
			[TamaRegisterLoad(Offset = 0U)]
			get;
			[TamaRegisterStore(Offset = 0U)]
			set;
		}

		System.Single Velocity {
			[TamaRegisterLoad(Offset = 8U)]
			get;
			[TamaRegisterStore(Offset = 8U)]
			set;
		}

		System.Single Error {
			[TamaRegisterLoad(Offset = 12U)]
			get;
			[TamaRegisterStore(Offset = 12U)]
			set;
		}

	}

	/// <summary>
	/// Collection of all axis related Parameters of an application 
	/// </summary>
	/// <remarks>
	/// Plato path: Application/Parameters.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface ApplicationParameters {

		/// <summary>
		/// User defined double parameters.
		/// </summary>
		/// <remarks>
		/// Plato path: Application/Parameters:Doubles at 0
		/// </remarks>
		ITamaArray<System.Double> Doubles {
			// Each array's length sets the next offset. 8 doubles × 8 = 64. 256 floats × 4 = 1024,
			// giving 1088. 16 ints × 4 = 64, giving 1152. 8 booleans × 4 = 32, ending at 1184.
			[TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U, Length = 8)]
			get;
		}

		/// <summary>
		/// User defined float parameters.
		/// </summary>
		/// <remarks>
		/// Plato path: Application/Parameters:Floats at 64
		/// </remarks>
		ITamaArray<System.Single> Floats {
			[TamaRegisterComposite(Offset = 64U, ShadowOffset = 64U, Length = 256)]
			get;
		}

		/// <summary>
		/// User defined int parameters.
		/// </summary>
		/// <remarks>
		/// Plato path: Application/Parameters:Integers at 1088
		/// </remarks>
		ITamaArray<System.Int32> Integers {
			[TamaRegisterComposite(Offset = 1088U, ShadowOffset = 1088U, Length = 16)]
			get;
		}

		/// <summary>
		/// User defined bool parameters.
		/// </summary>
		/// <remarks>
		/// Plato path: Application/Parameters:Booleans at 1152
		/// </remarks>
		ITamaArray<System.Boolean> Booleans {
			// Booleans count as 4 bytes each. Only with that size do the block totals in
			// Application add up.
			[TamaRegisterComposite(Offset = 1152U, ShadowOffset = 1152U, Length = 8)]
			get;
		}

	}

	/// <summary>
	/// Collection of all axis related variables of an application 
	/// </summary>
	/// <remarks>
	/// Plato path: Application/Variables.
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface ApplicationVariables {

		/// <summary>
		/// Application defined double Variables.
		/// </summary>
		/// <remarks>
		/// Plato path: Application/Variables:Doubles at 0
		/// </remarks>
		ITamaArray<System.Double> Doubles {
			// The same sizing applies here. 64 bytes of doubles, then 32 floats × 4 = 128 ending
			// at 192. 8 ints × 4 = 32 ending at 224, and 8 booleans × 4 = 32 ending at 256. That
			// is where Tables starts (41216 + 256 = 41472).
			[TamaRegisterComposite(Offset = 0U, ShadowOffset = 0U, Length = 8)]
			get;
		}

		/// <remarks>
		/// Plato path: Application/Variables:Floats at 64
		/// </remarks>
		ITamaArray<System.Single> Floats {
			[TamaRegisterComposite(Offset = 64U, ShadowOffset = 64U, Length = 32)]
			get;
		}

		/// <remarks>
		/// Plato path: Application/Variables:Integers at 192
		/// </remarks>
		ITamaArray<System.Int32> Integers {
			[TamaRegisterComposite(Offset = 192U, ShadowOffset = 192U, Length = 8)]
			get;
		}

		/// <remarks>
		/// Plato path: Application/Variables:Booleans at 224
		/// </remarks>
		ITamaArray<System.Boolean> Booleans {
			[TamaRegisterComposite(Offset = 224U, ShadowOffset = 224U, Length = 8)]
			get;
		}

	}

}
