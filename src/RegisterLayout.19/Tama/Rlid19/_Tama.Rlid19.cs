namespace Melbenex.Tama.Rlid19
{
	using System;
	using Melbenex.Tam.Registers;

	/// <summary>
	/// Modulo translation
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface ModuloTranslation
	{
		/// <summary>Position translation increments 31bit [inc]</summary>
		Int32 Counts
		{
			[Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = 0)]
			get;
		}
		/// <summary>Identifies if type of the translation data</summary>
		Int32 Ident
		{
			[Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = 4)]
			get;
		}
	}

	/// <summary>
	/// RCT translation
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface RCTtPositionTranslation
	{
		/// <summary>Position double translation usage [-]</summary>
		Double F40Translation
		{
			[Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset = 0)]
			get;
			[Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset = 0)]
			set;
		}
		/// <summary>Modulo translation usage [-]</summary>
		ModuloTranslation ModuloTranslation
		{
			[Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset = 8, ShadowOffset = 8)]
			get;
		}
	}
}
