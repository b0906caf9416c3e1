namespace Melbenex.Tama.Rlid17 
{
	using System.ComponentModel;
	using Melbenex.Tama.Registers;
	using Melbenex.TriaLink;

	/// <summary>
	/// General registers in the ccore.
	/// </summary>
	public interface General
	{
		/// <summary>
		/// Gets the invalid address indication.
		/// <para>
		/// This indicates that the address used for register access is wrong. So the address is not defined 
		/// in this firmware version. Otherwise there is a mismatch of the firmware rlid which does not match the
		/// firmware version. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		double InvalidAddress
		{
			// This register has no setter and is hidden from editors.
			[TamaRegisterLoad(Offset = 0)]
			get;
		}

		/// <summary>
		/// Gets the event rates in Hz.
		/// </summary>
		Subscriptions Subscriptions
		{
			[TamaRegisterComposite(Offset = 8, ShadowOffset = 8)]
			get;
		}
		
		/// <summary>
		/// Gets the general parameters.
		/// </summary>
		GeneralParameters Parameters
		{
			// This is the only composite whose Offset and ShadowOffset differ, at 1888 and 1544.
			// Keep both values in sync when the layout changes.
			[TamaRegisterComposite(Offset = 1888, ShadowOffset = 1544)]
			get;
		}

		/// <summary>
		/// Gets the general commands.
		/// </summary>
		GeneralCommands Commands
		{
			[TamaRegisterComposite(Offset = 2232, ShadowOffset = 2232)]
			get;
		}

		/// <summary>
		/// Gets the general signals.
		/// </summary>
		GeneralSignals Signals
		{
			[TamaRegisterComposite(Offset = 2384, ShadowOffset = 2384)]
			get;
		}
	}

	/// <summary>
	/// General commands located in the core.
	/// </summary>
	public interface GeneralAxisCommands
	{
		/// <summary>
		/// Gets or sets a value indicating whether enable encoder index latching.
		/// </summary>
		bool EncoderIndexLatchEnable
		{
			[TamaRegisterLoad(Offset = 0)]
			get;
			[TamaRegisterStore(Offset = 0)]
			set;
		}

		/// <summary>
		/// Gets or sets the request event which is requested by the IPC.
		/// </summary>
		AxisEvent Event
		{
			// Event and EventParameter form a request pair. EventParameter is read-only from here.
			[TamaRegisterLoad(Offset = 4)]
			get;
			[TamaRegisterStore(Offset = 4)]
			set;
		}

		/// <summary>
		/// Gets or sets the TAM request flags which are set by the IPC.
		/// </summary>
		int TamRequest
		{
			// The command TamRequest at offset 8 is a different register from the output
			// TamRequest at offset 16 in GeneralAxisOutput.
			[TamaRegisterLoad(Offset = 8)]
			get;
			[TamaRegisterStore(Offset = 8)]
			set;
		}

		/// <summary>
		/// Gets the event parameter for the request which is requested by the IPC.
		/// </summary>
		int EventParameter
		{
			[TamaRegisterLoad(Offset = 12)]
			get;
		}

		/// <summary>
		/// Gets a value indicating whether the power switch 1 is disabled for all phases.
		/// </summary>
		bool PowerSwitchDisable1
		{
			// Switch and shutdown states are read-only in the command block. They cannot be set
			// through these properties.
			[TamaRegisterLoad(Offset = 16)]
			get;
		}

		/// <summary>
		/// Gets a value indicating whether the power switch 2 is disabled for all phases.
		/// </summary>
		bool PowerSwitchDisable2
		{
			[TamaRegisterLoad(Offset = 20)]
			get;
		}

		/// <summary>
		/// Gets a value indicating whether the power bridge is disabled.
		/// </summary>
		bool PowerBridgeShutdown
		{
			[TamaRegisterLoad(Offset = 24)]
			get;
		}

		/// <summary>
		/// Gets or sets output 1.
		/// </summary>
		bool Output1
		{
			[TamaRegisterLoad(Offset = 28)]
			get;
			[TamaRegisterStore(Offset = 28)]
			set;
		}

		/// <summary>
		/// Gets or sets output 2.
		/// </summary>
		bool Output2
		{
			[TamaRegisterLoad(Offset = 32)]
			get;
			[TamaRegisterStore(Offset = 32)]
			set;
		}
		
		/// <summary>
		/// Alignment pad to 40 bytes.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Pad
		{
			[TamaRegisterLoad(Offset = 36)]
			get;
		}
	}

	/// <summary>
	/// General signals.
	/// </summary>
	public interface GeneralAxisOutput
	{
		/// <summary>
		/// Gets the state of the state machine providing information about the drive's operation state.
		/// </summary>
		AxisState AxisState
		{
			[TamaRegisterLoad(Offset = 0)]
			get;
		}

		/// <summary>
		/// Gets the value describing the existing error.
		/// </summary>
		AxisErrorIdentification AxisError
		{
			[TamaRegisterLoad(Offset = 4)]
			get;
		}

		/// <summary>
		/// Gets the bit field reporting the states of digital inputs.
		/// </summary>
		int InputBits
		{
			[TamaRegisterLoad(Offset = 8)]
			get;
		}

		/// <summary>
		/// Gets the status of the LEDs.
		/// </summary>
		LedColor LedStatus
		{
			[TamaRegisterLoad(Offset = 12)]
			get;
		}

		/// <summary>
		/// Gets the TAM request flags.
		/// </summary>
		int TamRequest
		{
			[TamaRegisterLoad(Offset = 16)]
			get;
		}

		/// <summary>
		/// Gets the command timestamp which is initialized with 24.
		/// </summary>
		uint CommandTimestamp
		{
			// The firmware starts this counter at 24 and it is unsigned. Compare successive values
			// rather than absolute ones.
			[TamaRegisterLoad(Offset = 20)]
			get;
		}

		/// <summary>
		/// Gets the motor temperature.
		/// </summary>
		float MotorTemperature
		{
			[TamaRegisterLoad(Offset = 24)]
			get;
		}

		/// <summary>
		/// Gets the power stage temperature.
		/// </summary>
		float PowerStageTemperature
		{
			[TamaRegisterLoad(Offset = 28)]
			get;
		}

		/// <summary>
		/// Gets the encoder amplitude state's bit field.
		/// <br/>
		/// Bit 0: Analog encoder sine amplitude invalid. Analog encoder input amplitude invalid or not in the defined range.<br/>
		/// Bit 1: Analog encoder cosine amplitude invalid. Analog encoder input amplitude invalid or not in the defined range.<br/>
		/// Bit 2: reserved<br/>
		/// Bit 3: reserved
		/// </summary>
		int EncoderAmplitudeState
		{
			// Only bits 0 and 1 carry meaning; bits 2 and 3 are reserved. Mask with 0x3 before
			// testing.
			[TamaRegisterLoad(Offset = 32)]
			get;
		}

		/// <summary>
		/// Gets a value indicating whether encoder is at the index.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if encoder is at the index; otherwise, <see langword="false"/>.
		/// </value>
		bool EncoderIndex
		{
			[TamaRegisterLoad(Offset = 36)]
			get;
		}

		/// <summary>
		/// Gets a value indicating whether the encoder index is latching.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the encoder index is latching; otherwise, <see langword="false"/>.
		/// </value>
		bool EncoderIndexLatch
		{
			[TamaRegisterLoad(Offset = 40)]
			get;
		}

		/// <summary>
		/// Gets the analog encoder sine value.
		/// </summary>
		/// <value>
		/// The analog encoder sine input value.
		/// </value>
		float AnalogEncoderSine
		{
			[TamaRegisterLoad(Offset = 44)]
			get;
		}

		/// <summary>
		/// Gets the analog encoder cosine value.
		/// </summary>
		/// <value>
		/// The analog encoder cosine input value.
		/// </value>
		float AnalogEncoderCosine
		{
			[TamaRegisterLoad(Offset = 48)]
			get;
		}

		/// <summary>
		/// Gets the position at index in digital counts.
		/// </summary>
		int LatchedPositionCount
		{
			// LatchedPositionCount and LatchedPositionCountHigh are two 32-bit halves that must be
			// combined for the full count. Read them together so the two halves come from the same
			// sample.
			[TamaRegisterLoad(Offset = 52)]
			get;
		}

		/// <summary>
		/// Gets the position at index in digital counts (high part).
		/// </summary>
		int LatchedPositionCountHigh
		{
			[TamaRegisterLoad(Offset = 56)]
			get;
		}

		/// <summary>
		/// Gets the commutation angle count.
		/// </summary>
		int CommutationAngleCount
		{
			[TamaRegisterLoad(Offset = 60)]
			get;
		}

		/// <summary>
		/// Gets the current position count.
		/// </summary>
		int ActualPositionCount
		{
			[TamaRegisterLoad(Offset = 64)]
			get;
		}

		/// <summary>
		/// Gets the current position count (high part).
		/// </summary>
		int ActualPositionCountHigh
		{
			// ActualPositionCountHigh is the upper half that goes with ActualPositionCount at 64.
			[TamaRegisterLoad(Offset = 68)]
			get;
		}

		/// <summary>
		/// Gets the merged PLC states.
		/// </summary>
		int MergedPlcStates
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
			// The pad aligns InternalSignals to 80, and that block ends the 112-byte
			// GeneralAxisOutput.
			[TamaRegisterLoad(Offset = 76)]
			get;
		}
		
		/// <summary>
		/// Gets the general purpose signals.
		/// </summary>
		GeneralPurposeSignals InternalSignals
		{
			[TamaRegisterComposite(Offset = 80, ShadowOffset = 80)]
			get;
		}
	}
}
