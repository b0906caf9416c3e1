/*
 * Pairs a register component with one of its commit groups and with the boolean register that
 * switches that group. Create checks that the component carries the group as a "commitGroup" tag,
 * then searches upwards for a component tagged "CommitSwitch" with the same group, and stores all
 * three.
 */
using System;

namespace Melbenex.Tam.Registers
{
    internal sealed class CommitSwitch
    {
        private CommitSwitch(IRegisterComponent committable, string commitGroup, ITamRegister<bool> switchRegister)
        {
            Committable = committable;
            CommitGroup = commitGroup;
            SwitchRegister = switchRegister;
        }

        public static CommitSwitch Create(IRegisterComponent committable, string commitGroup)
        {
            if (committable == null)
                throw new ArgumentNullException(nameof(committable));
            if (commitGroup == null)
                throw new ArgumentNullException(nameof(commitGroup));
            // A group name absent from the component's commitGroup tags is rejected before any
            // search.
            if (committable.FindTagCount("commitGroup", commitGroup) == 0)
                throw new ArgumentException("Expected the name of a commit group of this register component", nameof(commitGroup));

            // A null result or a non-boolean component both fail this type pattern and raise the
            // same exception.
            if (!(committable.FindTaggedComponentUpwards("CommitSwitch", commitGroup, true) is ITamRegister<bool> commitSwitch))
                throw new ArgumentException("Commit switch for the commit group is not a writable, boolean register", nameof(commitGroup));
            return new CommitSwitch(committable, commitGroup, commitSwitch);
        }

        public IRegisterComponent Committable { get; }

        public string CommitGroup { get; }

        public ITamRegister<bool> SwitchRegister { get; }
    }
}
