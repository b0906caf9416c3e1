namespace Melbenex.Tama.Rlid16 {
	#region general

	/// <summary>
	/// The global part of the tama device's register layout.
	/// </summary>
	public interface General {

		/// <summary>
		/// Gets the value of <c>General.InvalidAddress</c>.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		int InvalidAddress { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>General.Subscriptions</c>.
		/// </summary>
		/// <value>
		/// The (de-)subscription mechanism consists of a 32 Bit value transfered
		/// from master to drive in the usual cyclic communications and several
		/// actions taken in the drive dependent on a change of this value. The
		/// value is formed by XORing several modular counter, each of which
		/// changes the value at a certain event. This way,
		/// <list type="bullet">
		/// <item>the value changes at least whenever requesting a new
		/// subscription, even when the last subscription of the same data does not
		/// lie long enough in the past.</item>
		/// <item>the value undergoes possibly more than one change between two
		/// consecutive master cycles, with the effect that multiple de- and
		/// resubscriptions are interpreted as a single one.</item>
		/// </list>
		/// This counter mechanism is necessary to avoid complex decisions of the
		/// master, which of two active subscriptions receives more recent data
		/// after a switch over, and, on the other hand, to reduce the load on the
		/// master and the communications arising from de- and resubscriptions
		/// by detecting multiple changes between two consecutive master cycles as
		/// a single change.
		/// </value>
		Subscriptions Subscriptions { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000004u , Offset=0x00000004u)] get; }

		/// <summary>
		/// Gets the value of <c>General.Parameters</c>.
		/// </summary>
		GeneralParameters Parameters { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x000002D4u , Offset=0x00000304u)] get; }

		/// <summary>
		/// Gets the value of <c>General.Commands</c>.
		/// </summary>
		GeneralCommands Commands { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000334u , Offset=0x00000334u)] get; }

		/// <summary>
		/// Gets the value of <c>General.Signals</c>.
		/// </summary>
		GeneralSignals Signals { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000374u , Offset=0x00000374u)] get; }
	}
	#endregion

	#region GeneralAxisCommands

	/// <summary>
	/// Accessor for the commands of a particular tama axis which apply to all
	/// subsystems in the axis.
	/// </summary>
	public interface GeneralAxisCommands {

		/// <summary>
		/// Gets the value of <c>GeneralAxisCommands.EncoderIndexLatchEnable</c>.
		/// </summary>
		bool EncoderIndexLatchEnable { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000000u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisCommands.TamRequest</c>.
		/// </summary>
		int TamRequest { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000004u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisCommands.Event</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 4
		/// </value>
		global::Melbenex.TriaLink.AxisEvent Event { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000008u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisCommands.EventParameter</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 4
		/// </value>
		int EventParameter { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; }
	}
	#endregion

	#region GeneralAxisOutput

	/// <summary>
	/// Accessor for the signals of a particular tama axis which apply to all
	/// subsystems in the axis.
	/// </summary>
	public interface GeneralAxisOutput {

		/// <summary>
		/// Gets the value of <c>GeneralAxisOutput.AxisState</c>.
		/// </summary>
		global::Melbenex.TriaLink.AxisState AxisState { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisOutput.AxisError</c>.
		/// </summary>
		global::Melbenex.TriaLink.AxisErrorIdentification AxisError { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisOutput.TamRequest</c>.
		/// VID_15_ FW version 4
		/// </summary>
		int TamRequest { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisOutput.CommandTimestamp</c>.
		/// VID_15_ FW version 4
		/// </summary>
		uint CommandTimestamp { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisOutput.EncoderIndex</c>.
		/// </summary>
		bool EncoderIndex { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000010u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisOutput.EncoderIndexLatch</c>.
		/// The encoder index latch bit is controlled by the firmware. When the
		/// encoder index is sensed at position angles between -90 degrees and 90
		/// degrees, the bit is set to 1 for the duration of the cycle. Afterwards
		/// it is reset by the firmware. If the master only samples with the
		/// TriaLink cycle, the index latch might be missed because the bit is
		/// reset again so fast.
		/// </summary>
		bool EncoderIndexLatch { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000014u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisOutput.LatchedPositionCount</c>.
		/// </summary>
		int LatchedPositionCount { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000018u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisOutput.LatchedPositionCountHigh</c>.
		/// High part of the position count value.
		/// Will not be updated until the next pathPlannerTime() occurs!
		/// </summary>
		int LatchedPositionCountHigh { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000001Cu)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisOutput.ActualPositionCount</c>.
		/// </summary>
		int ActualPositionCount { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000020u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisOutput.ActualPositionCountHigh</c>.
		/// One value per pathPlannerTime, may include multiple zero crossings of the low part value
		/// </summary>
		int ActualPositionCountHigh { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000024u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralAxisOutput.OffsetCommutationAngleEncoderAngle</c>.
		/// </summary>
		/// <remarks>
		/// The raw value stands for a difference between the encoder angle τ
		/// and the commutation angle ϑ, when the drive runs its current control
		/// inside the motor, where it is zero. Thus during operation of the
		/// drive within a system, when the current loop runs outside the motor
		/// and the plain motions described by <c>τ</c> contain high frequency
		/// contributions from current control, this data fails to give any
		/// useful information.
		/// <para>
		/// If for a given motor <c>τ</c> and <c>ϑ</c> are reliable signals,
		/// the value is regularly updated each time new signals are sampled.
		/// When the motor runs freely so that current
		/// is near zero, the value is reliable. Otherwise it is updated with
		/// signals of an unpredictable phase.
		/// <note>If for a given motor <c>τ</c> and <c>ϑ</c> are not reliable
		/// signals, the value shows a meaningless transient as soon as the 
		/// drive is put into pwm mode. This happens for example if there is a
		/// distance between the encoder origins which is a nonintegral multiple
		/// of the motor's pole pitch. In that case a dual encoder setup is
		/// applicable, and the value shows which accuracy can be expected when
		/// running such a setup with a linear current controller.</note>
		/// </para>
		/// </remarks>
		float OffsetCommutationAngleEncoderAngle { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000028u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000028u)] set; }
	}
	#endregion

	#region GeneralCommands

	/// <summary>
	/// Accessor for the command register for a particular tama device.
	/// </summary>
	public interface GeneralCommands {

		/// <summary>
		/// Gets the value of <c>GeneralCommands.CommitParameter</c>.
		/// </summary>
		bool CommitParameter { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000000u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralCommands.OutputBits</c>.
		/// </summary>
		int OutputBits { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000004u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralCommands.LedStatusGreen</c>.
		/// </summary>
		bool LedStatusGreen { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralCommands.LedPowerRed</c>.
		/// </summary>
		bool LedPowerRed { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralCommands.ExternalError</c>.
		/// </summary>
		bool ExternalError { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000010u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000010u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralCommands.PulseTrainCyclicOutputValue1</c>.
		/// VID_15_ FW version 4
		/// </summary>
		float PulseTrainCyclicOutputValue1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000014u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000014u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralCommands.PulseTrainCyclicOutputValue2</c>.
		/// VID_15_ FW version 4
		/// </summary>
		float PulseTrainCyclicOutputValue2 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000018u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000018u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralCommands.AnalogOutput1</c>.
		/// VID_15_ FW version 4
		/// </summary>
		float AnalogOutput1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000001Cu)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x0000001Cu)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralCommands.AnalogOutput2</c>.
		/// VID_15_ FW version 4
		/// </summary>
		float AnalogOutput2 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000020u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000020u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralCommands.AnalogOutput3</c>.
		/// VID_15_ FW version 8
		/// </summary>
		float AnalogOutput3 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000024u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000024u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralCommands.AnalogOutput4</c>.
		/// VID_15_ FW version 8
		/// </summary>
		float AnalogOutput4 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000028u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000028u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralCommands.Internals</c>.
		/// </summary>
		GeneralInternalCommands Internals { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x0000002Cu , Offset=0x0000002Cu)] get; }
	}
	#endregion

	#region GeneralInternalCommands

	/// <summary>
	/// Accessor for internal command registers.
	/// </summary>
	public interface GeneralInternalCommands {

		/// <summary>
		/// Gets the value of <c>GeneralInternalCommands.TamRequest</c>.
		/// </summary>
		int TamRequest { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000000u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralInternalCommands.Event</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 4
		/// </value>
		global::Melbenex.TriaLink.DeviceEvent Event { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000004u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralInternalCommands.EventParameter</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 4
		/// </value>
		int EventParameter { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralInternalCommands.TimingSelectorLowPriorityTask</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 8
		/// </value>
		global::Melbenex.Tam.Registers.TimingAnalysisLowPriorityTaskCommand TimingSelectorLowPriorityTask { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x0000000Cu)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralInternalCommands.TimingSelectorHighPriorityTask</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 8
		/// </value>
		global::Melbenex.Tam.Registers.TimingAnalysisHighPriorityTaskCommand TimingSelectorHighPriorityTask { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000010u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000010u)] set; }
	}
	#endregion

	#region GeneralInternalSignals

	/// <summary>
	/// Accessor for internal signal registers.
	/// </summary>
	public interface GeneralInternalSignals {

		/// <summary>
		/// Gets the value of <c>GeneralInternalSignals.MergedStates</c>.
		/// </summary>
		int MergedStates { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralInternalSignals.MergedErrors</c>.
		/// </summary>
		int MergedErrors { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralInternalSignals.TamRequest</c>.
		/// </summary>
		int TamRequest { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralInternalSignals.TimingLowPriorityTask</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 8
		/// </value>
		float TimingLowPriorityTask { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralInternalSignals.TimingHighPriorityTask</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 8
		/// </value>
		float TimingHighPriorityTask { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000010u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralInternalSignals.GeneralSignals</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 3
		/// </value>
		GeneralPurposeSignals GeneralSignals { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000014u , Offset=0x00000014u)] get; }
	}
	#endregion

	#region GeneralParameters

	/// <summary>
	/// Accessor for configuration and general parameters of a particular tama
	/// device.
	/// </summary>
	public interface GeneralParameters {

		/// <summary>
		/// Gets the value of <c>GeneralParameters.CycleTimeCurrentController</c>.
		/// </summary>
		float CycleTimeCurrentController { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralParameters.CycleTimePositionController</c>.
		/// </summary>
		float CycleTimePositionController { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralParameters.CycleTimePathPlanner</c>.
		/// </summary>
		float CycleTimePathPlanner { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralParameters.FirmwareFeature</c>.
		/// </summary>
		FirmwareFeatureType FirmwareFeature { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralParameters.MotorBaseConfiguration</c>.
		/// </summary>
		global::Melbenex.TriaLink.MotorBaseConfiguration MotorBaseConfiguration { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000010u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralParameters.VoltageMeasurementResolution</c>.
		/// </summary>
		float VoltageMeasurementResolution { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000014u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralParameters.PulseTrain1SignalSource</c>.
		/// </summary>
		global::Melbenex.Tam.Registers.OutputSignalSource PulseTrain1SignalSource { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000018u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000018u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralParameters.PulseTrain2SignalSource</c>.
		/// </summary>
		global::Melbenex.Tam.Registers.OutputSignalSource PulseTrain2SignalSource { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000001Cu)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x0000001Cu)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralParameters.AnalogOutput1SignalSource</c>.
		/// </summary>
		global::Melbenex.Tam.Registers.OutputSignalSource AnalogOutput1SignalSource { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000020u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000020u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralParameters.AnalogOutput2SignalSource</c>.
		/// </summary>
		global::Melbenex.Tam.Registers.OutputSignalSource AnalogOutput2SignalSource { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000024u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000024u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralParameters.AnalogOutput3SignalSource</c>.
		/// </summary>
		global::Melbenex.Tam.Registers.OutputSignalSource AnalogOutput3SignalSource { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000028u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000028u)] set; }

		/// <summary>
		/// Gets the value of <c>GeneralParameters.AnalogOutput4SignalSource</c>.
		/// </summary>
		global::Melbenex.Tam.Registers.OutputSignalSource AnalogOutput4SignalSource { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000002Cu)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x0000002Cu)] set; }
	}
	#endregion

	#region GeneralPurposeSignal

	/// <summary>
	/// Accessor for internal signal registers.
	/// </summary>
	/// <value>
	/// VID_15_ FW version 3
	/// </value>
	public interface GeneralPurposeSignals {

		/// <summary>
		/// Gets the value of <c>GeneralPurposeSignals.TestSignal0</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 3
		/// </value>
		float TestSignal0 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralPurposeSignals.TestSignal1</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 3
		/// </value>
		float TestSignal1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralPurposeSignals.TestSignal2</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 3
		/// </value>
		float TestSignal2 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralPurposeSignals.TestSignal3</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 3
		/// </value>
		float TestSignal3 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralPurposeSignals.TestSignal4</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 3
		/// </value>
		float TestSignal4 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000010u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralPurposeSignals.TestSignal5</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 3
		/// </value>
		float TestSignal5 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000014u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralPurposeSignals.TestSignal6</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 3
		/// </value>
		float TestSignal6 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000018u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralPurposeSignals.TestSignal7</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 3
		/// </value>
		float TestSignal7 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000001Cu)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralPurposeSignals.MergedPlcStates1</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 3
		/// </value>
		int MergedPlcStates1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000020u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralPurposeSignals.MergedPlcStates2</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 8
		/// </value>
		int MergedPlcStates2 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000024u)] get; }
	}
	#endregion

	#region GeneralSignals

	/// <summary>
	/// Accessor for the signal register for a particular tama device.
	/// </summary>
	public interface GeneralSignals {

		/// <summary>
		/// Gets the value of <c>GeneralSignals.DriveState</c>.
		/// </summary>
		global::Melbenex.TriaLink.DeviceState DriveState { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralSignals.DriveError</c>.
		/// </summary>
		global::Melbenex.TriaLink.DeviceErrorIdentification DriveError { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralSignals.TriaLinkTimestamp</c>.
		/// VID_15_ FW version 4
		/// </summary>
		uint TriaLinkTimestamp { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralSignals.CommandTimestamp</c>.
		/// VID_15_ FW version 4
		/// </summary>
		uint CommandTimestamp { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralSignals.InputBits</c>.
		/// </summary>
		int InputBits { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000010u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralSignals.Supervision</c>.
		/// </summary>
		int Supervision { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000014u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralSignals.AnalogInput1</c>.
		/// VID_15_ FW version 4
		/// </summary>
		float AnalogInput1 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000018u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralSignals.AnalogInput2</c>.
		/// VID_15_ FW version 4
		/// </summary>
		float AnalogInput2 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000001Cu)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralSignals.AnalogInput3</c>.
		/// VID_15_ FW version 8
		/// </summary>
		float AnalogInput3 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000020u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralSignals.AnalogInput4</c>.
		/// VID_15_ FW version 8
		/// </summary>
		float AnalogInput4 { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000024u)] get; }

		/// <summary>
		/// Gets the value of <c>GeneralSignals.Internals</c>.
		/// </summary>
		GeneralInternalSignals Internals { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000028u , Offset=0x00000028u)] get; }
	}
	#endregion

	#region OriginTranslationCommands

	/// <summary>
	/// Accessor for the commands of the OriginTranslation motion subsystem.
	/// </summary>
	public interface OriginTranslationCommands {

		/// <summary>
		/// Gets the value of <c>OriginTranslationCommands.TranslatePositions</c>.
		/// </summary>
		bool TranslatePositions { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>OriginTranslationCommands.TranslatePositionsInPositionController</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 3
		/// </value>
		bool TranslatePositionsInPositionController { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; }

		/// <summary>
		/// Gets the value of <c>OriginTranslationCommands.PositionTranslation</c>.
		/// </summary>
		Float40 PositionTranslation { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000008u , Offset=0x00000008u)] get; }
	}
	#endregion

	#region PathInterpolatorOutput

	/// <summary>
	/// Accessor for the output signals of the path interpolator subsystem
	/// </summary>
	public interface PathInterpolatorOutput {

		/// <summary>
		/// Gets the value of <c>PathInterpolatorOutput.Position</c>.
		/// The position raw value describes the position with high
		/// resolution. It changes at the rate of the current controller
		/// and the InterpolatorTimer.
		/// VID_15_ FW version 5
		/// </summary>
		/// <value>
		/// VID_15_ FW version 5
		/// </value>
		ReadonlyFloat40 Position { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000000u , Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>PathInterpolatorOutput.Velocity</c>.
		/// VID_15_ FW version 5
		/// </summary>
		/// <value>
		/// VID_15_ FW version 5
		/// </value>
		float Velocity { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; }

		/// <summary>
		/// Gets the value of <c>PathInterpolatorOutput.Acceleration</c>.
		/// The acceleration raw value describes the acceleration with high
		/// resolution.
		/// VID_15_ FW version 5
		/// </summary>
		/// <value>
		/// VID_15_ FW version 5
		/// </value>
		float Acceleration { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; }
	}
	#endregion

	#region PathPlannerCommands

	/// <summary>
	/// Accessor for the commands of the PathPlanner motion subsystem.
	/// </summary>
	public interface PathPlannerCommands {

		/// <summary>
		/// Gets the value of <c>PathPlannerCommands.CommitParameter</c>.
		/// </summary>
		bool CommitParameter { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000000u)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerCommands.Command</c>.
		/// </summary>
		global::Melbenex.TriaLink.PathPlannerCommand Command { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000004u)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerCommands.Direction</c>.
		/// </summary>
		global::Melbenex.TriaLink.PathPlannerDirection Direction { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000008u)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerCommands.ExecutionOption</c>.
		/// </summary>
		global::Melbenex.TriaLink.PathPlannerExecutionOption ExecutionOption { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x0000000Cu)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerCommands.Xnew</c>.
		/// </summary>
		Float40 Xnew { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000010u , Offset=0x00000010u)] get; }

		/// <summary>
		/// Gets the value of <c>PathPlannerCommands.Vnew</c>.
		/// </summary>
		float Vnew { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000018u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000018u)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerCommands.Anew</c>.
		/// </summary>
		float Anew { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000001Cu)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x0000001Cu)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerCommands.XnewCoupled</c>.
		/// </summary>
		Float40 XnewCoupled { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000020u , Offset=0x00000020u)] get; }

		/// <summary>
		/// Gets the value of <c>PathPlannerCommands.VnewCoupled</c>.
		/// </summary>
		float VnewCoupled { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000028u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000028u)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerCommands.AnewCoupled</c>.
		/// </summary>
		float AnewCoupled { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000002Cu)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x0000002Cu)] set; }
	}
	#endregion

	#region PathPlannerOutput

	/// <summary>
	/// Accessor for the output signals of the PathPlanner subsystem
	/// </summary>
	public interface PathPlannerOutput {

		/// <summary>
		/// Gets the value of <c>PathPlannerOutput.Position</c>.
		/// </summary>
		ReadonlyFloat40 Position { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000000u , Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>PathPlannerOutput.Velocity</c>.
		/// </summary>
		float Velocity { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; }

		/// <summary>
		/// Gets the value of <c>PathPlannerOutput.Acceleration</c>.
		/// </summary>
		float Acceleration { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; }

		/// <summary>
		/// Gets the value of <c>PathPlannerOutput.EndPosition</c>.
		/// </summary>
		ReadonlyFloat40 EndPosition { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000010u , Offset=0x00000010u)] get; }

		/// <summary>
		/// Gets the value of <c>PathPlannerOutput.PathValuesTimestamp</c>.
		/// </summary>
		uint PathValuesTimestamp { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000018u)] get; }

		/// <summary>
		/// Gets the value of <c>PathPlannerOutput.Done</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 6
		/// </value>
		bool Done { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000001Cu)] get; }
	}
	#endregion

	#region PathPlannerParameter

	/// <summary>
	/// Accessor for the parameters of the PathPlanner subsystem.
	/// </summary>
	public interface PathPlannerParameter {

		/// <summary>
		/// Gets the value of <c>PathPlannerParameter.ModuloPositionMinimum</c>.
		/// </summary>
		float ModuloPositionMinimum { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000000u)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerParameter.ModuloPositionMaximum</c>.
		/// </summary>
		float ModuloPositionMaximum { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000004u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000004u)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerParameter.VelocityMaximum</c>.
		/// </summary>
		float VelocityMaximum { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000008u)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerParameter.AccelerationMaximum</c>.
		/// </summary>
		float AccelerationMaximum { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x0000000Cu)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerParameter.DecelerationMaximum</c>.
		/// </summary>
		float DecelerationMaximum { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000010u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000010u)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerParameter.EmergencyDeceleration</c>.
		/// </summary>
		float EmergencyDeceleration { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000014u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000014u)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerParameter.JerkMaximum</c>.
		/// </summary>
		float JerkMaximum { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000018u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000018u)] set; }

		/// <summary>
		/// Gets the value of <c>PathPlannerParameter.DynamicReductionFactor</c>.
		/// </summary>
		float DynamicReductionFactor { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000001Cu)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x0000001Cu)] set; }
	}
	#endregion

	#region PositionControllerCommands

	/// <summary>
	/// Accessor for the commands of the PositionController subsystem.
	/// </summary>
	public interface PositionControllerCommands {

		/// <summary>
		/// Gets the value of <c>PositionControllerCommands.CommitParameter</c>.
		/// </summary>
		bool CommitParameter { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000000u)] get; [global::Melbenex.Tama.Registers.TamaRegisterStoreAttribute(Offset=0x00000000u)] set; }

		/// <summary>
		/// Gets the value of <c>PositionControllerCommands.TestSignal</c>.
		/// </summary>
		/// <value>
		/// VID_15_ FW version 4
		/// </value>
		PositionControllerTestSignalCommands TestSignal { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000004u , Offset=0x00000004u)] get; }
	}
	#endregion

	#region PositionControllerOutput

	/// <summary>
	/// Accessor for the signals of the PositionController subsystem.
	/// </summary>
	public interface PositionControllerOutput {

		/// <summary>
		/// Gets the value of <c>PositionControllerOutput.ActualPosition</c>.
		/// </summary>
		ReadonlyFloat40 ActualPosition { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x00000000u , Offset=0x00000000u)] get; }

		/// <summary>
		/// Gets the value of <c>PositionControllerOutput.PositionError</c>.
		/// </summary>
		float PositionError { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000008u)] get; }

		/// <summary>
		/// Gets the value of <c>PositionControllerOutput.PositionControlOutput</c>.
		/// </summary>
		float PositionControlOutput { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000000Cu)] get; }

		/// <summary>
		/// Gets the value of <c>PositionControllerOutput.FeedForwardOutput</c>.
		/// </summary>
		float FeedForwardOutput { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000010u)] get; }

		/// <summary>
		/// Gets the value of <c>PositionControllerOutput.ControllerOutput</c>.
		/// </summary>
		float ControllerOutput { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000014u)] get; }

		/// <summary>
		/// Gets the value of <c>PositionControllerOutput.ControlOutputCurrentQ</c>.
		/// </summary>
		float ControlOutputCurrentQ { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000018u)] get; }

		/// <summary>
		/// Gets the value of <c>PositionControllerOutput.LatchedPosition</c>.
		/// </summary>
		ReadonlyFloat40 LatchedPosition { [global::Melbenex.Tama.Registers.TamaRegisterCompositeAttribute(ShadowOffset=0x0000001Cu , Offset=0x0000001Cu)] get; }

		/// <summary>
		/// Gets the value of <c>PositionControllerOutput.TestSignal</c>.
		/// VID_15_ FW version 4
		/// </summary>
		float TestSignal { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000024u)] get; }

		/// <summary>
		/// Gets the value of <c>PositionControllerOutput.Enabled</c>.
		/// </summary>
		bool Enabled { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x00000028u)] get; }

		/// <summary>
		/// Gets the value of <c>PositionControllerOutput.Error</c>.
		/// </summary>
		bool Error { [global::Melbenex.Tama.Registers.TamaRegisterLoadAttribute(Offset=0x0000002Cu)] get; }
	}
	#endregion
}
