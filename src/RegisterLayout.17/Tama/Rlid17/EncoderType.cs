namespace Melbenex.Tama.Rlid17 
{
	/// <summary>
	/// Method to compute the commutation angle.
	/// </summary>
	public enum EncoderType
	{
		/// <summary>
		/// No incremental encoder used
		/// </summary>
		None,

		/// <summary>
		/// Reserved for future use (incremental encoder with serial links)
		/// </summary>
		Digital = 1,

		/// <summary>
		/// Reserved for future use (incremental encoder with sine/cosine tracks)
		/// </summary>
		Analog = 4
	}
}
