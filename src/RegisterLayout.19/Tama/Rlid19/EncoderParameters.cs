namespace Melbenex.Tama.Rlid19 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Encoder parameters.
	/// Size tested: 48 (0x30.)
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EncoderParameters
    {

        #region Encoder
        /// <summary>
		/// Encoder Type.
		/// Note: changing this value results in <see cref="EncoderModificationReset"/>.
		/// </summary>
		EncoderType Type {
            [TamaRegisterLoad(Offset = 0)]
            get; [TamaRegisterStore(Offset = 0)]
            set; }

		/// <summary>
		/// Inverts the direction of the encoder.
		/// </summary>
		bool InvertDirection {
            [TamaRegisterLoad(Offset = 4)]
            get; [TamaRegisterStore(Offset = 4)]
            set; }

		/// <summary>
		/// Linear load pitch (size of one linear load revolution) value.
		/// </summary>
		double Pitch {
            [TamaRegisterLoad(Offset = 8)]
            get; [TamaRegisterStore(Offset = 8)]
            set; }

		/// <summary>
		/// Data format of encoder interface. Element 0 defines the shift from encp1: A_POS := tvalue_sample[encp1] / 2^a0;
		/// </summary>
		ITamaArray<int> DataFormat {
            [TamaRegisterComposite(Offset = 16, ShadowOffset = 16, Length = 4)]
            get; }

		/// <summary>
		/// Filter value for the speed filter. Time constant of the tracking filter implemented in the speed channel of the encoder, used to filter the actual values of the velocity.
		/// </summary>
		float VelocityFilterT1 {
            [TamaRegisterLoad(Offset = 32)]
            get; [TamaRegisterStore(Offset = 32)]
            set; }

		/// <summary>
		/// Distance over which the backlash compensation is performed.
		/// </summary>
		float BacklashDistance {
            [TamaRegisterLoad(Offset = 36)]
            get; [TamaRegisterStore(Offset = 36)]
            set; }

		/// <summary>
		/// Time over which the backlash compensation is performed.
		/// </summary>
		float BacklashDuration {
            [TamaRegisterLoad(Offset = 40)]
            get; [TamaRegisterStore(Offset = 40)]
            set; }

		/// <summary>
		/// Not used.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool Pad1 {
            [TamaRegisterLoad(Offset = 44)]
            get; }
        #endregion Encoder
    }
}
