/*
 * Draws a shaded, non-interactive range annotation over a fixed domain range whose value range
 * follows the value axis range. When either axis is disposed, the annotation detaches from it and
 * moves to the graph's first remaining axis of that kind. If none remains, it flags itself and
 * waits for the graph to report an added axis. Owner is cast to XYGraph on these paths, and
 * Dispose removes axis handlers and any pending collection handlers.
 */
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.ComponentModel;
using System.Drawing;

namespace Melbenex.Tam.Scope {
	/// <summary>
	/// An <see cref="XYRangeAnnotation"/> that uses the value axis to compute its border coordinates.
	/// </summary>
	class XRangeAnnotation : XYRangeAnnotation {
		/// <summary>
		/// Set while waiting on XAxesChanged for a replacement domain axis, so Dispose knows to
		/// remove that handler.
		/// </summary>
		bool _homelessX;
		bool _homelessY;
		/// <summary>
		/// Stops a repeated Dispose from unhooking again; base.Dispose still runs every time
		/// through the finally.
		/// </summary>
		bool _disposed;

		protected override void Dispose(bool disposing) {
			try {
				if (disposing && !_disposed) {
					// YAxis and XAxis hold the most recently assigned axes, so these detach
					// whatever the annotation follows now.
					UnassignValueAxis(YAxis);
					UnassignDomainAxis(XAxis);
					if (_homelessX) {
						((XYGraph)Owner).XAxesChanged -= OnXAxesChanged;
					}
					if (_homelessY) {
						((XYGraph)Owner).YAxesChanged -= OnYAxesChanged;
					}
				}
			}
			finally {
				_disposed = true;
				base.Dispose(disposing);
			}
		}

		void AssignValueAxis(NationalInstruments.UI.YAxis newValueAxis) {
			newValueAxis.RangeChanged += OnValueAxisRangeChanged;
			newValueAxis.Disposed += OnValueAxisDisposed;
			YAxis = newValueAxis;
			// In addition to the listener we need to initialize the location here.
			YRange = newValueAxis.Range;
		}

		void AssignDomainAxis(NationalInstruments.UI.XAxis newDomainAxis) {
			newDomainAxis.Disposed += OnDomainAxisDisposed;
			XAxis = newDomainAxis;
		}

		void UnassignValueAxis(Scale valueAxis) {
			valueAxis.Disposed -= OnValueAxisDisposed;
			valueAxis.RangeChanged -= OnValueAxisRangeChanged;
		}

		void UnassignDomainAxis(Scale domainAxis) {
			domainAxis.Disposed -= OnDomainAxisDisposed;
		}

		void OnValueAxisRangeChanged(object sender, EventArgs e) {
			// Copies the new range so the annotation keeps spanning the whole value axis.
			YRange = ((Scale)sender).Range;
		}

		void OnValueAxisDisposed(object sender, EventArgs e) {
			var valueAxis = (Scale)sender;
			UnassignValueAxis(valueAxis);
			// The annotation may already be disposed when its axis goes away; then it only
			// detaches.
			if (IsDisposed)
				return;
			var graph = (XYGraph)Owner;
			var axes = graph.YAxes;
			if (axes.Count > 0) {
				// Assigning also copies the new axis range at once.
				AssignValueAxis(axes[0]);
			}
			else {
				_homelessY = true;
				graph.YAxesChanged += OnYAxesChanged;
			}
		}

		void OnYAxesChanged(object sender, CollectionChangeEventArgs e) {
			// Removals and refreshes are ignored; only an added axis ends the wait.
			if (e.Action == CollectionChangeAction.Add) {
				_homelessY = false;
				((XYGraph)sender).YAxesChanged -= OnYAxesChanged;
				// The handler is removed before assigning, so only the first added axis is taken.
				AssignValueAxis((YAxis)e.Element);
			}
		}

		protected virtual void OnXAxesChanged(object sender, CollectionChangeEventArgs e) {
			if (e.Action == CollectionChangeAction.Add) {
				_homelessX = false;
				((XYGraph)sender).XAxesChanged -= OnXAxesChanged;
				AssignDomainAxis((XAxis)e.Element);
			}
		}

		protected virtual void OnDomainAxisDisposed(object sender, EventArgs e) {
			var domainAxis = (Scale)sender;
			UnassignDomainAxis(domainAxis);
			if (IsDisposed)
				return;
			var graph = (XYGraph)Owner;
			var axes = graph.XAxes;
			if (axes.Count > 0) {
				AssignDomainAxis(axes[0]);
			}
			else {
				_homelessX = true;
				graph.XAxesChanged += OnXAxesChanged;
			}
		}

		#region Constructor

		/// <summary>
		/// Creates an annotation over <paramref name="domainRange"/> of the domain axis that spans the whole
		/// range of the value axis and follows it.
		/// </summary>
		public XRangeAnnotation(NationalInstruments.UI.XAxis domainAxis, NationalInstruments.UI.YAxis valueAxis, Range domainRange) {
			InitializeComponent();
			AssignDomainAxis(domainAxis);
			AssignValueAxis(valueAxis);
			// XRange is set only here; no axis event updates it.
			XRange = domainRange;
		}

		void InitializeComponent() {
			ArrowVisible = false;
			AutoHide = true;
			CaptionVisible = false;
			InteractionMode = AnnotationInteractionMode.None;
			RangeFillColor = Color.LightGray;
			RangeLineStyle = LineStyle.None;
			ToolTipMode = AnnotationToolTipMode.UserTextOnly;
		}

		#endregion Constructor
	}
}
