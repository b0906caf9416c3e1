namespace Melbenex.Tama.Rlid19 {
	using System;
	using System.CodeDom.Compiler;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// EtherCAT diagnostics.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EthercatSignals
    {

		/// <summary>
		/// EtherCAT states.
		/// </summary>
		EthercatStateStruct States {
            [TamaRegisterComposite(Offset =  0, ShadowOffset =  0)]
            get; }

		/// <summary>
		/// EtherCAT link and PLL state, image of EtherCAT LPS register ST_LPS_Struct.
		/// </summary>
		LinkPllStruct LinkPll {
            [TamaRegisterComposite(Offset = 16, ShadowOffset = 16)]
            get; }

		/// <summary>
		/// EtherCAT cyclic Patameter Data Object T_ECAT_PDO_SIZE_ST_IN_1C12 in 0x300 bytes (4 uint32_t), to be mapped. Size must be adapted if required. Subindex [0] must be 4 if this feature is used.
		/// </summary>
		EthercatCyclic Cyclic {
            [TamaRegisterComposite(Offset =  80, ShadowOffset =  80)]
            get; }

		/// <summary>
		/// Debug mailbox (20 uint32_t).
		/// </summary>
		ITamaReadOnlyArray<int> Debug {
            [TamaRegisterComposite(Offset = 768, ShadowOffset = 768, Length = 20)]
            get; }

    }
}
