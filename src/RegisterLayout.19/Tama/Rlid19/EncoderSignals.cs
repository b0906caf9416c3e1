namespace Melbenex.Tama.Rlid19 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tama;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// <para>Encoder position, velocity, and option flags.</para>
	/// <para>If you need to use both encoders for position feedback on one axis, please use <see cref="FeedbackPosition"/>.</para>
	/// </summary>
	[GeneratedCode("RegistersToTama.xsl", "24974")]
	public interface EncoderSignals
    {

        #region Cyclic signals.

        /// <summary>
        /// <para>Actual value of the position channel.</para>
        /// <para>Usage notes:</para>
        /// <para>This value is directly interchangeable with reference default values.</para>
        /// <para>This value is computed as fixed point, thus expect for any hardware an exact match for the same position.</para>
        /// <para>ValuesPosition modulus its <see cref="WrapAround"/> (or ± C_MAX_ENC_WRAP in case of no wrap around specified) are interpreted as value modulus the linear load pitch (or ± C_MAX_ENC_WRAP in case of no wrap around specified).</para>
        /// </summary>
        double Position
        {
            [TamaRegisterLoad(Offset = 0)]
            get;
        }

        /// <summary>
        /// <para>Actual value of the position channel in single precision.</para>
        /// <para>Usage notes:</para>
        /// <para>- This dependency is intended to use while the input trajectory is limited to single precision.</para>
        /// <para>- This value is directly interchangeable with reference default values.</para>
        /// <para>- This value is computed as fixed point, thus expect for any hardware an exact match for the same position.</para>
        /// <para>- ValuesPosition modulus its <see cref="WrapAround"/> (or ± C_MAX_ENC_WRAP in case of no wrap around specified) are interpreted as value modulus the linear load pitch (or ± C_MAX_ENC_WRAP in case of no wrap around specified).</para>
        /// </summary>
        float PositionFloat
        {
            [TamaRegisterLoad(Offset = 8)]
            get;
        }

        /// <summary>
        /// <para>Value of the velocity channel.</para>
        /// <para>Notic: If you set the filter T1 to zero, the unfiltered velocity will be output.</para>
        /// </summary>
        float Velocity
        {
            [TamaRegisterLoad(Offset = 12)]
            get;
        }

        /// <summary>
        /// Mounted encoder hardware.
        /// </summary>
        EncoderHardware Hardware
        {
            [TamaRegisterLoad(Offset = 16)]
            get;
        }

        /// <summary>
        /// Error mask showing which encoder error is aggregated to ERROR_ENCODER.
        /// </summary>
        int ErrorFlags
        {
            [TamaRegisterLoad(Offset = 20)]
            get;
        }

        /// <summary>
        /// Counter value from the phase B input of the encoder.
        /// <para>Important note: This diagnostic handling is rather limited for analog encoders. Especially in Loss of Signal situations (LOS) or Low Signal situations (LSD) this value might stick to last known good value.</para>
        /// </summary>
        int PhaseB
        {
            [TamaRegisterLoad(Offset = 24)]
            get;
        }

        /// <summary>
        /// Counter value from the phase A input of the encoder.
        /// <para>Important note: This diagnostic handling is rather limited for analog encoders. Especially in Loss of Signal situations (LOS) or Low Signal situations (LSD) this value might stick to last known good value.</para>
        /// </summary>
        int PhaseA
        {
            [TamaRegisterLoad(Offset = 28)]
            get;
        }

        #endregion Cyclic and event commands.

        #region Encoder Signals

        /// <summary>
        /// Value of the backlash compensation.
        /// </summary>
        float Backlash
        {
            [TamaRegisterLoad(Offset = 32)]
            get;
        }

        /// <summary>
        /// Not used.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Pad
        {
            [TamaRegisterLoad(Offset = 36)]
            get;
        }

        /// <summary>
        /// Internal position offset.
        /// </summary>
        long PositionOffset
        {
            [TamaRegisterLoad(Offset = 40)]
            get;
        }

        /// <summary>
        /// Counted position of the chosen primary encoder before scaling and offset.
        /// </summary>
        long PositionCount
        {
            [TamaRegisterLoad(Offset = 48)]
            get;
        }

        #endregion Encoder signals

        #region Diagnostics
        /// <summary>
        /// Diagnostic information of the encoder.
        /// </summary>
        EncoderDiagnostics Diagnostics
        {
            [TamaRegisterComposite(Offset = 56, ShadowOffset = 56)]
            get;
        }
        #endregion

        /// <summary>
        /// Encoder resolution, number of increments per revolution.
        /// </summary>
        double Resolution
        {
            [TamaRegisterLoad(Offset = 128)]
            get;
        }
    }
}
