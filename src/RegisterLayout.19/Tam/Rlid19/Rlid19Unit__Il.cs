namespace Melbenex.Tam.Rlid19 {
	#region EncoderSource
	using System.ComponentModel;
	using System.CodeDom.Compiler;
	/// <summary>
	/// Source of the encoder
	/// </summary>
	[Description("Source of the encoder")]
	[GeneratedCode("RegistersToCsharp.xsl", "24808")]
	public enum EncoderSource {
		/// <summary>
		/// The main encoder of axis 0
		/// </summary>
		[Description("The main encoder of axis 0")]
		Axis0 = 0,
		/// <summary>
		/// The auxiliary module encoder of axis 0
		/// </summary>
		[Description("The auxiliary module encoder of axis 0")]
		Option0 = 1,
		/// <summary>
		/// The main encoder of axis 1
		/// </summary>
		[Description("The main encoder of axis 1")]
		Axis1 = 2,
		/// <summary>
		/// The auxiliary module encoder of axis 1
		/// </summary>
		[Description("The auxiliary module encoder of axis 1")]
		Option1 = 3,

	}
	#endregion
	#region GlobalTriggerSourceType
	/// <summary>
	/// Select the device that is used as source for the global trigger of this axis
	/// </summary>
	[Description("Select the device that is used as source for the global trigger of this axis")]
	[GeneratedCode("RegistersToCsharp.xsl", "24808")]
	public enum GlobalTriggerSourceType {
		/// <summary>
		/// The standard encoder index of this axis
		/// </summary>
		[Description("The standard encoder index of this axis")]
		EncoderIndex = 0,
		/// <summary>
		/// The standard encoder encIn0 of this axis
		/// </summary>
		[Description("The standard encoder encIn0 of this axis")]
		EncoderEncIn0 = 2,
		/// <summary>
		/// The standard encoder encIn1 of this axis
		/// </summary>
		[Description("The standard encoder encIn1 of this axis")]
		EncoderEncIn1 = 3,
		/// <summary>
		/// The standard encoder encIn2 of this axis
		/// </summary>
		[Description("The standard encoder encIn2 of this axis")]
		EncoderEncIn2 = 4,
		/// <summary>
		/// The standard encoder encIn3 of this axis
		/// </summary>
		[Description("The standard encoder encIn3 of this axis")]
		EncoderEncIn3 = 5,
		/// <summary>
		/// The option encoder index of this axis
		/// </summary>
		[Description("The option encoder index of this axis")]
		EncoderOptionIndex = 10,
		/// <summary>
		/// The option encoder encIn0 of this axis
		/// </summary>
		[Description("The option encoder encIn0 of this axis")]
		EncoderOptionEncIn0 = 12,
		/// <summary>
		/// The option encoder encIn1 of this axis
		/// </summary>
		[Description("The option encoder encIn1 of this axis")]
		EncoderOptionEncIn1 = 13,
		/// <summary>
		/// The option encoder encIn2 of this axis
		/// </summary>
		[Description("The option encoder encIn2 of this axis")]
		EncoderOptionEncIn2 = 14,
		/// <summary>
		/// The option encoder encIn3 of this axis
		/// </summary>
		[Description("The option encoder encIn3 of this axis")]
		EncoderOptionEncIn3 = 15,
		/// <summary>
		/// The 24V digital input 1 of axis 0
		/// </summary>
		[Description("The 24V digital input 1 of axis 0")]
		Axis0DigIn1 = 20,

	}
	#endregion
	#region PathPlannerFaultBehaviorType
	/// <summary>
	/// Specifies the behaviour in a fault condition
	/// </summary>
	[Description("Specifies the behaviour in a fault condition")]
	[GeneratedCode("RegistersToCsharp.xsl", "24808")]
	public enum PathPlannerFaultBehaviorType {
		/// <summary>
		/// continue
		/// </summary>
		[Description("continue")]
		Continue = 0,
		/// <summary>
		/// disable the axis
		/// </summary>
		[Description("disable the axis")]
		Disable = 1,
		/// <summary>
		/// Emergency Stop then disable
		/// </summary>
		[Description("Emergency Stop then disable")]
		EmergencyStop = 2,
		/// <summary>
		/// move to position then disable
		/// </summary>
		[Description("move to position then disable")]
		MoveToPosition = 3,

	}
	#endregion
}
