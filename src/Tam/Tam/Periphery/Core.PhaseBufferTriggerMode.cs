using System.CodeDom.Compiler;
using Melbenex.Tam.Periphery;

namespace Melbenex.Tam.Periphery {
	/// <summary>
	/// Trigger mode.
	///     
	///             This value defines the behavior for the encoder phase buffer.
	///             
	/// </summary>
	[GeneratedCode("PeripheryRegistersToCsharp.xsl", "24974")]
	public enum PhaseBufferTriggerMode {
		/// <summary>
		/// Immediate start.
		///         
		/// </summary>
		Immediate = 0,

		/// <summary>
		/// External start.
		///         
		/// </summary>
		External = 1,
	}
}
