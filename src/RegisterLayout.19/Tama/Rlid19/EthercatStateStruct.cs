namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// No summary for EthercatStateStruct.
	/// Size tested: 16 (0x10.)
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EthercatStateStruct
    {

		/// <summary>
		/// No summary for ALEvent.
		/// </summary>
		int ALEvent {
            [TamaRegisterLoad(Offset = 0)]
            get; }

		/// <summary>
		/// No summary for LinkStateActual.
		/// </summary>
		int LinkStateActual {
            [TamaRegisterLoad(Offset = 4)]
            get; }

		/// <summary>
		/// No summary for SynchronizationMode.
		/// </summary>
		int SynchronizationMode {
            [TamaRegisterLoad(Offset = 8)]
            get; }

		/// <summary>
		/// No summary for SuppressNextEvent.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int SuppressNextEvent {
            [TamaRegisterLoad(Offset = 12)]
            get; }

    }
}
