namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama;

	/// <summary>
	/// Enabling method.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public enum EnablingMethod {

		/// <summary>
		/// Phasing must take place for every Axis Enable Signal.
		/// </summary>
		ForcePhasing = 0,

		/// <summary>
		/// Execute a phasing based on actual conditions.
		/// </summary>
		Automatic = 1,

		/// <summary>
		/// Enabling is blocked until the axis is phased.
		/// </summary>
		NoPhasing = 2,

		/// <summary>
		/// Use an absolute encoder for initialization.
		/// </summary>
		AbsoluteEncoder = 6,

		/// <summary>
		/// Use an absolute encoder for initialization, and store the offset to ensure only one clock interrupt is lost during reboot (primarily meaningful for embedded Clever-Backer, others might encounter electrical changes to the motor BEMF). This method has therefore the most predictable electrical zero phase angle position change.
		/// </summary>
		AbsoluteEncoderOffsetEncoder = 7,

		/// <summary>
		/// Use an absolute encoder for initialization, and store the offset to ensure only one clock interrupt is lost during reboot (primarily meaningful for embedded Clever-Backer, others might encounter electrical changes to the motor BEMF). This method has therefore minimal change to the electrical zero phase angle.
		/// </summary>
		AbsoluteEncoderOffsetDrive = 8
	}
}
