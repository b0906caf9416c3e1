/*
 * Live source behavior that reads device registers in real time. It creates new plots from
 * register addresses and supports streaming. It builds a device acquisition whose buffer time
 * limit depends on the trigger and rolling state, and hands the acquisition's clock to the graph
 * so both share one time base.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melbenex.Acquisitions;
using Melbenex.Configuration;
using Melbenex.Tam.Acquisitions;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Scope {
    internal sealed class GraphTopologySourceBehavior : GraphSourceBehavior {
        private static readonly TimeSpan MinBufferCapacity = TimeSpan.FromSeconds(6);

        /// <summary>
        /// Sizes the acquisition time limit. With an active trigger it is the history plus one
        /// refresh period when rolling, or the visible axis duration otherwise. Without a trigger
        /// it is one refresh period when rolling, or nothing.
        /// </summary>
        private static TimeSpan ComputeTimeLimit(Graph graph) {
            long ticks;
            if (graph.Owner.Trigger.Active) {
                ticks = graph.History.Ticks;
                if (graph.IsRolling) {
                    ticks += graph.RefreshTime.Ticks;
                } else {
                    var timeAxis = graph.Owner.TimeAxis;
                    ticks += Math.Max(0, timeAxis.GetDuration(timeAxis.Range.Maximum).Ticks);
                }
            } else if (graph.IsRolling) {
                ticks = graph.RefreshTime.Ticks;
            } else {
                ticks = 0;
            }
            // The sum is doubled, and any non-zero result is raised to at least the larger of the
            // configured maximum live delay and six seconds. For example, a rolling graph with a 1
            // s refresh and no trigger gives 2 s, lifted to 6 s unless the delay setting is
            // larger. Zero stays zero.
            ticks *= 2;
            if (ticks != 0) {
                var min = Math.Max(UI.Properties.Settings.Instance.LiveScopeMaxDelay.Ticks, MinBufferCapacity.Ticks);
                ticks = Math.Max(ticks, min);
            }
            return TimeSpan.FromTicks(ticks);
        }

        public GraphTopologySourceBehavior(Graph owner) : base(owner) {
        }

        public override bool CanCreatePlots => true;

        public override bool SupportStreaming => true;

        public override bool IsRealTime => true;

        /// <summary>
        /// Gets or sets a function that provides <see cref="ITamNode"/>s for URIs.
        /// </summary>
        /// <remarks>
        /// If this property isn't set, <see cref="CreatePlot(Uri, string, TimeSpan, bool, MatchResult)"/>
        /// won't be able to match addresses and create appropriate plots.
        /// </remarks>
        public Func<Uri, ITamNode> TamNodeProvider { get; set; }

        protected override IProlongingAcquisition<IVariable<double>> GetAcquisition(IEnumerable<IVariable<double>> variables, ref Plot[] plots) {
            var graph = Owner;
            // Every variable must be an ITamVariable; the LINQ cast throws otherwise.
            var acquisition = TamAcquisition.Create(ComputeTimeLimit(graph), variables.Cast<ITamVariable>().ToArray());
            graph.Clock = acquisition.Clock;
            return acquisition.Cast<ITamVariable, IVariable<double>>();
        }

        /// <summary>
        /// Resolves the address through TamNodeProvider and builds a hot plot only for registers.
        /// Every failure path records a warning naming the plot and returns null instead of
        /// throwing.
        /// </summary>
        public override Plot CreatePlot(Uri address, string name, TimeSpan samplingTime, bool shrinkValue, MatchResult matchResult) {
            var tamNodeProvider = TamNodeProvider;
            if (tamNodeProvider != null) {
                var tamNode = tamNodeProvider(address);
                if (tamNode != null) {
                    var register = tamNode as ITamReadonlyRegister;
                    if (register != null) {
                        TamScope.GetDiscriminableNameForRegister(register, out ITamNode owner);
                        var plot = HotPlot.Create(register, new HotPlotIdentity(name, owner));
                        plot.SamplingTime = samplingTime;
                        // Only Float40 plots carry the shrink option; other plot types ignore
                        // shrinkValue.
                        var float40Plot = plot as Float40HotPlot;
                        if (float40Plot != null) {
                            float40Plot.ShrinkValue = shrinkValue;
                        }
                        return plot;
                    } else {
                        matchResult.AddWarning(new MatchException(
                            string.Format(CultureInfo.InvariantCulture, "Resolved reference {0} is not a register.",
                            address), null, name));
                    }
                } else {
                    matchResult.AddWarning(new MatchException(
                        string.Format(CultureInfo.InvariantCulture, "Register reference {0} could not be resolved.",
                        address), null, name));
                }
            } else {
                matchResult.AddWarning(new MatchException("Unable to resolve source URIs.", null, name));
            }
            return null;
        }
    }
}
