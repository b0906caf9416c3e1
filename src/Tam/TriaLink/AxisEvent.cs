using System.ComponentModel;

namespace Melbenex.TriaLink {

	/// <summary>
	/// Events for the axis state machine, written to an axis' event register (its
	/// <c>Commands/General/Event</c>) and read back by the drive. The drive clears the register to
	/// <see cref="None"/> once it has taken the event.
	/// </summary>
	[Description("Events for the axis state machine.")]
	public enum AxisEvent {

		/// <summary>No event.</summary>
		[Description("No event.")]
		None = 0,

		/// <summary>Initializes the axis.</summary>
		[Description("Event for initializing the axis.")]
		Initialize = 1,

		/// <summary>Configures the axis.</summary>
		[Description("Event for configuring the axis.")]
		Configure = 2,

		/// <summary>Takes the configuration back from the axis.</summary>
		[Description("Event for unconfiguring the axis.")]
		Unconfigure = 3,

		/// <summary>Applies changed control parameters.</summary>
		[Description("Event for applying the control parameters.")]
		SetControlParameters = 4,

		/// <summary>Enables the axis.</summary>
		[Description("Event for enabling the axis.")]
		Enable = 5,

		/// <summary>Disables the axis.</summary>
		[Description("Event for disabling the axis.")]
		Disable = 6,

		/// <summary>Activates the axis.</summary>
		[Description("Event for activating the axis.")]
		Activate = 7,

		/// <summary>Deactivates the axis.</summary>
		[Description("Event for deactivating the axis.")]
		Deactivate = 8,

		/// <summary>Hands a command to the path planner; its parameter names the command.</summary>
		[Description("Event for a path planner command.")]
		PathPlanner = 9,

		/// <summary>Resets the axis.</summary>
		[Description("Event for resetting the axis.")]
		Reset = 10,

		/// <summary>Resets an error and returns the axis to the powered state.</summary>
		[Description("Event for resetting to the powered state.")]
		ResetToPower = 11,

		/// <summary>The communication timed out.</summary>
		[Description("Event for a communication timeout error.")]
		CommunicationTimeoutError = 12,

		/// <summary>The control loop timed out.</summary>
		[Description("Event for a control loop timeout error.")]
		ControlLoopTimeoutError = 13,

		/// <summary>The software reported an error.</summary>
		[Description("Event for a software error.")]
		SoftwareError = 14
	}
}
