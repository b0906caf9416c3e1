namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Encoder Commands block.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EncoderCommands
    {

        #region Encoder Commands
        /// <summary>
		/// Direct input of the position value to the secondary encoder, if <see cref="IsInjecting"/> flag is set.
		/// </summary>
		float InjectedPosition {
            [TamaRegisterLoad(Offset = 0)]
            get; [TamaRegisterStore(Offset = 0)]
            set; }

		/// <summary>
		/// Not used.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
            [TamaRegisterLoad(Offset = 4)]
            get; }

        #endregion Encoder Commands
    }
}
