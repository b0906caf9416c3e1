namespace Melbenex.Tama.Rlid19 {

	using System;
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Contains all gains for the current control loop.
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface CurrentControllerParameter
    {

		/// <summary>
		/// Current control frequency, linked to applied commutation frequency.
		/// </summary>
		PwmFrequencyType PwmFrequency {
            [TamaRegisterLoad(Offset = 0)]
            get; [TamaRegisterStore(Offset = 0)]
            set; }

		/// <summary>
		/// The proportional amplification factor of the PI current controller (according to the ANSI/ISA controller standard).
		/// </summary>
		float Kr {
            [TamaRegisterLoad(Offset = 4)]
            get; [TamaRegisterStore(Offset = 4)]
            set; }

		/// <summary>
		/// The integrator time constant of the PI current controller.
		/// </summary>
		float Tn {
            [TamaRegisterLoad(Offset = 8)]
            get; [TamaRegisterStore(Offset = 8)]
            set; }

		/// <summary>
		/// Maximum error value that can be accumulated by the integrator (unit is output units).
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Not currently considered by the firmware.", false)]
		float CurrentErrorLimit {
            [TamaRegisterLoad(Offset = 12)]
            get; [TamaRegisterStore(Offset = 12)]
            set; }

		/// <summary>
		/// Current integrator output limit during jerk or steady current operations.
		/// </summary>
		float IntegratorOutputLimit {
            [TamaRegisterLoad(Offset = 12)]
            get; [TamaRegisterStore(Offset = 12)]
            set; }

		/// <summary>
		/// Dead time compensation.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int NonLinearityCompensation {
            [TamaRegisterLoad(Offset = 16)]
            get; }

		/// <summary>
		/// Modulation method.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("No longer considered by newer firmware.", false)]
		VectorModulationType ModulationMethod {
            [TamaRegisterLoad(Offset = 20)]
            get; [TamaRegisterStore(Offset = 20)]
            set; }

		/// <summary>
		/// DC resistance of the motor.
		/// </summary>
		float R {
            [TamaRegisterLoad(Offset = 20)]
            get; [TamaRegisterStore(Offset = 20)]
            set; }

		/// <summary>
		/// Inductance of the motor.
		/// </summary>
		float L {
            [TamaRegisterLoad(Offset = 24)]
            get; [TamaRegisterStore(Offset = 24)]
            set; }

		/// <summary>
		/// Voltage constant of the motor.
		/// </summary>
		float Kt {
            [TamaRegisterLoad(Offset = 28)]
            get; [TamaRegisterStore(Offset = 28)]
            set; }

		/// <summary>
		/// Padding alignment.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		float Pad {
            [TamaRegisterLoad(Offset = 32)]
            get; }

		/// <summary>
		/// Limit of the back EMF compensation.
		/// </summary>
		float FeedForwardLimit {
            [TamaRegisterLoad(Offset = 36)]
            get; [TamaRegisterStore(Offset = 36)]
            set; }

		/// <summary>
		/// Feed forward filter for back EMF compensation.
		/// </summary>
		BiquadFilter FeedForwardFilter {
            [TamaRegisterComposite(Offset =   40, ShadowOffset =   40)]
            get; }

		/// <summary>
		/// Velocity level where sensorless transition starts. Must be adjusted in relation to PWM frequency. Too high values may lead to instabilities and a lost of control.
		/// </summary>
		float SensorlessTransitionStartVelocity {
            [TamaRegisterLoad(Offset = 64)]
            get; [TamaRegisterStore(Offset = 64)]
            set; }

		/// <summary>
		/// Velocity level where sensorless transition ends. Must be adjusted in relation to PWM frequency. Too high values may lead to instabilities and a lost of control.
		/// </summary>
		float SensorlessTransitionEndVelocity {
            [TamaRegisterLoad(Offset = 68)]
            get; [TamaRegisterStore(Offset = 68)]
            set; }

		/// <summary>
		/// Damping used for sensorless bandpass filter. 0.0 results in a persistent sine oscillator, whereas 1.0 may result in a low-pass quality factor Q = -3dB. 
		/// </summary>
		float SensorlessBandpassDamping {
            [TamaRegisterLoad(Offset = 72)]
            get; [TamaRegisterStore(Offset = 72)]
            set; }

		/// <summary>
		/// Output limit of current controller injection modes.
		/// </summary>
		float OutputLimit {
            [TamaRegisterLoad(Offset = 76)]
            get; [TamaRegisterStore(Offset = 76)]
            set; }

    }
}
