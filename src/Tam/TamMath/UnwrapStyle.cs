namespace Melbenex.TamMath {
	/// <summary>
	/// Specifies how a vector of phase angles is post-processed.
	/// </summary>
	public enum UnwrapStyle {
		/// <summary>The angles are left in the range of the phase, (-PI, PI].</summary>
		None = 0,

		/// <summary>Jumps of more than PI between neighbours are removed, so the curve is continuous.</summary>
		Unwrap = 1,

		/// <summary>Same as <see cref="Unwrap"/>.</summary>
		Continuous = Unwrap,

		/// <summary>The angles are mapped to the range (-2 PI, 0].</summary>
		Limit = 2,
	}
}
