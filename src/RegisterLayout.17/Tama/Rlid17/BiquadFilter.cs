namespace Melbenex.Tama.Rlid17 
{
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Infinite impulse response filter.
	/// </summary>
	///
	/// <remarks>The digital filter is described by a complex polynom and a complex poles both will be
	/// associated with it conjugates. Both are represented by a natural frequency and a damping
	/// factor. The two pairs infer a bi-quadratic characteristic polynomial. Describing the same
	/// polynom, filters represented by a pair of complex poles can be excited into oscillation
	/// whereas filters represented by a pair of complex zeros act as are band-stop filters. Select
	/// the parameters set describing zeros if damping factors are below 1. Choose the poles set if
	/// there are more than one damping factor is greater than 1.0. 
	/// </remarks>
	public interface BiquadFilter
	{
		/// <summary>
		/// Type of the filter.
		/// </summary>
		FilterType FilterType
		{
			// FilterType is stored as a 4-byte value at offset 0. All five fields are 4 bytes
			// wide, and the pad brings the block to 24 bytes.
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}
		
		/// <summary>
		/// Gets or sets the edge frequency at which the zero or pole occurs.
		/// </summary>
		float EdgeFrequency1
		{
			// EdgeFrequency1 and DampingFactor1 describe the first zero or pole pair.
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}

		/// <summary>
		/// Gets or sets the damping factor of the filter.
		/// </summary>
		float DampingFactor1
		{
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}

		/// <summary>
		/// Gets or sets the edge frequency at which the zero or pole occurs.
		/// </summary>
		float EdgeFrequency2
		{
			// EdgeFrequency2 and DampingFactor2 describe the second pair. Both pairs are read
			// according to FilterType.
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}

		/// <summary>
		/// Gets or sets the damping factor of the filter.
		/// </summary>
		float DampingFactor2
		{
			[TamaRegisterLoad(Offset = 16)]
			get;
			[TamaRegisterStore(Offset = 16)]
			set;
		}

		/// <summary>
		/// Alignment pad to 24 bytes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad
		{
			// The pad has no setter because it only keeps the 24-byte stride. Nothing should ever
			// be written to it.
			[TamaRegisterLoad(Offset = 20)]
			get;
		}
	}
}
