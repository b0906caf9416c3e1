using System.ComponentModel;

namespace Melbenex.TriaLink {

	/// <summary>
	/// The states of an axis as reported in the merged states of a drive (a 5-bit field). The
	/// states from <see cref="Blocked"/> on are those of an enabled axis.
	/// </summary>
	[Description("States of an axis.")]
	public enum AxisState {

		/// <summary>The axis is disabled.</summary>
		Disabled = 0,

		/// <summary>The axis is being initialized.</summary>
		Initializing = 1,

		/// <summary>The axis is not in use.</summary>
		Inactive = 2,

		/// <summary>The axis is being disabled.</summary>
		Disabling = 3,

		/// <summary>The axis is being enabled.</summary>
		Enabling = 4,

		/// <summary>The axis is enabled but blocked from moving.</summary>
		Blocked = 5,

		/// <summary>The axis is enabled and ready.</summary>
		Ready = 6,

		/// <summary>The axis is enabled and stands still.</summary>
		Standstill = 7,

		/// <summary>Same as <see cref="Standstill"/>.</summary>
		[Browsable(false)]
		StandStill = Standstill,

		/// <summary>The axis holds its position, waiting for a command.</summary>
		Standby = 8,

		/// <summary>A motion was commanded and waits to begin.</summary>
		MotionPending = 9,

		/// <summary>The axis moves to a target (a discrete motion).</summary>
		DiscreteMotion = 10,

		/// <summary>Same as <see cref="DiscreteMotion"/>.</summary>
		[Browsable(false)]
		Discrete = DiscreteMotion,

		/// <summary>The axis moves continuously, e.g. with a velocity or torque.</summary>
		ContinuousMotion = 11,

		/// <summary>Same as <see cref="ContinuousMotion"/>.</summary>
		[Browsable(false)]
		Continuous = ContinuousMotion,

		/// <summary>The axis follows another axis directly.</summary>
		DirectCoupledMotion = 12,

		/// <summary>Same as <see cref="DirectCoupledMotion"/>.</summary>
		[Browsable(false)]
		Synchronized = DirectCoupledMotion,

		/// <summary>The axis follows a Tama program.</summary>
		TamaCoupledMotion = 13,

		/// <summary>The axis arrived at its target.</summary>
		Arrival = 14,

		/// <summary>The axis is locked in its position.</summary>
		Locked = 15,

		/// <summary>The axis is decoupled from its master.</summary>
		Disconnect = 16,

		/// <summary>The axis decelerates to stand still.</summary>
		Stopping = 17,

		/// <summary>Same as <see cref="Stopping"/>.</summary>
		[Browsable(false)]
		Decelerating = Stopping,

		/// <summary>The axis was stopped.</summary>
		Stop = 18,

		/// <summary>The axis is stopped because of an error.</summary>
		ErrorStopping = 19,
	}
}
