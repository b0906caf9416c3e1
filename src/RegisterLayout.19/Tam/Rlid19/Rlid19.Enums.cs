using System;
using System.Linq;
using System.ComponentModel;

namespace Melbenex.Tam.Rlid19 {
	/// <summary>
	/// Edge type of the trigger of the position latch feature
	/// </summary>
	[Description("Edge type of the trigger of the position latch feature")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum PositionLatchType {
		/// <summary>
		/// Latch with rising edge
		/// </summary>
		[Description("Latch with rising edge")]
		RisingEdge = 0,

		/// <summary>
		/// Latch with falling edge
		/// </summary>
		[Description("Latch with falling edge")]
		FallingEdge = 1,

		/// <summary>
		/// Latch with trigger active high
		/// </summary>
		[Description("Latch with trigger active high")]
		ActiveHigh = 2,

		/// <summary>
		/// Latch with trigger active low
		/// </summary>
		[Description("Latch with trigger active low")]
		ActiveLow = 3
	}

	/// <summary>
	/// The unit of the encoders on the load side
	/// </summary>
	[Description("The unit of the encoders on the load side")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	[TypeConverter(typeof(Melbenex.ComponentModel.EnhancedEnumConverter<PositionUnitType>))]
	public enum PositionUnitType {
		/// <summary>
		/// Not specified
		/// </summary>
		[Description("Not specified")]
		[Melbenex.ComponentModel.FieldDisplayName("u")]
		unspecified = 0,

		/// <summary>
		/// Not specified
		/// </summary>
		[Description("Not specified")]
		[Browsable(false)]
		[Obsolete("Use the unspecified value instead.")]
		[EditorBrowsable(EditorBrowsableState.Never)]
		u = 0,

		/// <summary>
		/// meter
		/// </summary>
		[Description("meter")]
		m = 1,

		/// <summary>
		/// millimeter
		/// </summary>
		[Description("millimeter")]
		mm = 2,

		/// <summary>
		/// radian
		/// </summary>
		[Description("radian")]
		rad = 5,

		/// <summary>
		/// degree
		/// </summary>
		[Description("degree")]
		[Melbenex.ComponentModel.FieldDisplayName("°")]
		degree = 6,

		/// <summary>
		/// turns
		/// </summary>
		[Description("turns")]
		[Melbenex.ComponentModel.FieldDisplayName("turn")]
		turns = 7
	}

	/// <summary>
	/// Specifies the PWM Frequency
	/// </summary>
	[Description("Specifies the PWM Frequency")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum PwmFrequencyType {
		/// <summary>
		/// 100 kHz
		/// </summary>
		[Description("100 kHz")]
		pwm100kHz = 0,

		/// <summary>
		/// 50 kHz
		/// </summary>
		[Description("50 kHz")]
		pwm50kHz = 1
	}

	/// <summary>
	/// Signal processor modes
	/// </summary>
	[Description("Signal processor modes")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum SignalProcessorMode {
		/// <summary>
		/// No calculation
		/// </summary>
		[Description("No calculation")]
		Off = 0,

		/// <summary>
		/// Calculate the maximum (signal1) and the minimum (signal2) since start
		/// </summary>
		[Description("Calculate the maximum (signal1) and the minimum (signal2) since start")]
		MaxMin = 1,

		/// <summary>
		/// Calculate the average and the standard deviation. The parameter is the characteristic time.
		/// Zero gives average of 10 100 kHz points. 
		/// </summary>
		[Description("Calculate the average and the standard deviation. The parameter is the characteristic time. Zero gives average of 10 100 kHz points. ")]
		Test1 = 2,

		/// <summary>
		/// Shift the signal by microseconds, max 100, min 0. If not a multiple of 10us,
		/// the neighbor timestamps are fitted linearly
		/// </summary>
		[Description("Shift the signal by microseconds, max 100, min 0. If not a multiple of 10us, the neighbor timestamps are fitted linearly")]
		DelayUs = 3,

		/// <summary>
		/// New implementations
		/// </summary>
		[Description("New implementations")]
		Histogram = 4,

		/// <summary>
		/// New implementations
		/// </summary>
		[Description("New implementations")]
		Test5 = 5
	}

	/// <summary>
	/// Stream interpolator mode
	/// </summary>
	[Description("Stream interpolator mode")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum StreamInterpolatorMode {
		/// <summary>
		/// Recursive third order polynomial fit into the last four positions
		/// </summary>
		[Description("Recursive third order polynomial fit into the last four positions")]
		Polynom3A = 0,

		/// <summary>
		/// Forth order polynomial fit into the last five positions (Legacy)
		/// </summary>
		[Description("Forth order polynomial fit into the last five positions (Legacy)")]
		Polynom4A = 5,

		/// <summary>
		/// Cubic B-Spline
		/// </summary>
		[Description("Cubic B-Spline")]
		BSpline3A = 10
	}

	/// <summary>
	/// Synchronization state of the EtherCAT link.
	/// </summary>
	[Description("Synchronization state of the EtherCAT link.")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum SynchronizationState {
		/// <summary>
		/// Link is disconnected
		/// </summary>
		[Description("Link is disconnected")]
		NoLink = 0,

		/// <summary>
		/// Prepare link
		/// </summary>
		[Description("Prepare link")]
		Prepare1 = 1,

		/// <summary>
		/// Initial state
		/// </summary>
		[Description("Initial state")]
		Init = 2,

		/// <summary>
		/// The master does not send any distributed clock command
		/// </summary>
		[Description("The master does not send any distributed clock command")]
		NoDistributedClock = 5,

		/// <summary>
		/// The PLL is ramping to the target phase
		/// </summary>
		[Description("The PLL is ramping to the target phase")]
		Ramping = 7,

		/// <summary>
		/// The Distributed clock is running in master mode
		/// </summary>
		[Description("The Distributed clock is running in master mode")]
		DcMaster = 10,

		/// <summary>
		/// The distributed clock of an other member is found and being locked to
		/// </summary>
		[Description("The distributed clock of an other member is found and being locked to")]
		DcSlaveLocking = 12,

		/// <summary>
		/// The drive is locked to the distributed clock of another member
		/// </summary>
		[Description("The drive is locked to the distributed clock of another member")]
		DcSlave = 14
	}

	/// <summary>
	/// x
	/// </summary>
	[Description("x")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum TableCommand {
		/// <summary>
		/// do nothing
		/// </summary>
		[Description("do nothing")]
		None = 0,

		/// <summary>
		/// This sets the table structure and saves it to the flash if not volatile
		/// </summary>
		[Description("This sets the table structure and saves it to the flash if not volatile")]
		Commit = 1,

		/// <summary>
		/// This reloads the table from the flash
		/// </summary>
		[Description("This reloads the table from the flash")]
		Reload = 2,

		/// <summary>
		/// This erases the table to default values and length zero
		/// </summary>
		[Description("This erases the table to default values and length zero")]
		Erase = 3,

		/// <summary>
		/// Cycle Data.Index such, that the table content can easily be scoped
		/// </summary>
		[Description("Cycle Data.Index such, that the table content can easily be scoped")]
		Scope = 4
	}

	/// <summary>
	/// Timestamp shift
	/// </summary>
	[Description("Timestamp shift")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
	public enum TimestampShift {
		/// <summary>
		/// Standard
		/// </summary>
		[Description("Standard")]
		Standard = 0,

		/// <summary>
		/// Publishers with advanced timestamps to be used in combination with path planner legacy modes
		/// </summary>
		[Description("Publishers with advanced timestamps to be used in combination with path planner legacy modes")]
		Legacy = 1
	}
}
