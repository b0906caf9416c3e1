namespace Melbenex.Tama.Rlid19 {
	#region EncoderSource
	/// <summary>
	/// Source of the encoder
	/// </summary>
	public enum EncoderSource {
		/// <summary>
		/// The main encoder of axis 0
		/// </summary>
		Axis0 = 0,
		/// <summary>
		/// The auxiliary module encoder of axis 0
		/// </summary>
		Option0 = 1,
		/// <summary>
		/// The main encoder of axis 1
		/// </summary>
		Axis1 = 2,
		/// <summary>
		/// The auxiliary module encoder of axis 1
		/// </summary>
		Option1 = 3,

	}
	#endregion
	#region GlobalTriggerSourceType
	/// <summary>
	/// Select the device that is used as source for the global trigger of this axis
	/// </summary>
	public enum GlobalTriggerSourceType {
		/// <summary>
		/// The standard encoder index of this axis
		/// </summary>
		EncoderIndex = 0,
		/// <summary>
		/// The standard encoder encIn0 of this axis
		/// </summary>
		EncoderEncIn0 = 2,
		/// <summary>
		/// The standard encoder encIn1 of this axis
		/// </summary>
		EncoderEncIn1 = 3,
		/// <summary>
		/// The standard encoder encIn2 of this axis
		/// </summary>
		EncoderEncIn2 = 4,
		/// <summary>
		/// The standard encoder encIn3 of this axis
		/// </summary>
		EncoderEncIn3 = 5,
		/// <summary>
		/// The option encoder index of this axis
		/// </summary>
		EncoderOptionIndex = 10,
		/// <summary>
		/// The option encoder encIn0 of this axis
		/// </summary>
		EncoderOptionEncIn0 = 12,
		/// <summary>
		/// The option encoder encIn1 of this axis
		/// </summary>
		EncoderOptionEncIn1 = 13,
		/// <summary>
		/// The option encoder encIn2 of this axis
		/// </summary>
		EncoderOptionEncIn2 = 14,
		/// <summary>
		/// The option encoder encIn3 of this axis
		/// </summary>
		EncoderOptionEncIn3 = 15,
		/// <summary>
		/// The 24V digital input 1 of axis 0
		/// </summary>
		Axis0DigIn1 = 20,

	}
	#endregion
	#region PathPlannerFaultBehaviorType
	/// <summary>
	/// Specifies the behaviour in a fault condition
	/// </summary>
	public enum PathPlannerFaultBehaviorType {
		/// <summary>
		/// continue
		/// </summary>
		Continue = 0,
		/// <summary>
		/// disable the axis
		/// </summary>
		Disable = 1,
		/// <summary>
		/// Emergency Stop then disable
		/// </summary>
		EmergencyStop = 2,
		/// <summary>
		/// move to position then disable
		/// </summary>
		MoveToPosition = 3,

	}
	#endregion
}
