namespace Melbenex.Tam.Registers.Tags {
	using System;
	
	/// <summary> Tags of axis command register group.</summary>
	public static class AxisCommandTags {
		/// <summary> Index needs to add test signal to the input of current controller. Used for
		/// current controller frequency response analyzer.</summary>
		/// <remarks> Register 'AxisCommands[0].CurrentControllerTestSignalAddToInput' has tag '@AxisCommands.CurrentControllerTestSignalAddToInput'.<br/>
		/// Described registers must belong to register group 'AxisCommands'.</remarks>
		public const string CurrentControllerTestSignalAddToInput = "AxisCommands.CurrentControllerTestSignalAddToInput";
		/// <summary> Index must be set to the test signal generator to stimulate the device. The
		/// value determines the shape and property of the test signal.
		///
		/// The Test signal generators stimulate the rest of the signal chain. The
		/// signal waveform is described by selector <see
		/// cref="J2.Periphery.Register.TestSignalCommand"/> signal amplitude is
		/// described by the more detailed registers.</summary>
		/// <remarks> Register 'AxisCommands[0].TestSignalGenerator' has tag '@AxisCommands.TestSignalGenerator'.<br/>
		/// Described registers must belong to register group 'AxisCommands'.</remarks>
		public const string TestSignalGenerator = "AxisCommands.TestSignalGenerator";
		/// <summary> Index gets the timestamp path ID for path planner position</summary>
		/// <remarks> Register 'AxisCommands[0].PathPlannerCouplingTimestamp' has tag '@AxisCommands.PathPlannerCouplingTimestamp'.<br/>
		/// Described registers must belong to register group 'AxisCommands'.</remarks>
		public const string PathPlannerCouplingTimestamp = "AxisCommands.PathPlannerCouplingTimestamp";
		/// <summary> Index sets the path planner dedicated position.</summary>
		/// <remarks> Register 'AxisCommands[0].PathPlannerDedicatedPosition' has tag '@AxisCommands.PathPlannerDedicatedPosition'.<br/>
		/// Described registers must belong to register group 'AxisCommands'.</remarks>
		public const string PathPlannerDedicatedPosition = "AxisCommands.PathPlannerDedicatedPosition";
		/// <summary> Index sets the path planner dedicated velocity.</summary>
		/// <remarks> Register 'AxisCommands[0].PathPlannerDedicatedVelocity' has tag '@AxisCommands.PathPlannerDedicatedVelocity'.<br/>
		/// Described registers must belong to register group 'AxisCommands'.</remarks>
		public const string PathPlannerDedicatedVelocity = "AxisCommands.PathPlannerDedicatedVelocity";
		/// <summary> Index sets the path planner dedicated acceleration.</summary>
		/// <remarks> Register 'AxisCommands[0].PathPlannerDedicatedAcceleration' has tag '@AxisCommands.PathPlannerDedicatedAcceleration'.<br/>
		/// Described registers must belong to register group 'AxisCommands'.</remarks>
		public const string PathPlannerDedicatedAcceleration = "AxisCommands.PathPlannerDedicatedAcceleration";
		/// <summary> Index gets a new time stamped targeted position</summary>
		/// <remarks> Register 'AxisCommands[0].PathPlannerNewPosition' has tag '@AxisCommands.PathPlannerNewPosition'.<br/>
		/// Described registers must belong to register group 'AxisCommands'.</remarks>
		public const string PathPlannerNewPosition = "AxisCommands.PathPlannerNewPosition";
		/// <summary> Index gets a new time stamped targeted velocity</summary>
		/// <remarks> Register 'AxisCommands[0].PathPlannerNewVelocity' has tag '@AxisCommands.PathPlannerNewVelocity'.<br/>
		/// Described registers must belong to register group 'AxisCommands'.</remarks>
		public const string PathPlannerNewVelocity = "AxisCommands.PathPlannerNewVelocity";
		/// <summary> Index gets a new time stamped targeted acceleration</summary>
		/// <remarks> Register 'AxisCommands[0].PathPlannerNewAcceleration' has tag '@AxisCommands.PathPlannerNewAcceleration'.<br/>
		/// Described registers must belong to register group 'AxisCommands'.</remarks>
		public const string PathPlannerNewAcceleration = "AxisCommands.PathPlannerNewAcceleration";
		/// <summary> Index sets the torque limit on the path planner</summary>
		/// <remarks> Register 'AxisCommands[0].PathPlannerLimitTorque' has tag '@AxisCommands.PathPlannerLimitTorque'.<br/>
		/// Described registers must belong to register group 'AxisCommands'.</remarks>
		public const string PathPlannerLimitTorque = "AxisCommands.PathPlannerLimitTorque";
		/// <summary> Index gets latest torque sample taken from current controller.</summary>
		/// <remarks> Register 'AxisCommands[0].PathPlannerSampleTorqueCurrent' has tag '@AxisCommands.PathPlannerSampleTorqueCurrent'.<br/>
		/// Described registers must belong to register group 'AxisCommands'.</remarks>
		public const string PathPlannerSampleTorqueCurrent = "AxisCommands.PathPlannerSampleTorqueCurrent";
	}
}
