namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Elements of the Vector representing the Phase-to-Phase Voltages. All Values range from 0.0 to 1.0
	/// Size tested: 32 (0x20.)
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface DesiredRatio
    {

		/// <summary>
		/// The alpha component of the vector.
		/// </summary>
		float Alpha {
            [TamaRegisterLoad(Offset = 0)]
            get; }

		/// <summary>
		/// The beta component of the vector.
		/// </summary>
		float Beta {
            [TamaRegisterLoad(Offset = 4)]
            get; }

		/// <summary>
		/// The r component of the vector.
		/// </summary>
		float R {
            [TamaRegisterLoad(Offset = 8)]
            get; }

		/// <summary>
		/// The u component of the vector.
		/// </summary>
		float U {
            [TamaRegisterLoad(Offset = 12)]
            get; }

		/// <summary>
		/// The v component of the vector.
		/// </summary>
		float V {
            [TamaRegisterLoad(Offset = 16)]
            get; }

		/// <summary>
		/// The w component of the vector.
		/// </summary>
		float W {
            [TamaRegisterLoad(Offset = 20)]
            get; }

		/// <summary>
		/// The modulation index.
		/// </summary>
		float M {
            [TamaRegisterLoad(Offset = 24)]
            get; }

		/// <summary>
		/// The selected pwm mode.
		/// </summary>
		uint PwmMode {
            [TamaRegisterLoad(Offset = 28)]
            get; }

    }
}
