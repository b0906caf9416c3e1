using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melbenex.Acquisitions;
using Melbenex.Collections;
using Melbenex.IO;
using Melbenex.Tam.Scope.Configuration;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.Scope {
    /// <summary>
    /// Replays recorded stream files one after another and loops back to the first when the list
    /// runs out.
    /// </summary>
    internal sealed class GraphStreamSourceBehavior : GraphSourceBehavior {
        private readonly IEnumerable<string> _files;
        private IEnumerator<string> _fileEnumerator;
        private IProlongingAcquisition<IVariable<double>> _acquisition;
        private IDisposable _disposableAcquisition;

        public GraphStreamSourceBehavior(Graph graph, IEnumerable<string> files) : base(graph) {
            _files = files;
            _fileEnumerator = files.GetEnumerator();
        }

        private void DisposeAcquisition() {
            var disposableAcquisition = _disposableAcquisition;
            if (disposableAcquisition != null) {
                GraphStreamingProperties.DisposeStreamOwner(disposableAcquisition);
            }
        }

        internal void PrepareNext() {
            var graph = Owner;
            if (_fileEnumerator.MoveNext()) {
                var file = _fileEnumerator.Current;
                // The new acquisition is built before the previous one is disposed, so a failing
                // file leaves the current acquisition in place.
                var acquisition = Protobuf.Acquire(GraphStreamingProperties.OpenStream(file));
                var plots = graph.Owner.Plots;
                // The first file creates the plots; later files only rebind the variables of
                // existing cold plots.
                if (plots.Count == 0) {
                    foreach (var variable in acquisition) {
                        // For the first data, add plots.
                        AssociableColdPlot.Add(graph, variable, null);
                    }

                    // We just added new plots, so load the associated configuration.
                    var companionConfiguration = Configuration.TamScope.GetCompanionConfig(file);
                    if (File.Exists(companionConfiguration)) {
                        Owner.Owner.LoadConfiguration(companionConfiguration, false);
                        // We must avoid saving the configuration again.
                        Owner.ScopeCharting = false;
                    }
                } else {
                    // Relate new data to existing plots.
                    acquisition.RelateTo(plots.OfType<ColdPlot>(),
                        // Compare addresses as they are always undecorated in the file, but not identities.
                        (var, plot) => var.Info.Address == plot.Variable.Info.Address,
                        (var, plot) => {
                            plot.SetVariable(var);
                            return true;
                        });
                }
                DisposeAcquisition();
                // The stored acquisition is the long-lived wrapper, while the raw one is kept to
                // release its stream later.
                _acquisition = acquisition.LongLived();
                _disposableAcquisition = acquisition;
            } else {
                // At the end of the file list, start over with the first file.
                _fileEnumerator = _files.GetEnumerator();
                // Restarts from the first file; an empty file list would recurse without end.
                PrepareNext();
            }
        }

        public override bool RollingEnabled => false;

        protected override void Dispose(bool disposing) {
            try {
                if (disposing) {
                    DisposeAcquisition();
                }
            } finally {
                base.Dispose(disposing);
            }
        }

        protected override IProlongingAcquisition<IVariable<double>> GetAcquisition(IEnumerable<IVariable<double>> variables, ref Plot[] plots) {
            var plotList = plots;
            // We need the variables to be related to the correct plot, or else we would
            // get stochastic association of stuff that was plotted with the same type, but
            // without relations...
            plots = _acquisition.Select(var => plotList.SingleOrDefault(plot => plot.Variable.Info == var.Info)).ToArray();
            return _acquisition;
        }

        public override bool OnPlottingCompleted() {
            // Go to next file if reached the end of current one.
            var graph = Owner;
            // All variables running empty marks the end of the current file, and the next file is
            // loaded.
            var atEnd = _acquisition.All(var => var.Count == 0);
            if (atEnd) {
                try {
                    PrepareNext();
                } catch (AcquisitionException exception) {
                    graph.Owner.ShowFailure("Changing Streaming Source", exception, false, false);
                    // The failure is reported and plotting is still treated as complete, so the
                    // graph stops waiting on this source.
                    atEnd = true;
                }
            }
            return atEnd;
        }
    }
}
