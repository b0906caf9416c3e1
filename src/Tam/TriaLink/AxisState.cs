using System.ComponentModel;

namespace Melbenex.TriaLink {

	/// <summary>
	/// The states of an axis as reported in the merged states of a drive (a 5-bit field). Callers
	/// compare them by order: <see cref="Disabled"/>, the state after power-up, is 0; above
	/// <see cref="Initializing"/> an axis is being disabled or enabled, from <see cref="Blocked"/>
	/// on it is enabled; up to <see cref="Standstill"/> it is at rest, up to <see cref="Stop"/> it
	/// is stopped, and the states above <see cref="Stop"/> move it.
	/// </summary>
	[Description("States of an axis.")]
	public enum AxisState {

		/// <summary>The axis is disabled.</summary>
		Disabled = 0,

		/// <summary>The axis is not in use.</summary>
		Inactive = 1,

		/// <summary>The axis is being initialized.</summary>
		Initializing = 2,

		/// <summary>The axis is being disabled.</summary>
		Disabling = 3,

		/// <summary>The axis is being enabled.</summary>
		Enabling = 4,

		/// <summary>The axis is enabled but blocked from moving.</summary>
		Blocked = 5,

		/// <summary>The axis is enabled and ready.</summary>
		Ready = 6,

		/// <summary>The axis holds its position, waiting for a command.</summary>
		Standby = 7,

		/// <summary>The axis arrived at its target.</summary>
		Arrival = 8,

		/// <summary>The axis is locked in its position.</summary>
		Locked = 9,

		/// <summary>The axis is enabled and stands still.</summary>
		Standstill = 10,

		/// <summary>Same as <see cref="Standstill"/>.</summary>
		[Browsable(false)]
		StandStill = Standstill,

		/// <summary>The axis was stopped.</summary>
		Stop = 11,

		/// <summary>A motion was commanded and waits to begin.</summary>
		MotionPending = 12,

		/// <summary>The axis moves to a target (a discrete motion).</summary>
		DiscreteMotion = 13,

		/// <summary>Same as <see cref="DiscreteMotion"/>.</summary>
		[Browsable(false)]
		Discrete = DiscreteMotion,

		/// <summary>The axis moves continuously, e.g. with a velocity or torque.</summary>
		ContinuousMotion = 14,

		/// <summary>Same as <see cref="ContinuousMotion"/>.</summary>
		[Browsable(false)]
		Continuous = ContinuousMotion,

		/// <summary>The axis follows another axis directly.</summary>
		DirectCoupledMotion = 15,

		/// <summary>Same as <see cref="DirectCoupledMotion"/>.</summary>
		[Browsable(false)]
		Synchronized = DirectCoupledMotion,

		/// <summary>The axis follows a Tama program.</summary>
		TamaCoupledMotion = 16,

		/// <summary>The axis is decoupled from its master.</summary>
		Disconnect = 17,

		/// <summary>The axis decelerates to stand still.</summary>
		Stopping = 18,

		/// <summary>Same as <see cref="Stopping"/>.</summary>
		[Browsable(false)]
		Decelerating = Stopping,

		/// <summary>The axis is being stopped because of an error.</summary>
		ErrorStopping = 19,
	}
}
