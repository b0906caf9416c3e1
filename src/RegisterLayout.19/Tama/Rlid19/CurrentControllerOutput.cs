namespace Melbenex.Tama.Rlid19 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// The current signals.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface CurrentControllerOutput
    {

		/// <summary>
		/// Current feed forward voltage, output back EMF compensation.
		/// </summary>
		float FeedForwardVoltage {
            [TamaRegisterLoad(Offset = 0)]
            get; }

		/// <summary>
		/// Desired current value of d current controller.
		/// </summary>
		float DesiredCurrentD {
            [TamaRegisterLoad(Offset = 4)]
            get; }

		/// <summary>
		/// Actual current value of d current controller.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use actualCurrent.D instead.", false)]
		float ActualCurrentD {
            [TamaRegisterLoad(Offset = 8)]
            get; }

		/// <summary>
		/// d-current error.
		/// </summary>
		float CurrentErrorD {
            [TamaRegisterLoad(Offset = 8)]
            get; }

		/// <summary>
		/// Desired voltage value of d current controller.
		/// </summary>
		float DesiredVoltageD {
            [TamaRegisterLoad(Offset = 12)]
            get; }

		/// <summary>
		/// Desired current value of q current controller.
		/// </summary>
		float DesiredCurrentQ {
            [TamaRegisterLoad(Offset = 16)]
            get; }

		/// <summary>
		/// Actual current value of q current controller.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Use actualCurrent.Q instead.", false)]
		float ActualCurrentQ {
            [TamaRegisterLoad(Offset = 20)]
            get; }

		/// <summary>
		/// q-current error.
		/// </summary>
		float CurrentErrorQ {
            [TamaRegisterLoad(Offset = 20)]
            get; }

		/// <summary>
		/// Controller output value of q current controller.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		float ControllerOutputQWithoutTestSignal {
            [TamaRegisterLoad(Offset = 24)]
            get; }

		/// <summary>
		/// Desired voltage value of q current controller.
		/// </summary>
		float DesiredVoltageQ {
            [TamaRegisterLoad(Offset = 28)]
            get; }

		/// <summary>
		/// Elements of the vector representing the phase-to-phase voltages.
		/// </summary>
		DesiredRatio DesiredRatio {
            [TamaRegisterComposite(Offset =   32, ShadowOffset =   32)]
            get; }

		/// <summary>
		/// PWM ratios calculated by the vector modulation.
		/// </summary>
		PhaseMembers PwmRatio {
            [TamaRegisterComposite(Offset =   64, ShadowOffset =   64)]
            get; }

		/// <summary>
		/// Impact of three-level modulation.
		/// </summary>
		ThreeLevel ThreeLevel {
            [TamaRegisterComposite(Offset =   80, ShadowOffset =   80)]
            get; }

		/// <summary>
		/// Current values of the current transducers.
		/// </summary>
		ActualCurrent ActualCurrent {
            [TamaRegisterComposite(Offset =  104, ShadowOffset =  104)]
            get; }

		/// <summary>
		/// Detailed current values of the current transducers.
		/// </summary>
		ActualCurrentDetail ActualCurrentDetail {
            [TamaRegisterComposite(Offset =  144, ShadowOffset =  144)]
            get; }

		/// <summary>
		/// Sum of squared rms-currents of all phases.
		/// </summary>
		float ActualCurrentSquare {
            [TamaRegisterLoad(Offset = 184)]
            get; }

		/// <summary>
		/// Power consumption of the 3 phases.
		/// </summary>
		float PowerConsumption {
            [TamaRegisterLoad(Offset = 188)]
            get; }

		/// <summary>
		/// Not used.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad2 {
            [TamaRegisterLoad(Offset = 192)]
            get; }

		/// <summary>
		/// Limit imposed by drive peak current.
		/// </summary>
		float DrivePeakCurrentLimit {
            [TamaRegisterLoad(Offset = 196)]
            get; }

		/// <summary>
		/// i_rms_sq_int integrator levels for motor
		/// </summary>
		PhaseMembers ContinuousCurrentSquaredMotor {
            [TamaRegisterComposite(Offset =  200, ShadowOffset =  200)]
            get; }

		/// <summary>
		/// i_rms_sq_int integrator levels for drive
		/// </summary>
		PhaseMembers ContinuousCurrentSquaredDrive {
            [TamaRegisterComposite(Offset =  216, ShadowOffset =  216)]
            get; }

		/// <summary>
		/// signal aggregate of sensorless control
		/// </summary>
		SensorlessSignals Sensorless {
            [TamaRegisterComposite(Offset =  232, ShadowOffset =  232)]
            get; }

		/// <summary>
		/// Limit imposed by drive continuous current.
		/// </summary>
		float DriveContinuousCurrentLimit {
            [TamaRegisterLoad(Offset = 280)]
            get; }

		/// <summary>
		/// Stored time since drive current has dropped below 90% of its limit.
		/// </summary>
		float DriveCurrentSquareTime {
            [TamaRegisterLoad(Offset = 284)]
            get; }

		/// <summary>
		/// Not used.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool Enabled {
            [TamaRegisterLoad(Offset = 288)]
            get; }

		/// <summary>
		/// Not used.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool Pad {
            [TamaRegisterLoad(Offset = 292)]
            get; }

    }
}
