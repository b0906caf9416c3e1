namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Commutation commands addressed by the axis controller.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface CommutationCommands
    {

        #region Commutation Commands
        /// <summary>
		/// Current commutation command.
		/// </summary>
		CommutationCommandType Command {
            [TamaRegisterLoad(Offset = 0)]
            get; [TamaRegisterStore(Offset = 0)]
            set; }

		/// <summary>
		/// Injected position delay to compensate for PWM and current signal shifts [ms].
		/// </summary>
		float DelayPosition {
            [TamaRegisterLoad(Offset = 4)]
            get; [TamaRegisterStore(Offset = 4)]
            set; }

		/// <summary>
		/// Injected current delay to for compensation for PWM and current signal shifts [ms].
		/// </summary>
		float DelayCurrent {
            [TamaRegisterLoad(Offset = 8)]
            get; [TamaRegisterStore(Offset = 8)]
            set; }

		/// <summary>
		/// Injected electric angle [deg].
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		float InjectedAngle {
            [TamaRegisterLoad(Offset = 12)]
            get; }
        #endregion
    }
}
