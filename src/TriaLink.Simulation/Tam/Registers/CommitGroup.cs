/*
 * Collects the register components that a boolean commit-switch register commits. The switch's
 * "CommitSwitch" tag names a target group, and the constructor searches outward from the switch
 * for components tagged "commitGroup" with that value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using JetBrains.Annotations;
namespace Melbenex.Tam.Registers {
	internal class CommitGroup {
		[NotNull]
        private readonly ITamRegister<bool> commitSwitch;
		#region Fields

        [NotNull]
        private readonly List<IRegisterComponent> committables = new List<IRegisterComponent>();

		#endregion

		public CommitGroup([NotNull]ITamRegister<bool> commitSwitch) {
			if (commitSwitch == null) {
				throw new ArgumentNullException("commitSwitch");
			}

			this.commitSwitch = commitSwitch;

			// Determine target group
			string target = null;
			foreach (RegisterTagAttribute tag in commitSwitch.Tags) {
				if (tag.TagName == "CommitSwitch") {
					target = tag.TagValue;
					break;
				}
			}
			// A missing "CommitSwitch" tag or an empty value both reject the register.
			if (string.IsNullOrEmpty(target)) {
				throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Commit switch expected, but register {0} was passed.", commitSwitch.Address), "commitSwitch");
			}

			RegisterComposite ancestor = commitSwitch.FindAncestorArrayElement();
			ancestor.FindTaggedComponents("commitGroup", target, committables);
			// The search widens one ancestor array element at a time and stops at the first level
			// that yields any match; if even the root yields none, the list stays empty.
			while (committables.Count == 0 && ancestor.Parent != null) {
				ancestor = ancestor.Parent.FindAncestorArrayElement();
				ancestor.FindTaggedComponents("commitGroup", target, committables);
			}
			// Composite matches are dropped, so only non-composite components remain.
			committables.RemoveAll(RegisterComponent.IsComposite);
		}

        public ITamRegister<bool> CommitSwitch {
			get { return commitSwitch; }
		}

		public IEnumerable<IRegisterComponent> Committables {
			get { return committables; }
		}
	}
}
