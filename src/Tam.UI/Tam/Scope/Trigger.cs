using Melbenex.Tam.Scope.Design;
using System;
using System.ComponentModel;
using System.Drawing;

using Melbenex.Acquisitions;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Action = NationalInstruments.UI.Action;

namespace Melbenex.Tam.Scope {
	/// <summary>
	/// A trigger lets you schedule the acquisition of a piece of data after or before a specified
	/// condition is met.
	/// </summary>
	/// <seealso cref="Range"/>
	/// <seealso cref="Slope"/>
	[DefaultProperty(nameof(Slope)), TypeConverter(typeof(TriggerConverter))]
	sealed class Trigger : Cursor {

		/// <summary>
		/// The default value of the slope property.
		/// </summary>
		internal const Slope DefaultSlope = Slope.Default;

		readonly LabelDisplayDelayer _labelDisplayDelayer;
		Slope _slope;
		bool _moving;
		bool _disposed;

		/// <summary>
		/// Raised after any property of the trigger is changed.
		/// </summary>
		[Description("Raised after any property of the trigger is changed.")]
		public event EventHandler<TriggerEventArgs> TriggerChanged;

		/// <summary>
		/// Creates and initializes a trigger.
		/// </summary>
		public Trigger() {
			InitializeComponent();
			// Set after InitializeComponent; it has no effect until a plot with an X axis exists,
			// because the Range setter ignores the value while Plot is null.
			Range = new Range(0, 10000);
			_labelDisplayDelayer = new LabelDisplayDelayer(this);
		}

		internal ITrigger TriggerInstance => Melbenex.Acquisitions.Trigger.Create(_slope, Level);

		/// <summary>
		/// Get whether this trigger is armed.
		/// </summary>
		[Category("Acquisition"), DefaultValue(false), Description("True if this trigger is armed.")]
		public bool Active => Slope != Slope.Default;

		/// <summary>
		/// The range relative to the trigger point.
		/// </summary>
		[Category("Acquisition"), Description("Defines the time range while to gather data. Zero is defined as the trigger point.")]
		public Range Range {
			get {
				// The trigger's time window is the attached plot's X axis range, so changing one
				// changes the other.
				return (Plot == null || Plot.XAxis == null) ? null : Plot.XAxis.Range;
			}
			set {
				if (Plot != null && Range != value && value != null) {
					Plot.XAxis.Range = value;
					OnTriggerChanged(new TriggerEventArgs(TriggerMembers.Range, value));
				}
			}
		}

		/// <summary>
		/// The trigger condition of the subscriptions used to acquire plot data.
		/// </summary>
		[Category("Acquisition"), DefaultValue(DefaultSlope), Description("The trigger condition of the subscriptions used to acquire plot data.")]
		public Slope Slope {
			get {
				return _slope;
			}
			set {
				if (_slope != value) {
					// Visibility and the Active event are handled before _slope is assigned,
					// because Active still reports the previous state at this point.
					if (value == Slope.Default) {
						if (Active) {
							// we disable trigger on this plot.
							Visible = false;
							OnTriggerChanged(new TriggerEventArgs(TriggerMembers.Active, false));
						}
					} else {
						if (!Active) {
							// we enable it.
							Visible = true;
							// When the trigger is armed, the ranges are checked but not forced, so
							// the return value is ignored here.
							SynchronizeRanges(true, true, false);
							OnTriggerChanged(new TriggerEventArgs(TriggerMembers.Active, true));
						}
					}
					_slope = value;
					OnTriggerChanged(new TriggerEventArgs(TriggerMembers.Slope, value));
				}
			}
		}

		/// <summary>
		/// Gets or sets the level, in Y-Axis units, at which the trigger is called.
		/// </summary>
		[Category("Acquisition"), DefaultValue(0d), Description("The level where this Trigger is getting active.")]
		public double Level {
			get {
				return YPosition;
			}
			set {
				YPosition = value;
			}
		}

		void OnTriggerChanged(TriggerEventArgs e) {
			TriggerChanged?.Invoke(this, e);
		}

		/// <summary>
		/// Gets or sets the plot on which this cursor is located.
		/// </summary>
		[Category("Acquisition"), DefaultValue(null), Description("The plot this trigger is attached to.")]
		public override Plot Plot {
			set {
				var wasPlot = Plot;
				base.Plot = value;
				if (wasPlot != value) {
					var graph = Owner as GraphControl;
					// When the source makes the trigger read-only, moving to a new plot always
					// disarms the trigger.
					if (graph != null && graph.Graph.SourceBehavior.IsTriggerReadonly) {
						Slope = Slope.Default;
					} else {
						var remember = false;
						if (wasPlot == null) {
							// Ranges are checked only on the first attachment, not when moving
							// from one plot to another.
							remember = true;
						}
						Visible = value != null && Active;
						if (remember) {
							SynchronizeRanges(true, true, false);
						}
					}
					OnTriggerChanged(new TriggerEventArgs(TriggerMembers.Plot, value));
				}
			}
		}

		void UpdateTriggerSnapMode() {
			if (Owner is GraphControl graph) {
				SnapMode = graph.Graph.SourceBehavior.IsTriggerReadonly ? CursorSnapMode.FreePoints : CursorSnapMode.FreePointsWithinPlot;
			}
		}

		void OnInteractionHistoryCountChanged(object sender, EventArgs e) {
			// While there is interaction history, the cursor may snap outside the plot.
			if (((GraphControl)sender).InteractionHistoryCount > 0) {
				SnapMode = CursorSnapMode.FreePoints;
			} else {
				UpdateTriggerSnapMode();
			}
		}

		void OnGraphSourceBehaviorChanged(object sender, EventArgs e) {
			UpdateTriggerSnapMode();
		}

		/// <summary>
		/// Synchronizes the trigger ranges to a new trigger point.
		/// </summary>
		/// <param name="horizontal">Pass true if you want to synchronize the horizontal ranges.</param>
		/// <param name="vertical">Pass true if you want to synchronize the vertical ranges.</param>
		/// <param name="force">
		/// Pass true if you want to have the range modified, false to only check whether the
		/// previous range covers the new trigger position.
		/// </param>
		/// <returns>
		/// Returns a value indicating whether it was necessary to modify the range or not.
		/// </returns>
		public bool SynchronizeRanges(bool horizontal, bool vertical, bool force) {
			var range = Range;
			var synchronized = false;
			if (range != null) {
				if (Visible) {
					if (horizontal) {
						// Zero, the trigger point, must lie inside the window. For example, [5,
						// 15] forced becomes [0, 10], keeping the interval.
						if (0 < range.Minimum) {
							synchronized = true;
							if (force) {
								range = new Range(0, range.Interval);
							}
						}
						if (0 > range.Maximum) {
							synchronized = true;
							if (force) {
								range = new Range(-range.Interval, 0);
							}
						}
						if (force & synchronized) {
							Range = range;
							// Cleared because the range has now been fixed; true is returned only
							// when a change was needed and was not applied.
							synchronized = false;
						}
					}
					if (vertical) {
						// The vertical range is always widened to include Level, even when force
						// is false.
						range = Plot.YAxis.Range;
						if (Level < range.Minimum) {
							range = new Range(Level, range.Maximum);
						}
						if (Level > range.Maximum) {
							range = new Range(range.Minimum, Level);
						}
						Plot.YAxis.Range = range;
					}
				} else {
					// Trigger is not visible: we set timebase at origin.
					if (0 != range.Minimum & horizontal) {
						if (force) {
							Range = new Range(0, range.Interval);
						} else {
							synchronized = true;
						}
					}
				}
			}
			return synchronized;
		}

		internal override float DefaultPointSize => 7f;

		/// <summary>
		/// Raised when the cursor is about to change its owner.
		/// </summary>
		/// <param name="sender">
		/// Object that raised the event: this is typically the owning <see cref="GraphControl"/>.
		/// </param>
		/// <param name="e">An empty set of event arguments.</param>
		protected override void OnOwnerChanging(object sender, EventArgs e) {
			base.OnOwnerChanging(sender, e);
			var control = sender as GraphControl;
			if (control != null) {
				control.Graph.SourceBehaviorChanged -= OnGraphSourceBehaviorChanged;
				control.InteractionHistoryCountChanged -= OnInteractionHistoryCountChanged;
			}
		}

		/// <summary>
		/// Raised when the cursor changes its owner.
		/// </summary>
		/// <param name="sender">
		/// Object that raised the event: this is typically the owning <see cref="GraphControl"/>.
		/// </param>
		/// <param name="e">An empty set of event arguments.</param>
		protected override void OnOwnerChanged(object sender, EventArgs e) {
			base.OnOwnerChanged(sender, e);
			UpdateTriggerSnapMode();
			var control = sender as GraphControl;
			if (control != null) {
				control.Graph.SourceBehaviorChanged += OnGraphSourceBehaviorChanged;
				control.InteractionHistoryCountChanged += OnInteractionHistoryCountChanged;
			}
		}

		/// <summary>
		/// Raises the <see cref="Cursor.BeforeMove"/> event.
		/// </summary>
		/// <param name="e">Supplies arguments for the event.</param>
		protected override void OnBeforeMove(BeforeMoveXYCursorEventArgs e) {
			base.OnBeforeMove(e);
			// Only dragging that changes the level shows the label; horizontal dragging does not.
			if (e.Action == Action.Dragging && e.YPosition != YPosition) {
				_labelDisplayDelayer.DisplayLabel();
			}
		}

		/// <summary>
		/// Raises the <see cref="Cursor.AfterMove"/> event.
		/// </summary>
		/// <param name="e">Supplies arguments for the event.</param>
		/// <remarks>
		/// Overridden for internal purposes: you must call the base class to ensure
		/// correct operation.
		/// </remarks>
		protected override void OnAfterMove(AfterMoveXYCursorEventArgs e) {
			// Guards against re-entry: setting XPosition below raises AfterMove again.
			if (!_moving) {
				var range = Range;
				if (e.XPosition != 0 && range != null) {
					// automatically reevaluate range so that relative X position is zero
					_moving = true;
					// The window is shifted so the trigger stays at X = 0. For example, a drop at
					// x = 3 turns [-2, 8] into [-5, 5].
					Range = new Range(range.Minimum - e.XPosition, range.Maximum - e.XPosition);
					XPosition = 0;
					_moving = false;
				}
				// raise level changed event if it does not directly proceed from the GUI.
				if (e.Action != Action.Programmatic) {
					OnTriggerChanged(new TriggerEventArgs(TriggerMembers.Level, Level));
				}
			}
			// raise Moved event
			base.OnAfterMove(e);
		}

		/// <summary>Returns type name for designer display.</summary>
		public override string ToString() => "Trigger";

		/// <summary>Releases the unmanaged resources used by the control and optionally releases the managed resources.</summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources. </param>
		protected override void Dispose(bool disposing) {
			try {
				if (disposing && !_disposed) {
					_disposed = true;
					_labelDisplayDelayer.Dispose();
					// Clearing Plot raises TriggerChanged while the object is being disposed.
					Plot = null;
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		void InitializeComponent() {
			((ISupportInitialize)this).BeginInit();
			Color = Color.FromArgb(179, 1, 64);
			LabelDisplay = XYCursorLabelDisplay.OnControl;
			LabelVisible = false;
			LineStyle = LineStyle.DashDotDot;
			PointSize = new Size(7, 7);
			PointStyle = PointStyle.None;
			SnapMode = CursorSnapMode.FreePointsWithinPlot;
			Visible = false;
			XPosition = 0;
			YPosition = 0;
			((ISupportInitialize)this).EndInit();
		}
	}
}
