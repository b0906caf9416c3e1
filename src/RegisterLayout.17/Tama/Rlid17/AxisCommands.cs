namespace Melbenex.Tama.Rlid17 
{
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Axis commands.
	/// </summary>
	public interface AxisCommands
	{
		/// <summary>
		/// General commands.
		/// </summary>
		GeneralAxisCommands General
		{
			// Composite offsets are relative to the start of this block, and each one must equal
			// the previous offset plus the size of the previous sub-block. General therefore spans
			// 0 to 40, matching its 40-byte pad.
			[TamaRegisterComposite(Offset = 0, ShadowOffset = 0)]
			get;
		}

		/// <summary>
		/// Commands for the path planner.
		/// </summary>
		PathPlannerCommands PathPlanner
		{
			// PathPlanner starts at 40 and runs up to PositionController at 88. Growing either
			// block means shifting every offset that follows it.
			[TamaRegisterComposite(Offset = 40, ShadowOffset = 40)]
			get;
		}

		/// <summary>
		/// Commands for the position controller.
		/// </summary>
		PositionControllerCommands PositionController
		{
			[TamaRegisterComposite(Offset = 88, ShadowOffset = 88)]
			get;
		}

		/// <summary>
		/// Commands for the origin translation.
		/// </summary>
		OriginTranslationCommands OriginTranslation
		{
			// OriginTranslation occupies 96 to 112, which gives it 16 bytes.
			[TamaRegisterComposite(Offset = 96, ShadowOffset = 96)]
			get;
		}

		/// <summary>
		/// Commands for the current controller.
		/// </summary>
		CurrentControllerCommands CurrentController
		{
			[TamaRegisterComposite(Offset = 112, ShadowOffset = 112)]
			get;
		}

		/// <summary>
		/// Commands for the test signal generator.
		/// </summary>
		TestGeneratorCommands TestGenerator
		{
			// TestGenerator is the last block here, so its size is bounded only by whatever layout
			// contains AxisCommands.
			[TamaRegisterComposite(Offset = 128, ShadowOffset = 128)]
			get;
		}
	}
}
