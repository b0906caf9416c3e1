namespace Melbenex.Tama.Rlid17
{
	using System.ComponentModel;
	using Melbenex.Tama.Registers;
	using Melbenex.Tam.Registers;


	/// <summary>
	/// Commands for test signal generator.
	/// </summary>
	public interface TestGeneratorCommands
	{
		/// <summary>
		/// Test signal mode.
		/// </summary>
		TestSignalCommand Command { [TamaRegisterLoad(Offset = 0x0000)] get; [TamaRegisterStore(Offset = 0x0000)] set; }

		/// <summary>
		/// Frequency.
		/// </summary>
		float Frequency { [TamaRegisterLoad(Offset = 0x0004)] get; [TamaRegisterStore(Offset = 0x0004)] set; }

		/// <summary>
		/// Amplitude.
		/// </summary>
		float Amplitude { [TamaRegisterLoad(Offset = 0x0008)] get; [TamaRegisterStore(Offset = 0x0008)] set; }

		/// <summary>
		/// Signal offset.
		/// </summary>
		float SignalOffset { [TamaRegisterLoad(Offset = 0x000c)] get; [TamaRegisterStore(Offset = 0x000c)] set; }

		/// <summary>
		/// Ramp angle.
		/// </summary>
		float Angle { [TamaRegisterLoad(Offset = 0x0010)] get; [TamaRegisterStore(Offset = 0x0010)] set; }

		/// <summary>
		/// Frame size.
		/// </summary>
		int FrameSize { [TamaRegisterLoad(Offset = 0x0014)] get; [TamaRegisterStore(Offset = 0x0014)] set; }

		/// <summary>
		/// RampTime.
		/// </summary>
		float RampTime { [TamaRegisterLoad(Offset = 0x0018)] get; [TamaRegisterStore(Offset = 0x0018)] set; }
		#region padding: 0x20
		/// <summary>
		/// Pad holds the last four bytes at 0x1C, so the block runs from 0x00 to 0x20, which is 32
		/// bytes, as the region name says. It is read-only and hidden from the editor because it
		/// carries no command. Any register added here must keep the block at 0x20 bytes or change
		/// this padding.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad { [TamaRegisterLoad(Offset = 0x001c)] get; }
		#endregion
	}
}
