namespace Melbenex.Tama.Rlid17 
{
	using System.ComponentModel;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Commands for the current controller.
	/// </summary>
	public interface CurrentControllerCommands
	{
		/// <summary>
		/// Gets or sets the commit subset parameter.
		/// </summary>
		bool CommitParameter
		{
			// Writing this flag asks the firmware to apply this subset of parameters. The bool
			// occupies a full 4-byte slot.
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}

		/// <summary>
		/// Gets or sets the current injected in the d-axis.
		/// </summary>
		float InjectedId
		{
			[TamaRegisterLoad(Offset = 4)]
			get;
			// InjectedId and InjectedIq are injected into the d and q axes respectively.
			[TamaRegisterStore(Offset = 4)]
			set;
		}

		/// <summary>
		/// Gets or sets the current injected in the q-axis.
		/// </summary>
		float InjectedIq
		{
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}

		/// <summary>
		/// Alignment pad to 16 bytes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad
		{
			// The pad rounds the block up to 16 bytes, which is the gap between CurrentController
			// at 112 and TestGenerator at 128.
			[TamaRegisterLoad(Offset = 12)]
			get;
		}
	}

	/// <summary>
	/// Output signals of the current controller.
	/// </summary>
	public interface CurrentControllerOutput
	{
		/// <summary>
		/// Gets the current estimation in the d-axis.
		/// </summary>
		float ActualCurrentD
		{
			[TamaRegisterLoad(Offset = 0)]
			get;
		}

		/// <summary>
		/// Gets the error between commanded and actual current in the d-axis.
		/// </summary>
		float CurrentErrorD
		{
			[TamaRegisterLoad(Offset = 4)]
			get;
		}

		/// <summary>
		/// Gets the output of the current controller in the d-axis.
		/// </summary>
		float ControlOutputVoltageD
		{
			[TamaRegisterLoad(Offset = 8)]
			get;
		}

		/// <summary>
		/// Gets the current estimation in the q-axis.
		/// </summary>
		float ActualCurrentQ
		{
			[TamaRegisterLoad(Offset = 12)]
			get;
		}

		/// <summary>
		/// Gets the error between commanded and actual current in the q-axis.
		/// </summary>
		float CurrentErrorQ
		{
			[TamaRegisterLoad(Offset = 16)]
			get;
		}

		/// <summary>
		/// Gets the output of the current controller in the q-axis before adding the injected signals.
		/// </summary>
		float ControllerOutputQWithoutTestSignal
		{
			// This value is the q-axis output before the injected test signal is added, so
			// subtracting it from ControlOutputVoltageQ gives the injected part.
			[TamaRegisterLoad(Offset = 20)]
			get;
		}
		
		/// <summary>
		/// Gets the output of the current controller in the q-axis.
		/// </summary>
		float ControlOutputVoltageQ
		{
			[TamaRegisterLoad(Offset = 24)]
			get;
		}

		/// <summary>
		/// Gets the commutation angle.
		/// </summary>
		float CommutationAngle
		{
			[TamaRegisterLoad(Offset = 28)]
			get;
		}

		/// <summary>
		/// Gets the cosine of the commutation angle.
		/// </summary>
		float CosinePhi
		{
			[TamaRegisterLoad(Offset = 32)]
			get;
		}

		/// <summary>
		/// Gets the sine of the commutation angle.
		/// </summary>
		float SinePhi
		{
			[TamaRegisterLoad(Offset = 36)]
			get;
		}

		/// <summary>
		/// Gets the PWM ratio for the three phases.
		/// </summary>
		PhaseMembers PwmRatio
		{
			// Each PhaseMembers block takes 16 bytes, for example 40 to 56 and 56 to 72.
			[TamaRegisterComposite(Offset = 40, ShadowOffset = 40)]
			get;
		}

		/// <summary>
		/// Gets the actual current estimation by the current controller.
		/// </summary>
		PhaseMembers ActualCurrent
		{
			[TamaRegisterComposite(Offset = 56, ShadowOffset = 56)]
			get;
		}

		/// <summary>
		/// Gets the current estimation by the current controller squared and summed up.
		/// </summary>
		float ActualCurrentSquare
		{
			[TamaRegisterLoad(Offset = 72)]
			get;
		}
		
		/// <summary>
		/// Alignment pad to 80 bytes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad
		{
			// The pad keeps the I2t blocks aligned to start at 80.
			[TamaRegisterLoad(Offset = 76)]
			get;
		}

		/// <summary>
		/// Gets the I2t monitor for the motor for each phase.
		/// </summary>
		PhaseMembers ContinuousCurrentSquaredMotor
		{
			[TamaRegisterComposite(Offset = 80, ShadowOffset = 80)]
			get;
		}

		/// <summary>
		/// Gets the I2t monitor for the drive (up to low frequency) for each phase.
		/// </summary>
		PhaseMembers ContinuousCurrentSquaredDrive
		{
			[TamaRegisterComposite(Offset = 96, ShadowOffset = 96)]
			get;
		}
		
		/// <summary>
		/// Gets a value indicating whether the current controller is enabled.
		/// </summary>
		bool Enabled
		{
			// Enabled follows the two 16-byte I2t blocks, at 80 plus 16 plus 16, which equals 112.
			[TamaRegisterLoad(Offset = 112)]
			get;
		}

		/// <summary>
		/// Gets a value indicating whether the drive is in an error state.
		/// </summary>
		bool Error
		{
			[TamaRegisterLoad(Offset = 116)]
			get;
		}
	}


	/// <summary>
	/// Parameters belonging to the current controller.
	/// </summary>
	public interface CurrentControllerParameter
	{
		/// <summary>
		/// Gets or sets the the proportional gain in the current controller.
		/// </summary>
		float Kr
		{
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}

		/// <summary>
		/// Gets or sets the time constant for the integratol part in the current controller.
		/// </summary>
		float Tn
		{
			// Tn is the integrator time constant and is not a gain.
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}

		/// <summary>
		/// Gets or sets the the upper limit of the current controller error.
		/// </summary>
		float CurrentErrorLimit
		{
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}

		/// <summary>
		/// Gets or sets the the upper limit of the integration part of the current controller.
		/// </summary>
		float IntegratorOutputLimit
		{
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}

		/// <summary>
		/// Gets or sets the upper limit of both the proportional and integration part of the current controller.
		/// </summary>
		float OutputLimit
		{
			// This limit caps the combined proportional and integral output. IntegratorOutputLimit
			// caps only the integral part.
			[TamaRegisterLoad(Offset = 16)]
			get;
			[TamaRegisterStore(Offset = 16)]
			set;
		}
		
		/// <summary>
		/// Alignment pad to 24 bytes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad
		{
			[TamaRegisterLoad(Offset = 20)]
			get;
		}
	}
}
