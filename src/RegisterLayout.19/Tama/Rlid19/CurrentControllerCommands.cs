namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Current controller commands.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface CurrentControllerCommands
    {

        #region Current Controller Commands
        /// <summary>
		/// Writing 1 will transfer the non-RT parameter set of the current controller to the realtime environment.
		/// </summary>
		bool CommitParameter {
            [TamaRegisterLoad(Offset = 0)]
            get; [TamaRegisterStore(Offset = 0)]
            set; }

		/// <summary>
		/// Direct d-Component of current controller injection, setting the desired current directly. Writing to this value will take effect only if 'InjectingDirect' are set in the 'CurrentControllerCommands' flags.  Reading this value will return the desired d-current.
		/// </summary>
		float InjectedId {
            [TamaRegisterLoad(Offset = 4)]
            get; [TamaRegisterStore(Offset = 4)]
            set; }

		/// <summary>
		/// Direct q-Component of current controller injection, setting the desired current directly. Writing to this value will take effect only if 'InjectingDirect' are set in the 'CurrentControllerCommands' flags. Reading this value will return the desired q-current.
		/// </summary>
		float InjectedIq {
            [TamaRegisterLoad(Offset = 8)]
            get; [TamaRegisterStore(Offset = 8)]
            set; }

		/// <summary>
		/// Direct d-Component of voltage injection. Writing to this value will take effect only if 'InjectingDirect' are set in the 'CurrentControllerCommands' flags.  Reading this value will return the desired d-voltage.
		/// </summary>
		float InjectedUd {
            [TamaRegisterLoad(Offset = 12)]
            get; [TamaRegisterStore(Offset = 12)]
            set; }

		/// <summary>
		/// Direct q-Component of voltage injection. Writing to this value will take effect only if 'InjectingDirect' are set in the 'CurrentControllerCommands' flags.  Reading this value will return the desired q-voltage.
		/// </summary>
		float InjectedUq {
            [TamaRegisterLoad(Offset = 16)]
            get; [TamaRegisterStore(Offset = 16)]
            set; }

		/// <summary>
		/// Padding alignment
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
            [TamaRegisterLoad(Offset = 20)]
            get; }
        #endregion
    }
}
