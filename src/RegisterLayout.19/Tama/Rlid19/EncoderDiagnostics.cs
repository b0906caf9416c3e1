namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Cyclic diagnostic signals of the selected encoder.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EncoderDiagnostics
    {

		/// <summary>
		/// Internal diagnostic state of the encoder subsystem.
		/// </summary>
		int State {
            [TamaRegisterLoad(Offset = 0)]
            get; }

		/// <summary>
		/// Encoder error mask showing which error is aggregated to ERROR_ENCODER.
		/// </summary>
		int ErrorMask {
            [TamaRegisterLoad(Offset = 4)]
            get; }

		/// <summary>
		/// Nameplate value of the resolution of the secondary encoder.
		/// </summary>
		/// <remarks>
		/// Value read is in units of counts.
		/// </remarks>
		long NameplateComm {
            [TamaRegisterLoad(Offset = 8)]
            get; }

		/// <summary>
		/// Nameplate value of the resolution of the primary encoder.
		/// </summary>
		/// <remarks>
		/// Value read is in units of counts.
		/// </remarks>
		long NameplatePos {
            [TamaRegisterLoad(Offset = 16)]
            get; }

		/// <summary>
		/// Count value from MIC Number of counts since the last initialization. Must only be considered if the Countmark is set to valid.
		/// </summary>
		/// <remarks>
		/// Value read is in units of counts.
		/// </remarks>
		long CountAnalog {
            [TamaRegisterLoad(Offset = 24)]
            get; }

		/// <summary>
		/// Counter read from the MIC out of the microcontroller to the FPGA.
		/// </summary>
		/// <remarks>
		/// Value read is in units of counts.
		/// </remarks>
		long OffsetAnalog {
            [TamaRegisterLoad(Offset = 32)]
            get; }

		/// <summary>
		/// Internal diagnostic value showing down-sampling of the analog encoder.
		/// </summary>
		int Downsampling {
            [TamaRegisterLoad(Offset = 40)]
            get; }

		/// <summary>
		/// Returns <see langword="true"/> if a serial encoder is selected.
		/// </summary>
		bool IsSerialEncoder {
            [TamaRegisterLoad(Offset = 44)]
            get; }

		/// <summary>
		/// Manually set encoder position value. This command is only available to set during start up when the axis is disabled, must be applied before enabling the axis.
		/// </summary>
		double InitSetPosition {
            [TamaRegisterLoad(Offset = 48)]
            get; }

		/// <summary>
		/// <para>Encoder resolution in increment value.</para>
		/// <para>Encoder resolution in analog sine/cosine encoder value.</para>
		/// <para>Analog encoder error correction In/Out offset value.</para>
		/// </summary>
		double Resolution {
            [TamaRegisterLoad(Offset = 56)]
            get; }

		/// <summary>
		/// Analog Encoder sine/cosine correlating from A-phase correlating to B-phase.
		/// </summary>
		/// <remarks>
		/// Value read is in units of counts.
		/// </remarks>
		int CountErrorPhaseA {
            [TamaRegisterLoad(Offset = 64)]
            get; }

		/// <summary>
		/// Analog Encoder sine/cosine correlating from B-phase correlating to A-phase.
		/// </summary>
		/// <remarks>
		/// Value read is in units of counts.
		/// </remarks>
		int CountErrorPhaseB {
            [TamaRegisterLoad(Offset = 68)]
            get; }

    }
}
