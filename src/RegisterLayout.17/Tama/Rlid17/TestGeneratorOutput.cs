namespace Melbenex.Tama.Rlid17
{
	using System.ComponentModel;
	using Melbenex.Tama.Registers;
	using Melbenex.Tam.Registers;


	/// <summary>
	/// Output of test signal generator.
	/// </summary>
	public interface TestGeneratorOutput
	{
		/// <summary>
		/// Test signal.
		/// </summary>
		float TestSignal { [TamaRegisterLoad(Offset = 0x0000)] get; }

		/// <summary>
		/// Test signal frame count.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int TestSignalFrameCount { [TamaRegisterLoad(Offset = 0x0004)] get; }
	}
}
