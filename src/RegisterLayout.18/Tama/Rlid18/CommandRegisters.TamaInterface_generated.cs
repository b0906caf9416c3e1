namespace Melbenex.Tama.Rlid18
{
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToTama.xsl", "24974")]
	public interface Tama
	{
		
		Melbenex.Tama.Registers.ITamaArray<int> CodeMemory
		{
			[Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(Offset=0, ShadowOffset=0, Length=10000)]
			get;
		}
		
		Melbenex.TriaLink.TamaVirtualMachineState AsynchronousVirtualMachineState
		{
			[Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=40000)]
			get;
		}
		
		int AsynchronousMainCommand
		{
			[Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=40004)]
			get;
			[Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=40004)]
			set;
		}
		
		int AsynchronousMainState
		{
			[Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=40008)]
			get;
			[Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=40008)]
			set;
		}
		
		int AsynchronousStackOffset
		{
			[Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=40012)]
			get;
		}
		
		Melbenex.TriaLink.TamaVirtualMachineState IsochronousVirtualMachineState
		{
			[Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=40016)]
			get;
		}
		
		int IsochronousMainCommand
		{
			[Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=40020)]
			get;
			[Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=40020)]
			set;
		}
		
		int IsochronousMainState
		{
			[Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=40024)]
			get;
			[Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=40024)]
			set;
		}
		
		int IsochronousStackOffset
		{
			[Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=40028)]
			get;
		}
	}
}
