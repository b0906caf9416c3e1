/*
 * Builds the fixed rule table for a single axis, one Rule per command and one or more Path
 * alternatives per rule. The commands come from both the axis control set and the path planner
 * set. Each Path takes a bool followed by a sequence of axis states. This class adds rules only
 * inside its constructor, and Create just wraps that constructor. Looking rules up and matching
 * them against reported states is left to the base RuleEngine.
 */
using Melbenex.Collections;
namespace Melbenex.Tam.Requests {
    /// <summary>
    /// Sealed, and the whole rule set is defined by the Add calls below, so changing axis behaviour
    /// means editing this constructor.
    /// </summary>
    sealed class AxisRuleEngine : RuleEngine<TriaLink.AxisState> {
        internal AxisRuleEngine() {
            // Disable has four alternatives: Disabling then Disabled, the enum's default value
            // alone, Disabled alone, or a sequence that starts at Enabling and ends at Disabled.
            Add(new Rule<TriaLink.AxisState>(TriaLink.AxisControlCommands.Disable,
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Disabling, TriaLink.AxisState.Disabled),
                new Path<TriaLink.AxisState>(false, default(TriaLink.AxisState)),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Disabled),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Enabling, TriaLink.AxisState.Disabled)));

            // Enable and ResetErrorAndEnable are the only rules given an extra true argument
            // before their paths. Every path here ends in Standstill, and the longer ones let
            // Enabling repeat or fall back to Disabled before reaching it.
            Add(new Rule<TriaLink.AxisState>(TriaLink.AxisControlCommands.Enable, true,
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Enabling, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Enabling, TriaLink.AxisState.Enabling, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Enabling, TriaLink.AxisState.Disabled, TriaLink.AxisState.Enabling, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Enabling, TriaLink.AxisState.Disabled, TriaLink.AxisState.Standstill)));

            // SetPosition and SetPositionRelative repeat these same three single-state paths: the
            // default value, Disabled or Standstill.
            Add(new Rule<TriaLink.AxisState>(TriaLink.AxisControlCommands.ResetError,
                new Path<TriaLink.AxisState>(false, default(TriaLink.AxisState)),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Disabled),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill)));

            // Holds Enable's five paths unchanged, plus four more made by putting Disabled in
            // front of each Enable path that begins with Enabling. For example, Enabling,
            // Standstill becomes Disabled, Enabling, Standstill. A change to one of these two
            // lists usually needs the same change in the other.
            Add(new Rule<TriaLink.AxisState>(TriaLink.AxisControlCommands.ResetErrorAndEnable, true,
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Enabling, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Enabling, TriaLink.AxisState.Enabling, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Enabling, TriaLink.AxisState.Disabled, TriaLink.AxisState.Enabling, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Enabling, TriaLink.AxisState.Disabled, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Disabled, TriaLink.AxisState.Enabling, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Disabled, TriaLink.AxisState.Enabling, TriaLink.AxisState.Enabling, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Disabled, TriaLink.AxisState.Enabling, TriaLink.AxisState.Disabled, TriaLink.AxisState.Enabling, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Disabled, TriaLink.AxisState.Enabling, TriaLink.AxisState.Disabled, TriaLink.AxisState.Standstill)));

            // Unlike Disable, every path here has two or three states. The default value and
            // Disabled each appear twice in a row, and the longest path runs Standstill,
            // Disabling, Disabled.
            Add(new Rule<TriaLink.AxisState>(TriaLink.AxisControlCommands.ResetErrorAndDisable,
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill, TriaLink.AxisState.Disabling, TriaLink.AxisState.Disabled),
                new Path<TriaLink.AxisState>(false, default(TriaLink.AxisState), default(TriaLink.AxisState)),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Disabled, TriaLink.AxisState.Disabled),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill, TriaLink.AxisState.Disabled),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Enabling, TriaLink.AxisState.Disabled)));

            // Init is accepted only as the single state Standstill.
            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.Init,
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill)));

            // MoveAbsolute, MoveRelative and MoveAdditive share the same two paths: Standstill
            // alone, or DiscreteMotion followed by Standstill.
            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.MoveAbsolute,
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.DiscreteMotion, TriaLink.AxisState.Standstill)));

            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.MoveRelative,
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.DiscreteMotion, TriaLink.AxisState.Standstill)));

            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.MoveAdditive,
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.DiscreteMotion, TriaLink.AxisState.Standstill)));

            // MoveVelocity, MoveDirectCoupled, MoveCoupled, TorqueControl and CoupleOut are the
            // only rules whose paths pass true as the first argument. Each has one path of a
            // single motion state instead of ending in Standstill.
            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.MoveVelocity,
                new Path<TriaLink.AxisState>(true, TriaLink.AxisState.ContinuousMotion)));

            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.MoveDirectCoupled,
                new Path<TriaLink.AxisState>(true, TriaLink.AxisState.DirectCoupledMotion)));

            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.MoveCoupled,
                new Path<TriaLink.AxisState>(true, TriaLink.AxisState.TamaCoupledMotion)));

            // Stop allows Standstill alone, or a pass through Stopping before Standstill.
            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.Stop,
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Stopping, TriaLink.AxisState.Standstill)));

            // EmergencyStop allows the same direct Standstill path as Stop. It also allows
            // reaching Standstill from Enabling or from ErrorStopping.
            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.EmergencyStop,
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Enabling, TriaLink.AxisState.Standstill),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.ErrorStopping, TriaLink.AxisState.Standstill)));

            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.SetPosition,
                new Path<TriaLink.AxisState>(false, default(TriaLink.AxisState)),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Disabled),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill)));

            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.SetPositionRelative,
                new Path<TriaLink.AxisState>(false, default(TriaLink.AxisState)),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Disabled),
                new Path<TriaLink.AxisState>(false, TriaLink.AxisState.Standstill)));

            // TorqueControl and CoupleOut both use exactly the ContinuousMotion path that
            // MoveVelocity uses.
            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.TorqueControl,
                new Path<TriaLink.AxisState>(true, TriaLink.AxisState.ContinuousMotion)));

            Add(new Rule<TriaLink.AxisState>(TriaLink.PathPlannerCommand.CoupleOut,
                new Path<TriaLink.AxisState>(true, TriaLink.AxisState.ContinuousMotion)));

        }

        /// <summary>
        /// Each call builds a new engine and runs the full constructor again, so instances share no
        /// rule objects.
        /// </summary>
        internal static AxisRuleEngine Create() {
            return new AxisRuleEngine();
        }
    }
}
