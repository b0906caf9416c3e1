using System.ComponentModel;
using Melbenex.Sensibility;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Periphery
{
	/// <summary>
	/// Represents device that configures the fast / etra safe state machines.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public sealed partial class PeripherySafeFunctionConfig : PeripherySubDevice {

		/// <summary>
		/// Register allows to direct raw comparison results to a conjunction or disjunction predicate for safe state machines 1 and 2.
		/// </summary>
		public PeripherySafeFuncConfigReg Config => _config;

		/// <summary>
		/// Safe state machine settling times
		/// </summary>
		public PeripherySafeFunctionTimes Times12 => _times12;

		/// <summary>
		/// Safe state machine settling times
		/// </summary>
		public PeripherySafeFunctionTimes Times34 => _times34;

		/// <summary>
		/// Safe state free configurable parameter p1
		/// </summary>
		public PeripherySInt Param1 => _param1;

		/// <summary>
		/// Safe state free configurable parameter p2
		/// </summary>
		public PeripherySInt Param2 => _param2;

		/// <summary>
		/// Safe state free configurable parameter p3
		/// </summary>
		public PeripherySInt Param3 => _param3;

		/// <summary>
		/// Safe state free configurable parameter p4
		/// </summary>
		public PeripherySInt Param4 => _param4;
	}
}
