using System;
using System.ComponentModel;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace Melbenex.Tam.Scope {

    /// <summary>
    /// A <see cref="NationalInstruments.UI.XYRangeAnnotation"/> where we can
    /// change properties like <see cref="XYRangeAnnotation.XAxis"/> and
    /// <see cref="XYRangeAnnotation.YAxis"/> without exceptions.
    /// </summary>
    internal class YRangeAnnotation : XYRangeAnnotation {

        #region State

        /// <summary>
        /// Set when the domain axis was disposed and the owning graph had no X axis left to take
        /// over; while set, this annotation listens for the next added X axis.
        /// </summary>
        private bool _homelessX;
        private bool _homelessY;
        private bool _disposed;

        #endregion State

        #region Resource Management

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations
        /// before the <see cref="YRangeAnnotation"/> is reclaimed by garbage collection.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The finally block marks the instance disposed and calls the base even if detaching
            // from an axis or the owner throws.
            try {
                if (disposing && !_disposed) {
                    // Axis handlers are detached first so a later axis disposal cannot call back
                    // into a disposed annotation.
                    UnassignValueAxis(YAxis);
                    UnassignDomainAxis(XAxis);
                    // The owner's axes-changed handler is only subscribed while homeless, so it is
                    // only removed in that case.
                    if (_homelessX) {
                        ((XYGraph)Owner).XAxesChanged -= OnXAxesChanged;
                    }
                    if (_homelessY) {
                        ((XYGraph)Owner).YAxesChanged -= OnYAxesChanged;
                    }
                }
            } finally {
                _disposed = true;
                base.Dispose(disposing);
            }
        }

        #endregion Resource Management

        #region Member Hacks

        /// <summary>
        /// Subscribes before assigning, so disposal of the new axis is always observed while it is
        /// in use.
        /// </summary>
        private void AssignValueAxis(NationalInstruments.UI.YAxis newValueAxis) {
            newValueAxis.Disposed += OnValueAxisDisposed;
            YAxis = newValueAxis;
        }

        /// <summary>
        /// The range is copied on assignment and again on every RangeChanged, so the annotation
        /// always spans the whole domain axis.
        /// </summary>
        private void AssignDomainAxis(NationalInstruments.UI.XAxis newDomainAxis) {
            newDomainAxis.RangeChanged += OnDomainAxisRangeChanged;
            newDomainAxis.Disposed += OnDomainAxisDisposed;
            XAxis = newDomainAxis;
            XRange = newDomainAxis.Range;
        }

        private void UnassignValueAxis(Scale valueAxis) {
            valueAxis.Disposed -= OnValueAxisDisposed;
        }

        private void UnassignDomainAxis(Scale domainAxis) {
            domainAxis.RangeChanged -= OnDomainAxisRangeChanged;
            domainAxis.Disposed -= OnDomainAxisDisposed;
        }

        #endregion Member Hacks

        #region Event Handling

        /// <summary>
        /// Handles the <see cref="Scale.Disposed"/> event of the domain axis.
        /// </summary>
        private void OnDomainAxisDisposed(object sender, EventArgs e) {
            // The handler is detached from the disposed axis even when this annotation is already
            // disposed, so the axis holds no reference to it.
            Scale axis = (Scale)sender;
            UnassignDomainAxis(axis);
            if (IsDisposed) {
                return;
            }
            XYGraph graph = (XYGraph)Owner;
            var homes = graph.XAxes;
            // Falls back to the graph's first X axis; with none left, it waits for the owner to
            // add one.
            if (homes.Count > 0) {
                AssignDomainAxis(homes[0]);
            } else {
                _homelessX = true;
                graph.XAxesChanged += OnXAxesChanged;
            }
        }

        private void OnXAxesChanged(object sender, CollectionChangeEventArgs e) {
            // Only an Add ends homelessness; removals and refreshes are ignored, and the handler
            // unsubscribes itself so only the first added axis is adopted.
            if (e.Action == CollectionChangeAction.Add) {
                _homelessX = false;
                ((XYGraph)sender).XAxesChanged -= OnXAxesChanged;
                AssignDomainAxis((XAxis)e.Element);
            }
        }

        /// <summary>
        /// Handles the <see cref="Scale.RangeChanged"/> event.
        /// </summary>
        /// <remarks>
        /// Do not call unless you are an owner.
        /// </remarks>
        protected virtual void OnDomainAxisRangeChanged(object sender, EventArgs e) {
            XRange = ((Scale)sender).Range;
        }

        /// <summary>
        /// Handles the <see cref="XYGraph.YAxesChanged"/> event.
        /// </summary>
        /// <remarks>
        /// Do not call unless you are an owner.
        /// </remarks>
        protected virtual void OnYAxesChanged(object sender, CollectionChangeEventArgs e) {
            if (e.Action == CollectionChangeAction.Add) {
                _homelessY = false;
                ((XYGraph)sender).YAxesChanged -= OnYAxesChanged;
                AssignValueAxis((YAxis)e.Element);
            }
        }

        /// <summary>
        /// Handles the <see cref="Scale.Disposed"/> event.
        /// </summary>
        /// <remarks>
        /// Do not call unless you are an owner.
        /// </remarks>
        protected virtual void OnValueAxisDisposed(object sender, EventArgs e) {
            // Same fallback as for the domain axis: adopt the first remaining Y axis, or wait for
            // one to be added.
            Scale axis = (Scale)sender;
            UnassignValueAxis(axis);
            if (IsDisposed) {
                return;
            }
            XYGraph graph = (XYGraph)Owner;
            var axes = graph.YAxes;
            if (axes.Count > 0) {
                AssignValueAxis(axes[0]);
            } else {
                _homelessY = true;
                graph.YAxesChanged += OnYAxesChanged;
            }
        }

        #endregion Event Handling

        #region Initialization

        /// <summary>
        /// Creates an annotation over <paramref name="valueRange"/> of the value axis that spans the whole
        /// range of the domain axis and follows it.
        /// </summary>
        public YRangeAnnotation(NationalInstruments.UI.XAxis domainAxis, NationalInstruments.UI.YAxis valueAxis, Range valueRange) {
            InitializeComponent();
            AssignDomainAxis(domainAxis);
            AssignValueAxis(valueAxis);
            YRange = valueRange;
        }

        /// <summary>
        /// Makes the range a passive shaded band with no arrow, caption, border line or user
        /// interaction.
        /// </summary>
        private void InitializeComponent() {
            ArrowVisible = false;
            AutoHide = true;
            CaptionVisible = false;
            InteractionMode = AnnotationInteractionMode.None;
            RangeLineStyle = LineStyle.None;
            ToolTipMode = AnnotationToolTipMode.OnlyInAutoHideAnnotations;
        }

        #endregion Initialization
    }
}
