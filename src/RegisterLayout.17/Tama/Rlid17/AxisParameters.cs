namespace Melbenex.Tama.Rlid17 
{
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Axis parameters.
	/// </summary>
	public interface AxisParameters
	{
		/// <summary>
		/// Parameters associated to the environment.
		/// </summary>
		EnvironmentParameter Environment
		{
			// Environment occupies 0 to 136, which covers its last register, PositionResolutionH,
			// at 128 plus 8 bytes for the double.
			[TamaRegisterComposite(Offset = 0, ShadowOffset = 0)]
			get;
		}

		/// <summary>
		/// Parameters for path planner.
		/// </summary>
		PathPlannerParameter PathPlanner
		{
			[TamaRegisterComposite(Offset = 136, ShadowOffset = 136)]
			get;
		}

		/// <summary>
		/// Parameters of position controller.
		/// </summary>
		PositionControllerParameter PositionController
		{
			[TamaRegisterComposite(Offset = 176, ShadowOffset = 176)]
			get;
		}

		/// <summary>
		/// The angle search parameter.
		/// </summary>
		AngleSearchParameter AngleSearch
		{
			// AngleSearch is squeezed into 24 bytes, between 344 and CurrentController at 368.
			[TamaRegisterComposite(Offset = 344, ShadowOffset = 344)]
			get;
		}

		/// <summary>
		/// Parameters for current controller.
		/// </summary>
		CurrentControllerParameter CurrentController
		{
			// CurrentController starts at 368 and its parameter block is 24 bytes, so this layout
			// ends at 392.
			[TamaRegisterComposite(Offset = 368, ShadowOffset = 368)]
			get;
		}
	}
}
