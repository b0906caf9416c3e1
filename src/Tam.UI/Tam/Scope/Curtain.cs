using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using static System.Diagnostics.Debug;
using static System.Drawing.Color;

namespace Melbenex.Tam.Scope {

    /// <summary>
    /// An overlay blending out the area of a plot graph before acquisition start
    /// (left of first cursor) and after acquisition end (right of second cursor).
    /// </summary>
    internal sealed class Curtain : Component {

        #region Infrastructure

        /// <summary>
        /// About 20% opaque (alpha 50 of 255), so plots stay visible through the grey.
        /// </summary>
        internal static readonly Color Color = FromArgb(50, CadetBlue);
        private readonly XYRangeAnnotation[] _curtainParts;
        private GraphControl _graph;

        #endregion Infrastructure

        #region Lifetime

        /// <summary>
        /// Initializes a new instance of the <see cref="Curtain"/> class.
        /// </summary>
        /// <param name="container">
        /// The <see cref="IContainer"/> into which this instance shall be inserted.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="container"/> is <see langword="null"/>.
        /// </exception>
        public Curtain(IContainer container) {
            if (container == null) {
                throw new ArgumentNullException(nameof(container));
            }
            container.Add(this);
            // Three parts: two curtain halves and the span annotation, all created in
            // AttachToGraph.
            _curtainParts = new XYRangeAnnotation[3];
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations
        /// before the <see cref="Curtain"/> is reclaimed by garbage collection.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only detaches when a graph was attached; the parts array holds nulls until then.
            if (disposing && !(_graph is null)) {
                DetachFromGraph();
            }
            base.Dispose(disposing);
        }

        #endregion Lifetime

        #region Properties

        /// <summary>
        /// Gets or sets the graph to put the gray into.
        /// </summary>
        [Category("Design")]
        public GraphControl Graph {
            get {
                return _graph;
            }
            set {
                // Reassigning the same graph does nothing, so parts are never created twice for
                // one graph.
                if (value != _graph) {
                    if (!(_graph is null)) {
                        DetachFromGraph();
                    }
                    _graph = value;
                    if (!(_graph is null)) {
                        AttachToGraph();
                    }
                }
            }
        }

        #endregion Properties

        #region Tasks

        /// <summary>
        /// The curtain is shown exactly when it is not open.
        /// </summary>
        private void Draw(bool open) {
            Array.ForEach(_curtainParts, part => part.Visible = !open);
        }
        #endregion Tasks

        #region Event Handlers

        private void OnSecondCursorPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == nameof(ControlEntity.Visible)) {
                // Curtain parts are hidden while the second cursor is visible and shown when it is
                // hidden.
                Draw(!((ControlEntity)sender).Visible);
            }
        }

        /// <summary>
        /// The old cursor is unsubscribed on SecondCursorChanging and the new one subscribed on
        /// SecondCursorChanged, so only the current second cursor drives the curtain.
        /// </summary>
        private void OnSecondCursorChanging(object sender, EventArgs e) {
            var oldCursor = ((GraphControl)sender).SecondCursor;
            if (!(oldCursor is null)) {
                oldCursor.PropertyChanged -= OnSecondCursorPropertyChanged;
            }
        }
        private void OnSecondCursorChanged(object sender, EventArgs e) {
            var newCursor = ((GraphControl)sender).SecondCursor;
            if (!(newCursor is null)) {
                newCursor.PropertyChanged += OnSecondCursorPropertyChanged;
            }
        }
        #endregion Event Handlers

        #region Graph Attachment

        private void AttachToGraph() {
            Graph.SecondCursorChanging += OnSecondCursorChanging;
            Graph.SecondCursorChanged += OnSecondCursorChanged;
            // Unlike the handler, this line does not check SecondCursor for null.
            Graph.SecondCursor.PropertyChanged += OnSecondCursorPropertyChanged;

            _curtainParts[0] = new CurtainHalf(Graph, false);
            _curtainParts[1] = new CurtainHalf(Graph, true);
            _curtainParts[2] = new CurtainSpanAnnotation(Graph);

            Graph.Annotations.AddRange(_curtainParts);

            // A missing second cursor counts as not visible, so the curtain is shown.
            Draw(Graph.SecondCursor?.Visible != true);
        }


        private void DetachFromGraph() {
            // Cleanup is skipped entirely once the graph is disposed.
            if (!Graph.IsDisposed) {
                Array.ForEach(_curtainParts, part => {
                    // Each part is disposed before it is removed from the graph's annotations.
                    part.Dispose();
                    Graph.Annotations.Remove(part);
                });
                Graph.SecondCursorChanging -= OnSecondCursorChanging;
                Graph.SecondCursorChanged -= OnSecondCursorChanged;
                Graph.SecondCursor.PropertyChanged -= OnSecondCursorPropertyChanged;
            }
        }

        #endregion Graph Attachment
    }
}
