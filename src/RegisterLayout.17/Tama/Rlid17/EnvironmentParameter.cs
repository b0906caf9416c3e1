namespace Melbenex.Tama.Rlid17
{
	using System.ComponentModel;
	using Melbenex.Tam.Registers;
	using Melbenex.Tama.Registers;

	/// <summary>
	/// Parameters describing the drive environment.
	/// </summary>
	public interface EnvironmentParameter
	{
		#region Motor

		/// <summary>
		/// Gets or Sets the motor base configuration that is used for calculating and setting the parameters.
		/// </summary>
		MotorBaseConfiguration MotorBaseConfiguration
		{
			// Enum-typed registers each take a 4-byte slot, from offset 0 through 12.
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}
		
		/// <summary>
		/// Gets or sets the method used for commutation phasing.
		/// </summary>
		CommutationPhasingMethod CommutationPhasingMethod
		{
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}

		/// <summary>
		/// Gets or sets the method used for enabling a motor.
		/// </summary>
		/// <value>
		/// The enabling method.
		/// </value>
		EnablingMethod EnablingMethod
		{
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}

		/// <summary>
		/// Gets or sets the action used for releasing a motor brake.
		/// </summary>
		/// <value>
		/// The brake release action.
		/// </value>
		MotorBrakeReleaseAction MotorBrakeReleaseAction
		{
			[TamaRegisterLoad(Offset = 12)]
			get;
			[TamaRegisterStore(Offset = 12)]
			set;
		}

		/// <summary>
		/// Gets or sets the motor number of pole pairs.
		/// </summary>
		/// <value>
		/// The number of pole pairs of the motor.
		/// </value>
		int MotorNumberOfPolePairs
		{
			[TamaRegisterLoad(Offset = 16)]
			get;
			[TamaRegisterStore(Offset = 16)]
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether motor movements should be inverted.
		/// </summary>
		bool MotorInvertDirection
		{
			[TamaRegisterLoad(Offset = 20)]
			get;
			[TamaRegisterStore(Offset = 20)]
			set;
		}
		#endregion

		#region Encoder

		/// <summary>
		/// Gets or sets the type of the encoder.
		/// </summary>
		/// <value>
		/// The type of the encoder.
		/// </value>
		EncoderType EncoderType
		{
			// EncoderType values are not contiguous; the defined values are 0, 1 and 4. Any other
			// stored value has no named member.
			[TamaRegisterLoad(Offset = 24)]
			get;
			[TamaRegisterStore(Offset = 24)]
			set;
		}

		/// <summary>
		/// Gets or sets the encoder counts per revolution.
		/// </summary>
		int EncoderCountsPerRevolution
		{
			[TamaRegisterLoad(Offset = 28)]
			get;
			[TamaRegisterStore(Offset = 28)]
			set;
		}

		/// <summary>
		/// Gets or sets the encoder pitch.
		/// </summary>
		double EncoderPitch
		{
			// EncoderPitch is an 8-byte double at 32, so the next field starts at 40.
			[TamaRegisterLoad(Offset = 32)]
			get;
			[TamaRegisterStore(Offset = 32)]
			set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether encoder movements should be inverted.
		/// </summary>
		bool EncoderInvertDirection
		{
			[TamaRegisterLoad(Offset = 40)]
			get;
			[TamaRegisterStore(Offset = 40)]
			set;
		}
		#endregion

		#region Current controller and current limits
		
		/// <summary>
		/// Gets or sets the motor peak current.
		/// </summary>
		float MotorPeakCurrent
		{
			[TamaRegisterLoad(Offset = 44)]
			get;
			[TamaRegisterStore(Offset = 44)]
			set;
		}
		
		/// <summary>
		/// Gets or sets the motor continuous current.
		/// </summary>
		float MotorNominalCurrent
		{
			[TamaRegisterLoad(Offset = 48)]
			get;
			[TamaRegisterStore(Offset = 48)]
			set;
		}

		/// <summary>
		/// Gets or sets the motor I2t time constant.
		/// </summary>
		float MotorI2tTimeConstant
		{
			[TamaRegisterLoad(Offset = 52)]
			get;
			[TamaRegisterStore(Offset = 52)]
			set;
		}

		/// <summary>
		/// Gets or sets the reference position.
		/// </summary>
		/// <value>
		/// The reference position.
		/// </value>
		double ReferencePosition
		{
			// ReferencePosition is a double at 56 and is 8-byte aligned.
			[TamaRegisterLoad(Offset = 56)]
			get;
			[TamaRegisterStore(Offset = 56)]
			set;
		}

		/// <summary>
		/// Gets the motor temperature sensor type.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		MotorTemperatureSensorType MotorTemperatureSensorType
		{
			// This register is read-only from here, with no setter.
			[TamaRegisterLoad(Offset = 64)]
			get;
		}

		/// <summary>
		/// Gets or sets the modulation method of the power stage.
		/// </summary>
		VectorModulationType ModulationMethod
		{
			[TamaRegisterLoad(Offset = 68)]
			get;
			[TamaRegisterStore(Offset = 68)]
			set;
		}
		
		/// <summary>
		/// Flag for economic modulation
		/// </summary>
		bool EconomicModulation
		{
			[TamaRegisterLoad(Offset = 72)]
			get;
			[TamaRegisterStore(Offset = 72)]
			set;
		}

		/// <summary>
		/// Alignment pad to 80 bytes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad
		{
			// The pad brings the block to 80 so that AxisName starts at 80.
			[TamaRegisterLoad(Offset = 76)]
			get;
		}
		
		/// <summary>
		/// Axis name of max. 15 characters and 1 NULL byte.
		/// </summary>
		ITamaArray<int> AxisName
		{
			// Four ints hold 16 bytes, which is 15 characters plus a terminating NUL. A longer
			// name leaves no room for the terminator.
			[TamaRegisterComposite(Offset = 80, ShadowOffset = 80, Length = 4)]
			get;
		}
		
		/// <summary>
		/// Gets the peak current limit for the power stage.
		/// </summary>
		float DrivePeakCurrentLimit
		{
			// The drive limits from 96 to 112 have no setters. They are read from the device and
			// cannot be written.
			[TamaRegisterLoad(Offset = 96)]
			get;
		}

		/// <summary>
		/// Gets the continuous current limit for the power stage.
		/// </summary>
		float DriveContinuousCurrentLimit
		{
			[TamaRegisterLoad(Offset = 100)]
			get;
		}

		/// <summary>
		/// Gets the peak current limit for the power stage squared.
		/// </summary>
		float MaxPeakCurrentSquare
		{
			[TamaRegisterLoad(Offset = 104)]
			get;
		}

		/// <summary>
		/// Gets the peak current limit for the power stage squared.
		/// </summary>
		float MaxContinuousCurrentSquare
		{
			[TamaRegisterLoad(Offset = 108)]
			get;
		}

		/// <summary>
		/// Gets the I2t time constant for the power stage.
		/// </summary>
		float DriveI2tTimeConstant
		{
			[TamaRegisterLoad(Offset = 112)]
			get;
		}
		#endregion

		/// <summary>
		/// Gets or sets a value indicating whether homing should use an early index latch.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if homing should use an early index latch; otherwise, <see langword="false"/>.
		/// </value>
		bool DoIndexLatchHoming
		{
			[TamaRegisterLoad(Offset = 116)]
			get;
			[TamaRegisterStore(Offset = 116)]
			set;
		}

		/// <summary>
		/// Gets the position resolution (low part part).
		/// </summary>
		/// <value>
		/// The position resolution (low part).
		/// </value>
		double PositionResolutionL
		{
			// PositionResolutionL and PositionResolutionH are two separate doubles at 120 and 128.
			// Together they end the 136-byte block.
			[TamaRegisterLoad(Offset = 120)]
			get;
		}
		
		/// <summary>
		/// Gets the position resolution (high part).
		/// </summary>
		/// <value>
		/// The position resolution (high part).
		/// </value>
		double PositionResolutionH
		{
			[TamaRegisterLoad(Offset = 128)]
			get;
		}
	}
}
