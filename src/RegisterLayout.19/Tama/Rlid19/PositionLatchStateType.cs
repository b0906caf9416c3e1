namespace Melbenex.Tama.Rlid19
{
	/// <summary>
	/// State of the position latch unit
	/// </summary>
	public enum PositionLatchStateType
	{
		/// <summary>
		/// Disabled
		/// </summary>
		Disabled = 0,

		/// <summary>
		/// The latch is preparing
		/// </summary>
		Preparing = 1,

		/// <summary>
		/// Waiting for trigger
		/// </summary>
		Search = 2,

		/// <summary>
		/// Trigger found
		/// </summary>
		Found = 3,

		/// <summary>
		/// Trigger preparation error
		/// </summary>
		Error = 4,
	}
}
