/*
 * Builds the rule table for the drive device from five base rules: emergency stop, reset fault,
 * motor base configuration, and bridge power switched on or off. The two bridge power rules are
 * told apart by a DriveRuleSelector that pairs the command with a switch position. The base rules
 * are kept in locals so that fourteen combined rules can be built from them with FromCombination.
 * Each combined rule is keyed by the bitwise OR of the commands it merges. A combined key exists
 * only if it is added here explicitly, and the base RuleEngine performs the lookups.
 */
using Melbenex.Collections;
namespace Melbenex.Tam.Requests {
    sealed class DeviceRuleEngine : RuleEngine<TriaLink.DeviceState> {
        internal DeviceRuleEngine() {
            // Emergency stop accepts ReadyToSwitchOn or FaultPending alone, or Operational twice
            // in a row.
            var emergencyStopRule = new Rule<TriaLink.DeviceState>(TriaLink.DriveControlCommands.EmergencyStop,
                new Path<TriaLink.DeviceState>(false, TriaLink.DeviceState.ReadyToSwitchOn),
                new Path<TriaLink.DeviceState>(false, TriaLink.DeviceState.FaultPending),
                new Path<TriaLink.DeviceState>(false, TriaLink.DeviceState.Operational, TriaLink.DeviceState.Operational));

            // Kept in a local as well as added, because several combined rules below reuse this
            // same instance.
            Add(emergencyStopRule);

            // Reset fault accepts any one of four single states: ReadyToSwitchOn, the enum's
            // default value, Operational or FaultReactionActive.
            var resetFaultRule = new Rule<TriaLink.DeviceState>(TriaLink.DriveControlCommands.ResetFault,
                new Path<TriaLink.DeviceState>(false, TriaLink.DeviceState.ReadyToSwitchOn),
                new Path<TriaLink.DeviceState>(false, default(TriaLink.DeviceState)),
                new Path<TriaLink.DeviceState>(false, TriaLink.DeviceState.Operational),
                new Path<TriaLink.DeviceState>(false, TriaLink.DeviceState.FaultReactionActive)
                );

            Add(resetFaultRule);

            // Motor base configuration has the narrowest set: only ReadyToSwitchOn or the default
            // value.
            var setMotorConfigurationRule = new Rule<TriaLink.DeviceState>(TriaLink.DriveControlCommands.SetMotorBaseConfiguration,
                new Path<TriaLink.DeviceState>(false, TriaLink.DeviceState.ReadyToSwitchOn),
                new Path<TriaLink.DeviceState>(false, default(TriaLink.DeviceState))
                );

            Add(setMotorConfigurationRule);

            // Pairing SwitchBridgePower with On gives this rule a key distinct from the Off rule,
            // even though both use the same command flag. It accepts Operational alone, or
            // ReadyToSwitchOn followed by Operational.
            var switchOnBridgePowerRule = new Rule<TriaLink.DeviceState>(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.On),
                new Path<TriaLink.DeviceState>(false, TriaLink.DeviceState.Operational),
                new Path<TriaLink.DeviceState>(false, TriaLink.DeviceState.ReadyToSwitchOn, TriaLink.DeviceState.Operational));

            Add(switchOnBridgePowerRule);

            // Mirrors the On rule: ReadyToSwitchOn alone, or Operational followed by
            // ReadyToSwitchOn.
            var switchOffBridgePowerRule = new Rule<TriaLink.DeviceState>(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.Off),
                new Path<TriaLink.DeviceState>(false, TriaLink.DeviceState.ReadyToSwitchOn),
                new Path<TriaLink.DeviceState>(false, TriaLink.DeviceState.Operational, TriaLink.DeviceState.ReadyToSwitchOn));

            Add(switchOffBridgePowerRule);

            // Combinations without bridge power are keyed by the plain OR of the command flags. As
            // in every combination below, the base rules are passed in the fixed order emergency
            // stop, reset fault, motor configuration, bridge power.
            var rule = Rule<TriaLink.DeviceState>.FromCombination(TriaLink.DriveControlCommands.EmergencyStop | TriaLink.DriveControlCommands.ResetFault,
                emergencyStopRule,
                resetFaultRule);

            Add(rule);

            var rule2 = Rule<TriaLink.DeviceState>.FromCombination(TriaLink.DriveControlCommands.EmergencyStop | TriaLink.DriveControlCommands.ResetFault | TriaLink.DriveControlCommands.SetMotorBaseConfiguration,
                emergencyStopRule,
                resetFaultRule,
                setMotorConfigurationRule);

            Add(rule2);

            var rule3 = Rule<TriaLink.DeviceState>.FromCombination(TriaLink.DriveControlCommands.EmergencyStop | TriaLink.DriveControlCommands.SetMotorBaseConfiguration,
                emergencyStopRule,
                setMotorConfigurationRule);

            Add(rule3);

            // Once SwitchBridgePower is in the mask, the key becomes a DriveRuleSelector that
            // carries On or Off, and the matching switch rule is passed. Rule4 and rule5 differ
            // only in that position and in which switch rule they include.
            var rule4 = Rule<TriaLink.DeviceState>.FromCombination(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.EmergencyStop | TriaLink.DriveControlCommands.ResetFault | TriaLink.DriveControlCommands.SetMotorBaseConfiguration | TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.On),
                emergencyStopRule,
                resetFaultRule,
                setMotorConfigurationRule,
                switchOnBridgePowerRule);

            Add(rule4);

            var rule5 = Rule<TriaLink.DeviceState>.FromCombination(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.EmergencyStop | TriaLink.DriveControlCommands.ResetFault | TriaLink.DriveControlCommands.SetMotorBaseConfiguration | TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.Off),
                emergencyStopRule,
                resetFaultRule,
                setMotorConfigurationRule,
                switchOffBridgePowerRule);

            Add(rule5);

            var rule6 = Rule<TriaLink.DeviceState>.FromCombination(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.EmergencyStop | TriaLink.DriveControlCommands.ResetFault | TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.On),
                emergencyStopRule,
                resetFaultRule,
                switchOnBridgePowerRule);

            Add(rule6);

            var rule7 = Rule<TriaLink.DeviceState>.FromCombination(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.EmergencyStop | TriaLink.DriveControlCommands.SetMotorBaseConfiguration | TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.Off),
                emergencyStopRule,
                setMotorConfigurationRule,
                switchOffBridgePowerRule);

            Add(rule7);

            // Worked example: the key EmergencyStop | SwitchBridgePower with On maps to a rule
            // merging emergencyStopRule and switchOnBridgePowerRule. The same mask with Off maps
            // to the next rule, which uses switchOffBridgePowerRule instead.
            var rule8 = Rule<TriaLink.DeviceState>.FromCombination(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.EmergencyStop | TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.On),
                emergencyStopRule,
                switchOnBridgePowerRule);

            Add(rule8);

            var rule9 = Rule<TriaLink.DeviceState>.FromCombination(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.EmergencyStop | TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.Off),
                emergencyStopRule,
                switchOffBridgePowerRule);

            Add(rule9);

            // From here on EmergencyStop is not in the mask, so these combinations merge only the
            // reset fault, motor configuration and bridge power rules.
            var rule10 = Rule<TriaLink.DeviceState>.FromCombination(TriaLink.DriveControlCommands.ResetFault | TriaLink.DriveControlCommands.SetMotorBaseConfiguration,
                resetFaultRule,
                setMotorConfigurationRule);

            Add(rule10);

            var rule11 = Rule<TriaLink.DeviceState>.FromCombination(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.ResetFault | TriaLink.DriveControlCommands.SetMotorBaseConfiguration | TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.On),
                resetFaultRule,
                setMotorConfigurationRule,
                switchOnBridgePowerRule);

            Add(rule11);

            var rule12 = Rule<TriaLink.DeviceState>.FromCombination(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.ResetFault | TriaLink.DriveControlCommands.SetMotorBaseConfiguration | TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.Off),
                resetFaultRule,
                setMotorConfigurationRule,
                switchOffBridgePowerRule);

            Add(rule12);

            var rule13 = Rule<TriaLink.DeviceState>.FromCombination(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.ResetFault | TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.On),
                resetFaultRule,
                switchOnBridgePowerRule);

            Add(rule13);

            var rule14 = Rule<TriaLink.DeviceState>.FromCombination(new TriaLink.DriveRuleSelector(TriaLink.DriveControlCommands.SetMotorBaseConfiguration | TriaLink.DriveControlCommands.SwitchBridgePower, TriaLink.BridgePowerSwitch.Off),
                setMotorConfigurationRule,
                switchOffBridgePowerRule);

            Add(rule14);
        }

        /// <summary>
        /// Returns a new, fully built engine on every call.
        /// </summary>
        internal static DeviceRuleEngine Create() {
            return new DeviceRuleEngine();
        }
    }
}
