using System;


namespace Melbenex.Tam.Registers {
	/// <summary>
	/// Defines commit handling of <see cref="IRegisterComponent"/>s that are committable.
	/// </summary>
	sealed partial class CommitSwitch {
		/// <summary> Descretionary factory method. </summary>
		public static CommitSwitch Create(IRegisterComponent committable, string commitGroup) {
			if(committable == null) {
				throw new ArgumentNullException(nameof(committable));
			}
			// A null, empty or whitespace group is rejected because the group name becomes part of
			// the tag that locates the switch register.
			if(string.IsNullOrWhiteSpace(commitGroup)) {
				throw new ArgumentOutOfRangeException(nameof(commitGroup));
			}
			return new CommitSwitch(committable, commitGroup);
		}

		CommitSwitch(IRegisterComponent committable, string commitGroup) {
			Committable = committable;
			CommitGroup = commitGroup;
			// The switch is the register tagged both CommitSwitch and "commitGroup" followed by
			// the group name.
			SwitchRegister = FindSwitchRegister(Committable, RegisterComponent.CommitSwitchKey, RegisterComponent.CommitGroupKey + CommitGroup);
		}

		/// <summary>
		/// The committable that this commithandler is responsible for.
		/// </summary>
		public IRegisterComponent Committable { get; }

		/// <summary>
		/// Commit group that this commithandler ist responsible for.
		/// </summary>
		public string CommitGroup { get; }

		/// <summary> The commit switch register. </summary>
		public ITamRegister<Boolean> SwitchRegister { get; }
	}
}
