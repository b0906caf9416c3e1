/*
 * Base for the strategies that decide where a graph's data comes from; the graph asks it for
 * capabilities through virtual flags and for data through the public GetAcquisition. That method
 * collects the active plots and passes their variables to the derived overload, which may rewrite
 * the plot array to match the order it returns. Disposal follows the standard pattern with a
 * finalizer, and derived classes release resources in Dispose(bool).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melbenex.Acquisitions;
using Melbenex.Configuration;

namespace Melbenex.Tam.Scope {
    internal abstract class GraphSourceBehavior : IDisposable {
        protected Graph Owner { get; }

        public GraphSourceBehavior(Graph owner) {
            Owner = owner;
        }

        public virtual bool CanCreatePlots => false;

        public virtual bool AddingAllowed => false;

        public virtual bool RepeatEnabled => true;

        public virtual bool IsTriggerReadonly => false;

        public virtual bool RollingEnabled => true;

        public virtual bool SupportStreaming => false;

        public virtual bool IsRealTime => false;

        /// <summary>
        /// With repeat enabled the capacity spans from the variable's start to end, otherwise only
        /// its own duration. It is rounded up to whole samples and is at least 1; 1.05 s at 100 ms
        /// gives 11.
        /// </summary>
        public long ComputeCapacity(IVariable variable, DateTime end) {
            var duration = RepeatEnabled ? end - variable.StartTime : variable.Duration();
            return Math.Max(1, duration.DivUp(variable.SamplingTime));
        }

        public virtual Plot CreatePlot(Uri address, string name, TimeSpan samplingTime, bool shrinkValue, MatchResult matchResult) {
            throw new InvalidOperationException("Graph source cannot create new plots.");
        }

        protected abstract IProlongingAcquisition<IVariable<double>> GetAcquisition(
            IEnumerable<IVariable<double>> variables, ref Plot[] plots);

        public IProlongingAcquisition<IVariable<double>> GetAcquisition(out Plot[] plots) {
            plots = Owner.ActivePlots.ToArray();
            if (plots.Length == 0) {
                throw new AcquisitionException("All plots are muted.");
            }

            return GetAcquisition(plots.Select(plot => plot.Variable), ref plots);
        }

        public virtual bool OnPlottingCompleted() => false;

        #region IDisposable Support

        ~GraphSourceBehavior() {
            Dispose(false);
        }

        /// <summary>
        /// <see cref="IDisposable.Dispose()"/>
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
        }
        #endregion
    }
}
