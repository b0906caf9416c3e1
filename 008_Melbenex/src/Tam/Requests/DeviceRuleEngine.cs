/*
 * Builds the rule set that maps device states to request states. Every DeviceState value first
 * gets a rule yielding Terminated, then WaitForSchedule and MarkerWait get rules yielding Waiting,
 * and Floating and Normal get rules yielding Complying.
 */
using System;

using Melbenex.Collections;
using Melbenex.Exceptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Requests
{
    sealed class DeviceRuleEngine : RuleEngine<DeviceState>
    {
        internal static DeviceRuleEngine Create()
        {
            var re = new DeviceRuleEngine();
            foreach (DeviceState state in Enum.GetValues(typeof(DeviceState)))
            {
                // Enum.GetValues covers every declared member, so each declared state has at least
                // one rule.
                re.Add(Rule.Create(state, (deviceState) => TamRequestState.Terminated));
            }

            re.Add(Rule.Create(DeviceState.WaitForSchedule, (machineState) => TamRequestState.Waiting));
            re.Add(Rule.Create(DeviceState.MarkerWait, (deviceState) => TamRequestState.Waiting));
            re.Add(Rule.Create(DeviceState.Floating, (deviceState) => TamRequestState.Complying));
            re.Add(Rule.Create(DeviceState.Normal, (deviceState) => TamRequestState.Complying));
            return re;
        }
    }
}
