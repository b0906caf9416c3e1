namespace Melbenex.Tama.Rlid19
{
	/// <summary>
	/// Source of the trigger of the position latch feature
	/// </summary>
	public enum GlobalSource
	{
		/// <summary>
		/// Latch input is the encoderIndex
		/// </summary>
		Index = 1,

		/// <summary>
		/// Latch input is the enc io 0
		/// </summary>
		EncIn0 = 2,

		/// <summary>
		/// Latch input is the enc io 1
		/// </summary>
		EncIn1 = 3,

		/// <summary>
		/// Latch input is the enc io 2
		/// </summary>
		EncIn2 = 4,

		/// <summary>
		/// Latch input is the enc io 3
		/// </summary>
		EncIn3 = 5,
	}
}
