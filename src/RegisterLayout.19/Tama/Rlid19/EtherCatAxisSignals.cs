namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// EtherCAT axis simple dual ported memory. Starts wit T_ECAT_INTERN_BASE = 0x210. Is defined as PDO 0x1010.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EtherCatAxisSignals
    {

		/// <summary>
		/// Integrated faults and errors.
		/// </summary>
		int ErrorCombined {
            [TamaRegisterLoad(Offset = 0)]
            get; }

		/// <summary>
		/// Control word CiA402.
		/// </summary>
		int ControlWord {
            [TamaRegisterLoad(Offset = 4)]
            get; }

		/// <summary>
		/// Actual mode of operation CiA402.
		/// </summary>
		int ModeOfOperationDisplay {
            [TamaRegisterLoad(Offset = 8)]
            get; }

		/// <summary>
		/// Actual position in user units.
		/// </summary>
		int PositionActualInc {
            [TamaRegisterLoad(Offset = 12)]
            get; }

		/// <summary>
		/// Actual velocity in user units.
		/// </summary>
		int VelocityActualInc {
            [TamaRegisterLoad(Offset = 16)]
            get; }

		/// <summary>
		/// Actual torque in user units.
		/// </summary>
		int TorqueActualInc {
            [TamaRegisterLoad(Offset = 20)]
            get; }

		/// <summary>
		/// Desired/Target position.
		/// </summary>
		double TargetPosition {
            [TamaRegisterLoad(Offset = 24)]
            get; }

		/// <summary>
		/// Target position in user units.
		/// </summary>
		int TargetPositionInc {
            [TamaRegisterLoad(Offset = 32)]
            get; }

		/// <summary>
		/// Desired/Target velocity.
		/// </summary>
		float TargetVelocity {
            [TamaRegisterLoad(Offset = 36)]
            get; }

		/// <summary>
		/// Target velocity in user units.
		/// </summary>
		int TargetVelocityInc {
            [TamaRegisterLoad(Offset = 40)]
            get; }

		/// <summary>
		/// CiA402 error, Euromap 92 compatible.
		/// </summary>
		int ErrorCode {
            [TamaRegisterLoad(Offset = 44)]
            get; }

		/// <summary>
		/// Header of the feed constant in CiA to Tama converted form.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int FeedConstantHeader {
            [TamaRegisterLoad(Offset = 48)]
            get; }

		/// <summary>
		/// Feed constant used to convert inc to double in void FIRMWARECALL TamaIStrategy2EtherCat::SetEtherCat.
		/// </summary>
		int FeedConstant {
            [TamaRegisterLoad(Offset = 52)]
            get; }

		/// <summary>
		/// Not used.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad {
            [TamaRegisterLoad(Offset = 56)]
            get; }

		/// <summary>
		/// Desired/Target mode.
		/// </summary>
		int ModeOfOperationCmd {
            [TamaRegisterLoad(Offset = 60)]
            get; }

		/// <summary>
		/// Target position error value.
		/// </summary>
		float TargetPositionError {
            [TamaRegisterLoad(Offset = 64)]
            get; }

		/// <summary>
		/// Not used.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad2 {
            [TamaRegisterLoad(Offset = 68)]
            get; }

    }
}
