using System;

namespace Melbenex.Tam.Scope
{
	/// <summary>
	/// A class to declare <see cref="TamScope.TriggerConfigurationChangedEvent"/>.
	/// </summary>
	internal class TriggerEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes a new instance wit a given new trigger setting and its change notification.
		/// </summary>
		/// <param name="member">Members of trigger settings changed.</param>
		/// <param name="value">New setting.</param>
		public TriggerEventArgs(TriggerMembers member, object value)
		{
			// Used when a single changed setting comes with its new value.
			ChangedMembers = member;
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance wit a given trigger change notification.
		/// </summary>
		/// <param name="members">Members of trigger settings changed.</param>
		public TriggerEventArgs(TriggerMembers members)
		{
			// Used when only the changed members are reported; Value then stays null.
			ChangedMembers = members;
		}

		/// <summary>
		/// Gets the changed members.
		/// </summary>
		public TriggerMembers ChangedMembers { get; }

		/// <summary>
		/// Gets the new setting.
		/// </summary>
		public object Value { get; }
	}
}
