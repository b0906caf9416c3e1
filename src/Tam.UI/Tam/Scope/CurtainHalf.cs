/*
 * Shades the part of the time axis outside one of the graph's two cursors. The left half runs from
 * beyond the axis minimum up to the first cursor, and the right half runs from the second cursor
 * to beyond the axis maximum. XRange is recomputed through the static GetRange when the tracked
 * cursor moves, when the cursor object is replaced, or when the time axis range changes.
 * Replacement takes two events: Changing detaches AfterMove from the old cursor, and Changed
 * recomputes the range and attaches to the new one. Dispose removes all of these subscriptions.
 */
using System;
using System.Diagnostics;
using JetBrains.Annotations;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Melbenex.TamMath;
using Range = NationalInstruments.UI.Range;

namespace Melbenex.Tam.Scope {
	[DebuggerDisplay("{" + nameof(Name) + "}")]
#pragma warning disable CS0618 // Type or member is obsolete
	internal sealed class CurtainHalf : XRangeAnnotation
#pragma warning restore CS0618 // Type or member is obsolete
	{
		private readonly bool _right;
		private Scale? _xScale;

		/// <summary>
		/// Creates the left (<paramref name="right"/> false) or right half of the curtain of <paramref name="graph"/>:
		/// it shades the time axis outside the first or second cursor and follows the cursor, its replacement
		/// and the time axis range.
		/// </summary>
		public CurtainHalf(GraphControl graph, bool right)
			: base(graph.TimeAxis, graph.YAxes[0], GetRange(graph, right)) {
			_right = right;
			InitializeComponent();
			if (right) {
				graph.SecondCursorChanging += OnCursorChanging;
				graph.SecondCursorChanged += OnCursorChanged;
			} else {
				graph.FirstCursorChanging += OnCursorChanging;
				graph.FirstCursorChanged += OnCursorChanged;
			}
			ListenToCursor(GetCursor(graph, right));
			_xScale = graph.TimeAxis;
			_xScale.RangeChanged += OnXAxisRangeChanged;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				var canvas = (GraphControl?)Owner;
				if (_xScale != null) {
					_xScale.RangeChanged -= OnXAxisRangeChanged;
				}
				if (canvas != null) {
					if (_right) {
						canvas.SecondCursorChanging -= OnCursorChanging;
						canvas.SecondCursorChanged -= OnCursorChanged;
					} else {
						canvas.FirstCursorChanging -= OnCursorChanging;
						canvas.FirstCursorChanged -= OnCursorChanged;
					}
					DigressFromCursor();
				}
			}
			base.Dispose(disposing);
		}

		[UsedImplicitly]
		private string Name => (_right ? "right" : "left") + " curtain";

		private XYCursor Cursor => GetCursor((GraphControl)Owner!, _right);

		private static XYCursor GetCursor(GraphControl graph, bool right) {
			return right ? graph.SecondCursor : graph.FirstCursor;
		}

		private static Range GetRange(GraphControl graph, XYCursor cursor, bool right) {
			var x = cursor.XPosition;
			var range = graph.TimeAxis.Range;
			if (double.IsNaN(x))
				x = right ? range.Maximum : range.Minimum;
			var eps = Scalar.RelativeEpsilon(x);
			// The far bound reaches at least one unit past the axis edge so the shading fills up
			// to the border. The eps floor keeps the range non-empty when the cursor is beyond the
			// edge. Example for the right half with an axis of 0..10: a cursor at 5 gives 5..11,
			// and a cursor at 12 gives 12..12+eps.
			return right ? new Range(x, Math.Max(x + eps, range.Maximum + 1)) : new Range(Math.Min(x - eps, range.Minimum - 1), x);
		}

		private static Range GetRange(GraphControl graph, bool right) {
			return GetRange(graph, GetCursor(graph, right), right);
		}

		private void ListenToCursor(XYCursor cursor) {
			cursor.AfterMove += OnCursorAfterMove;
		}

		private void DigressFromCursor() {
			// Unsubscribes from whatever cursor the graph exposes now. It must therefore run while
			// the old cursor is still in place, which is why OnCursorChanging calls it.
			Cursor.AfterMove -= OnCursorAfterMove;
		}

		private Range GetRange(XYCursor cursor) {
			return GetRange((GraphControl)Owner!, cursor, _right);
		}

		private void OnCursorAfterMove(object sender, AfterMoveXYCursorEventArgs e) {
			XRange = GetRange(e.Cursor);
		}

		private void OnXAxisRangeChanged(object? sender, EventArgs e) {
			XRange = GetRange(Cursor);
		}

		private void OnCursorChanging(object? sender, EventArgs e) {
			DigressFromCursor();
		}

		private void OnCursorChanged(object? sender, EventArgs e) {
			var cursor = GetCursor((GraphControl)sender!, _right);
			XRange = GetRange(cursor);
			ListenToCursor(cursor);
		}

		protected override void OnXAxesChanged(object? sender, System.ComponentModel.CollectionChangeEventArgs e) {
			base.OnXAxesChanged(sender, e);
			// When the tracked time axis is removed, its RangeChanged handler is dropped. A newly
			// added axis is adopted only when no axis is tracked.
			if (e.Action == System.ComponentModel.CollectionChangeAction.Remove && e.Element == _xScale) {
				_xScale.RangeChanged -= OnXAxisRangeChanged;
				_xScale = null;
			} else if (e.Action == System.ComponentModel.CollectionChangeAction.Add && _xScale == null) {
				_xScale = (Scale)e.Element!;
				_xScale.RangeChanged += OnXAxisRangeChanged;
			}
		}

		protected override void OnDomainAxisDisposed(object? sender, EventArgs e) {
			base.OnDomainAxisDisposed(sender, e);
			if (sender == _xScale) {
				_xScale.RangeChanged -= OnXAxisRangeChanged;
				_xScale = null;
			}
		}

		private void InitializeComponent() {
			RangeFillColor = Curtain.Color;
			RangeZOrder = AnnotationZOrder.Back;
		}

	}

}
