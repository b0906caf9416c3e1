using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using NationalInstruments.UI;

namespace Melbenex.Tam.Scope {

    /// <summary>
    /// A cursor of the high speed scope.
    /// </summary>
    #region Designer serialization
    [DefaultProperty(nameof(Plot))]
    [TypeConverter(typeof(Design.CursorConverter))]
    #endregion Designer serialization
    internal class Cursor : XYCursor {

        #region State

        /// <summary>
        /// One shared instance, used when raising PlotChanged.
        /// </summary>
        internal static readonly ActionEventArgs ProgrammaticActionEventArgs =
            new ActionEventArgs(NationalInstruments.UI.Action.Programmatic);

        private bool _backupLabelVisible;
        private IContainer components;
        /// <summary>
        /// Saved snap modes; ConfiguredSnapMode reports the mode that was in effect before a
        /// temporary mode began.
        /// </summary>
        private readonly Stack<CursorSnapMode> _temporarySnapModeStack = new Stack<CursorSnapMode>(2);

        #endregion State

        #region Designer serialization

        #region Events

        #region PlotChanged event

        private static readonly object CursorPlotChanged = new object();

        /// <summary>
        /// Raised when the <see cref="Plot"/> property of this cursor has changed.
        /// </summary>
        public event EventHandler<ActionEventArgs> PlotChanged {
            add {
                Events.AddHandler(CursorPlotChanged, value);
            }
            remove {
                Events.RemoveHandler(CursorPlotChanged, value);
            }
        }

        #endregion PlotChanged event
        #endregion Events

        #region State

        /// <summary>
        /// Gets the ID of the cursor.
        /// </summary>
        internal Guid Id { get; set; }

        /// <summary>
        /// Gets the current snap mode of the cursor.
        /// </summary>
        internal CursorSnapMode ConfiguredSnapMode {
            get {
                // Last() on a Stack returns the oldest pushed mode (the bottom of the stack), so
                // nested temporary modes still report the configured mode.
                return _temporarySnapModeStack.Count > 0 ?
                    _temporarySnapModeStack.Last() :
                    SnapMode;
            }
        }

        /// <summary>
        /// Gets the current label visibility mode of the cursor.
        /// </summary>
        internal bool ConfiguredLabelVisible {
            get {
                // While the graph runs, labels are forced hidden, so the saved visibility is
                // reported instead.
                bool result = ((GraphControl)Owner).Graph.State == RunningState.Stopped ? LabelVisible : _backupLabelVisible;
                return result;
            }
        }
        #endregion State

        #endregion Designer serialization

        #region Lifetime

        /// <summary>
        /// Initializes a new instance of the <see cref="Cursor"/> class.
        /// </summary>
        public Cursor() {
            InitializeComponent();
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations
        /// before the <see cref="Cursor"/> is reclaimed by garbage collection.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Disposes the listeners that track owner and Plot changes.
                components.Dispose();
                var plot = Plot;
                if (!(plot is null)) {
                    plot.PropertyChanged -= OnPlotPropertyChanged;
                    plot.Disposed -= OnPlotDisposed;
                }
            }
            base.Dispose(disposing);
        }

        #endregion Lifetime

        #region Event Handling

        private void OnGraphRunningStateChanged(object sender, RunningStateChangedEventArgs e) {
            switch (e.State) {
                case RunningState.Stopped:
                    // Stopping restores the snap mode and label visibility saved when recording
                    // started.
                    EndTemporarySnapMode();
                    // Pop throws if Stopped arrives without an earlier Started.
                    LabelVisible = _backupLabelVisible;
                    break;

                case RunningState.Started:
                    // Labels are hidden and cursors float while recording; the previous settings
                    // are saved for Stopped.
                    _backupLabelVisible = LabelVisible;
                    StartTemporarySnapMode(CursorSnapMode.Floating);
                    LabelVisible = false;
                    break;
            }

        }

        private void AdaptLabelFormat(XYPlot plot) {
            // Cursor labels use the plot's tooltip Y format, so both show values the same way.
            LabelYFormat = plot.ToolTipYFormat;
        }

        private void OnPlotPropertyChanged(object sender,
            PropertyChangedEventArgs e) {

            if (e.PropertyName == nameof(XYPlot.ToolTipYFormat)) {
                AdaptLabelFormat((XYPlot)sender);
            }
        }

        private void OnPlotDisposed(object sender, EventArgs e) {
            // If the current plot is disposed, the cursor moves to the graph's first plot, or to
            // none.
            if (!IsDisposed && sender == Plot) {
                IWaveformGraph graph = null;
                graph = Owner as IWaveformGraph;
                if (!(graph is null) && graph.Plots.Count > 0) {
                    // The as cast gives null when the first plot is not of this Plot type.
                    Plot = graph.Plots[0] as Plot;
                } else {
                    Plot = null;
                }
            } else {
                //This is a homeless old plot which began its life outside the scope of this cursor, we will simply unsubscribe from this plot
                var plot = (ControlEntity)sender;
                plot.Disposed -= OnPlotDisposed;
                plot.PropertyChanged -= OnPlotPropertyChanged;
            }
        }

        private void OnPropertyChanged(
            object sender,
            PropertyChangedEventFullArgs e) {

            if (e.PropertyName == nameof(Plot)) {
                // Handlers move from the old plot to the new one, and then PlotChanged is raised.
                var oldPlot = (Plot)e.Old;
                var newPlot = (Plot)e.New;
                if (!(oldPlot is null)) {
                    oldPlot.Disposed -= OnPlotDisposed;
                    oldPlot.PropertyChanged -= OnPlotPropertyChanged;
                }
                if (!(newPlot is null)) {
                    AdaptLabelFormat(newPlot);
                    newPlot.PropertyChanged += OnPlotPropertyChanged;
                    newPlot.Disposed += OnPlotDisposed;
                }
                ((EventHandler<ActionEventArgs>)Events[CursorPlotChanged])
                    ?.Invoke(this, ProgrammaticActionEventArgs);
            }
        }
        /// <summary>
        /// Handles the <see cref="OwnerChangeListener.OwnerChanging"/> event.
        /// </summary>
        /// <remarks>
        /// Do not call unless you are an owner.
        /// </remarks>
        protected virtual void OnOwnerChanging(object sender, EventArgs e) {
            // The sender is the old owner, so running-state events stop coming from a graph the
            // cursor has left.
            if (sender is GraphControl graphControl) {
                graphControl.Graph.RunningStateChanged -= OnGraphRunningStateChanged;
            }
        }
        /// <summary>
        /// Handles the <see cref="OwnerChangeListener.OwnerChanged"/> event.
        /// </summary>
        /// <remarks>
        /// Do not call unless you are an owner.
        /// </remarks>
        protected virtual void OnOwnerChanged(object sender, EventArgs e) {
            if (sender is GraphControl graphControl) {
                graphControl.Graph.RunningStateChanged += OnGraphRunningStateChanged;
            }
        }
        #endregion Event Handling

        #region Tasks
        internal void StartTemporarySnapMode(CursorSnapMode mode) {
            // Saves the current mode so EndTemporarySnapMode can restore it; starts and ends must
            // be paired.
            _temporarySnapModeStack.Push(SnapMode);
            SnapMode = mode;
        }
        internal void EndTemporarySnapMode() {
            SnapMode = _temporarySnapModeStack.Pop();
        }
        #endregion Tasks

        #region Overrides

        /// <summary>
        /// Raises the <see cref="ControlEntity.PropertyChanged"/> event.
        /// </summary>
        /// <remarks>
        /// Call this method only if you are an owner.
        /// </remarks>
        protected override void OnPropertyChanged(PropertyChangedEventArgs e) {
            if (e.PropertyName == nameof(LineWidth)) {
                // Marker and crosshair scale with line width; for example, width 2 gives a point
                // size of 10 and a crosshair of 40.
                int pointSize = (int)Math.Round(DefaultPointSize * LineWidth);
                PointSize = new Size(pointSize, pointSize);
                HorizontalCrosshairLength = DefaultHorizontalCrossHairLength * LineWidth;
            }
            base.OnPropertyChanged(e);
        }

        internal virtual float DefaultHorizontalCrossHairLength => 20.0F;
        internal virtual float DefaultPointSize => 5F;
        #endregion Overrides

        #region Plot

        /// <summary>
        /// Gets or sets the plot where the cursor data is taken from.
        /// </summary>
        /// <remarks>
        /// <para>If the cursor's plot is <see langword="null"/>, the value of the
        /// cursor is not shown.</para>
        /// </remarks>
        [Category("Acquisition")]
        [DefaultValue(null)]
        [Description("The plot this cursor is attached to.")]
        public virtual Plot Plot {
            get { return base.Plot as Plot; }
            set {
                Plot plot = Plot;
                // Assigning the plot that is already set does nothing, so PlotChanged is not
                // raised.
                if (plot != value) {
                    base.Plot = value;
                }
            }
        }

        #endregion Plot

        #region Designer

        /// <summary>
        /// The listeners go into the cursor's own container, which Dispose releases.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();

            OwnerChangeListener ownerChangeListener = new OwnerChangeListener(components);
            PropertyChangeListener propertyChangeListener = new PropertyChangeListener(components);
            ((ISupportInitialize)this).BeginInit();

            ownerChangeListener.Entity = this;
            ownerChangeListener.OwnerChanging += OnOwnerChanging;
            ownerChangeListener.OwnerChanged += OnOwnerChanged;

            propertyChangeListener.Entity = this;
            propertyChangeListener.SubscribedPropertyNames = nameof(Plot);
            propertyChangeListener.PropertyChanged +=
                new EventHandler<PropertyChangedEventFullArgs>(OnPropertyChanged);
            HorizontalCrosshairLength = 20F;
            LabelBackColor = Color.FromArgb(210, 255, 255, 255);
            LabelForeColor = Color.Black;
            LabelVisible = true;
            LabelXFormat = new FormatString(FormatStringMode.Numeric, "F2");
            LabelYFormat = new FormatString(FormatStringMode.Numeric, "G6");
            LineStyle = LineStyle.Dot;
            PointSize = new Size(5, 5);
            SnapMode = CursorSnapMode.ToPlot;
            VerticalCrosshairLength = 20F;
            ((ISupportInitialize)this).EndInit();
        }

        #endregion Designer
    }
}
