namespace Melbenex.Tama.Rlid17
{
	using Melbenex.Tam.Registers;
	using Melbenex.TriaLink;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// The RLD between TAMA and the FPGA.
	/// </summary>
	public interface Tama
	{

		/// <summary>
		/// CodeMemory 
		/// </summary>
		ITamaArray<int> CodeMemory { [TamaRegisterComposite(Offset = 0x0000, ShadowOffset = 0x0000, Length = 10000)] get; }

		/// <summary>
		/// Status variable
		/// </summary>
		TamaVirtualMachineState AsynchronousVirtualMachineState { [TamaRegisterLoad(Offset = 0x9C40)] get; }

		/// <summary>
		/// Variable
		/// </summary>
		int AsynchronousMainCommand { [TamaRegisterLoad(Offset = 0x9C44)] get; [TamaRegisterStore(Offset = 0x9C44)] set; }

		/// <summary>
		/// Variable
		/// </summary>
		int AsynchronousMainState { [TamaRegisterLoad(Offset = 0x9C48)] get; [TamaRegisterStore(Offset = 0x9C48)] set; }

		/// <summary>
		/// Variable
		/// </summary>
		int AsynchronousStackOffset { [TamaRegisterLoad(Offset = 0x9C4C)] get; }

		/// <summary>
		/// Status variable
		/// </summary>
		TamaVirtualMachineState IsochronousVirtualMachineState { [TamaRegisterLoad(Offset = 0x9C50)] get; }

		/// <summary>
		/// Variable
		/// </summary>
		int IsochronousMainCommand { [TamaRegisterLoad(Offset = 0x9C54)] get; [TamaRegisterStore(Offset = 0x9C54)] set; }

		/// <summary>
		/// Variable
		/// </summary>
		int IsochronousMainState { [TamaRegisterLoad(Offset = 0x9C58)] get; [TamaRegisterStore(Offset = 0x9C58)] set; }

		/// <summary>
		/// Variable
		/// </summary>
		int IsochronousStackOffset { [TamaRegisterLoad(Offset = 0x9C5C)] get; }

	}
}
