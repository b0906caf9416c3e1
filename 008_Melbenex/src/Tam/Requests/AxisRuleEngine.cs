using System;

using Melbenex.Collections;
using Melbenex.Exceptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Requests
{
    /// <summary>
    /// Maps observed axis state bits to request states; later rules are added on top of the
    /// per-state Terminated defaults.
    /// </summary>
    sealed class AxisRuleEngine : RuleEngine<AxisState>
    {
        internal static AxisRuleEngine Create()
        {
            var re = new AxisRuleEngine();
            // Every axis state except InValid defaults to Terminated, so InValid alone gets no
            // default rule.
            foreach (AxisState state in Enum.GetValues(typeof(AxisState)))
            {
                //TAM112 bug: Abort command completes with "InValid" error even though axis stopps probably.
                if (state == AxisState.InValid)
                {
                    continue;
                }

                re.Add(Rule.Create(state, (axisState) => TamRequestState.Terminated));
            }

            // The specific rules follow the defaults and override them only if lookup returns the
            // later match.
            re.Add(Rule.Create(AxisState.WaitForSchedule, (axisState) => TamRequestState.Waiting));
            re.Add(Rule.Create(AxisState.Floating, (axisState) => TamRequestState.Complying));
            // Firmware bug TAM112-1776
            re.Add(Rule.Create(AxisState.Floating, (mask) => (mask & AxisState.ErrorLimitReached) != 0, (axisState) => TamRequestState.Execute));
            re.Add(Rule.Create(AxisState.Normal, (axisState) => TamRequestState.Complying));
            //Firmware error TAM-99
            re.Add(Rule.Create(AxisState.MoveExecute, (mask) => (mask & AxisState.ErrorLimitReached) != 0, (axisState) => TamRequestState.Execute));
            // it may still is executing even though in a stop state: a new request overrides the current request
            re.Add(Rule.Create(AxisState.InStop | AxisState.Normal | AxisState.MotionInStop, (mask) => ((mask & AxisState.MoveMask) == AxisState.MoveExecute) || ((mask & AxisState.MoveComplyMask) == AxisState.MoveComply), (axisState) => TamRequestState.Execute));
            // Same selector and predicate as the previous rule and yields Execute as well.
            re.Add(Rule.Create(AxisState.InStop | AxisState.Normal | AxisState.MotionInStop, (mask) => ((mask & AxisState.MoveMask) == AxisState.MoveExecute) || ((mask & AxisState.MoveComplyMask) == AxisState.MoveComply), (axisState) => TamRequestState.Execute));

            return re;
        }
    }
}
