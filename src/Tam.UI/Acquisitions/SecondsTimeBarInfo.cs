using System;

namespace Melbenex.Acquisitions {
	/// <summary>
	/// Specifies the properties of a <see cref="IVariableFactory">time bar factory</see>.
	/// </summary>
	[Dict]
	internal sealed class SecondsTimeBarInfo : IVariableInfo {
		/// <summary>
		/// Private constructor keeps a single shared instance, used by both time bar kinds.
		/// </summary>
		private SecondsTimeBarInfo() { }
		public static IVariableInfo Default { get; } = new SecondsTimeBarInfo();
		/// <summary>
		/// Both factories report this name and unit, so clock-tick bars are also labelled in
		/// seconds.
		/// </summary>
		public object Name => "time";
		public object Unit => "s";
		public Uri Address => null;
	}
}
