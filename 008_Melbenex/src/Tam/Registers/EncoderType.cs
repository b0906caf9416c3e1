namespace Melbenex.Tam.Registers {
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Defines the accepted encoder types.
	/// </summary>
	[Obsolete("Use the Melbenex.Tam.Modules.EncoderType enumeration from the ModuleCatalog library."), 
	EditorBrowsable(EditorBrowsableState.Never)]
	public enum EncoderType {
		/// <summary>
		/// No encoder.
		/// </summary>
		NoEncoder = 0,

		/// <summary>
		/// Digital encoder.
		/// </summary>
		Digital1 = 1,

		/// <summary>
		/// Digital encoder.
		/// </summary>
		Digital2 = 2,
   
		/// <summary>
		/// Analog encoder.
		/// </summary>
		Analog = 3,
	}
}
