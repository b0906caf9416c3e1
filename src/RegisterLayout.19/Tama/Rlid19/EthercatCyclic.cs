namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// No summary for EthercatCyclic.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EthercatCyclic
    {

		/// <summary>
		/// No summary for Pdo1c12.
		/// </summary>
		ITamaReadOnlyArray<int> Pdo1c12 {
            [TamaRegisterComposite(Offset =    0, ShadowOffset =    0, Length = 4)]
            get; }

		/// <summary>
		/// No summary for Pdo1c13.
		/// </summary>
		ITamaReadOnlyArray<int> Pdo1c13 {
            [TamaRegisterComposite(Offset =   16, ShadowOffset =   16, Length = 4)]
            get; }

		/// <summary>
		/// No summary for Extensions0.
		/// </summary>
		ExtensionDefinition Extensions_0 {
            [TamaRegisterComposite(Offset =   32, ShadowOffset =   32)]
            get; }

		/// <summary>
		/// No summary for Extensions1.
		/// </summary>
		ExtensionDefinition Extensions_1 {
            [TamaRegisterComposite(Offset =  140, ShadowOffset =  140)]
            get; }

		/// <summary>
		/// No summary for Extensions2.
		/// </summary>
		ExtensionDefinition Extensions_2 {
            [TamaRegisterComposite(Offset =  248, ShadowOffset =  248)]
            get; }

		/// <summary>
		/// No summary for Extensions3.
		/// </summary>
		ExtensionDefinition Extensions_3 {
            [TamaRegisterComposite(Offset =  356, ShadowOffset =  356)]
            get; }

		/// <summary>
		/// No summary for FromMaster.
		/// </summary>
		ITamaReadOnlyArray<int> FromMaster {
            [TamaRegisterComposite(Offset =  464, ShadowOffset =  464, Length = 24)]
            get; }

		/// <summary>
		/// No summary for ToMaster.
		/// </summary>
		ITamaReadOnlyArray<int> ToMaster {
            [TamaRegisterComposite(Offset =  560, ShadowOffset =  560, Length = 32)]
            get; }

    }
}
