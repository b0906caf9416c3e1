namespace Melbenex.TriaLink
{

    internal struct DriveRuleSelector
    {
        public DriveRuleSelector(DriveControlCommands commands, BridgePowerSwitch powerSwitch)
            : this()
        {
            this.Commands = commands;
            this.PowerSwitch = powerSwitch;
        }

        public DriveControlCommands Commands { get; }

        public BridgePowerSwitch PowerSwitch { get; }

        public override bool Equals(object obj)
        {
            return (obj is DriveRuleSelector) && this == (DriveRuleSelector)obj;
        }

        public override int GetHashCode()
        {
            // Equal selectors share a hash because both fields take part in equality.
            return (this.Commands.GetHashCode()) ^ (this.PowerSwitch.GetHashCode());
        }

        /// <summary>
        /// Compares whether two <see cref="DriveRuleSelector"/>
        /// structures have the same value.
        /// </summary>
        /// <returns>
        /// Value of s1.Equals(s2).
        /// </returns>
        public static bool operator ==(DriveRuleSelector s1, DriveRuleSelector s2)
        {
            return (s1.Commands == s2.Commands) && (s1.PowerSwitch == s2.PowerSwitch);
        }

        /// <summary>
        /// Compares whether two <see cref="DriveRuleSelector"/>
        /// structures have different values.
        /// </summary>
        /// <returns>
        /// Value of !s1.Equals(s2).
        /// </returns>
        public static bool operator !=(DriveRuleSelector s1, DriveRuleSelector s2)
        {
            return !(s1 == s2);
        }
    }
}
