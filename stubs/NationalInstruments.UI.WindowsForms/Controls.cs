// Stand-in for the outside library NationalInstruments.UI.WindowsForms (Measurement Studio):
// only the members this project calls. A legend (items as a sample and text), an LED, a slide
// and a numeric edit, drawn simply.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.Restricted;

namespace NationalInstruments.UI.WindowsForms {
	/// <summary>A legend: a sample and a text per item.</summary>
	public class Legend : ControlBase, ILegendLayout {
		LegendItemLayoutMode _itemLayoutMode;
		Size _itemSize = new Size(32, 16);
		readonly LegendManager _legendManager;
		readonly List<KeyValuePair<LegendItem, Rectangle>> _layout = new List<KeyValuePair<LegendItem, Rectangle>>();

		/// <summary>Creates an empty legend.</summary>
		public Legend() {
			Items = new LegendItemCollection(this);
			Items.Changed += OnItemsChanged;
			_legendManager = new LegendManager();
		}

		/// <summary>The items.</summary>
		public LegendItemCollection Items { get; }

		/// <summary>How items are arranged.</summary>
		public LegendItemLayoutMode ItemLayoutMode { get => _itemLayoutMode; set { _itemLayoutMode = value; RequestRedraw(); } }

		/// <summary>The size of the sample of an item.</summary>
		public Size ItemSize { get => _itemSize; set { _itemSize = value; RequestRedraw(); } }

		/// <summary>When a horizontal scroll bar is shown (never here: items that do not fit are cut off).</summary>
		public ScrollMode HorizontalScrollMode { get; set; }

		/// <summary>The parts of the legend (reached by reflection by callers).</summary>
		internal LegendManager LegendManager => _legendManager;

		internal override ControlElement Manager => _legendManager;

		/// <summary>The item at the client point, or null.</summary>
		public LegendItem GetItemAt(int x, int y) {
			foreach (var pair in _layout) {
				if (pair.Value.Contains(x, y)) return pair.Key;
			}
			return null;
		}

		/// <summary>What lies at the client point.</summary>
		public LegendHitTestInfo HitTest(int x, int y) => GetItemAt(x, y) != null ? LegendHitTestInfo.Item : LegendHitTestInfo.None;

		void OnItemsChanged(object sender, CollectionChangeEventArgs e) {
			if (e.Element is LegendItem added && e.Action == CollectionChangeAction.Add) added.PropertyChanged += OnItemPropertyChanged;
			if (e.Element is LegendItem removed && e.Action == CollectionChangeAction.Remove) removed.PropertyChanged -= OnItemPropertyChanged;
			RequestRedraw();
		}

		void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) => RequestRedraw();

		/// <summary>Places the visible items inside <paramref name="inner"/>.</summary>
		List<KeyValuePair<LegendItem, Rectangle>> ComputeLayout(Graphics g, Rectangle inner) {
			var result = new List<KeyValuePair<LegendItem, Rectangle>>();
			var font = Font;
			var lineHeight = Math.Max(ItemSize.Height, (int)Math.Ceiling(g.MeasureString("Ag", font).Height));
			var items = Items.Where(i => i.Visible).ToArray();
			var widths = items.Select(i => ItemSize.Width + 4 + (int)Math.Ceiling(g.MeasureString(i.Text, font).Width) + 8).ToArray();
			var columnWidth = widths.Length > 0 ? widths.Max() : 0;
			var x = inner.Left + 2;
			var y = inner.Top + 2;
			for (var i = 0; i < items.Length; i++) {
				var width = ItemLayoutMode == LegendItemLayoutMode.Normal ? widths[i] : columnWidth;
				if (ItemLayoutMode == LegendItemLayoutMode.Vertical) {
					width = inner.Width - 4;
				} else if (x + width > inner.Right && x > inner.Left + 2) {
					x = inner.Left + 2;
					y += lineHeight + 2;
				}
				result.Add(new KeyValuePair<LegendItem, Rectangle>(items[i], new Rectangle(x, y, Math.Max(width, 1), lineHeight)));
				if (ItemLayoutMode == LegendItemLayoutMode.Vertical) y += lineHeight + 2;
				else x += width;
			}
			return result;
		}

		Rectangle InnerBounds(Graphics g, Rectangle bounds) {
			var inner = bounds;
			if (Border != Border.None) inner.Inflate(-2, -2);
			if (CaptionVisible && Caption.Length > 0) {
				var height = (int)Math.Ceiling(g.MeasureString(Caption, CaptionFont).Height) + 2;
				inner = Rectangle.FromLTRB(inner.Left, inner.Top + height, inner.Right, inner.Bottom);
			}
			return inner;
		}

		Rectangle ILegendLayout.GetItemBounds(LegendItem item) {
			using (var bitmap = new Bitmap(1, 1))
			using (var g = Graphics.FromImage(bitmap)) {
				foreach (var pair in ComputeLayout(g, InnerBounds(g, ClientRectangle))) {
					if (pair.Key == item) return pair.Value;
				}
			}
			return Rectangle.Empty;
		}

		internal override void Render(Graphics g, Rectangle bounds, bool onScreen) {
			var inner = RenderFrame(g, bounds);
			var layout = ComputeLayout(g, inner);
			if (onScreen) {
				_layout.Clear();
				_layout.AddRange(layout);
			}
			using (var brush = new SolidBrush(ForeColor))
			using (var format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap }) {
				foreach (var pair in layout) {
					var box = pair.Value;
					var sample = new Rectangle(box.Left, box.Top + (box.Height - ItemSize.Height) / 2, ItemSize.Width, ItemSize.Height);
					var source = pair.Key.Source;
					if (source != null && !(source is ComponentBase component && component.IsDisposed)) source.DrawLegendItem(new ComponentDrawArgs(g, sample));
					g.DrawString(pair.Key.Text, Font, brush, new RectangleF(sample.Right + 4, box.Top, Math.Max(box.Right - sample.Right - 4, 1), box.Height), format);
				}
			}
		}
	}

	/// <summary>A light that is on or off.</summary>
	public class Led : ControlBase {
		bool _value;
		Color _onColor = Color.Lime;
		Color _offColor = Color.DarkGreen;
		LedStyle _ledStyle = LedStyle.Round3D;
		LedBlinkMode _blinkMode;
		Timer _blinkTimer;
		bool _blinkPhase = true;

		/// <summary>Whether the light is on.</summary>
		public bool Value { get => _value; set { _value = value; UpdateBlinking(); RequestRedraw(); } }

		/// <summary>The color when on.</summary>
		public Color OnColor { get => _onColor; set { _onColor = value; RequestRedraw(); } }

		/// <summary>The color when off.</summary>
		public Color OffColor { get => _offColor; set { _offColor = value; RequestRedraw(); } }

		/// <summary>Round or square.</summary>
		public LedStyle LedStyle { get => _ledStyle; set { _ledStyle = value ?? LedStyle.Round3D; RequestRedraw(); } }

		/// <summary>Whether the light blinks while on.</summary>
		public LedBlinkMode BlinkMode { get => _blinkMode; set { _blinkMode = value; UpdateBlinking(); RequestRedraw(); } }

		void UpdateBlinking() {
			var blink = _blinkMode == LedBlinkMode.BlinkWhenOn && _value;
			if (blink && _blinkTimer == null) {
				_blinkTimer = new Timer { Interval = 500 };
				_blinkTimer.Tick += (s, e) => { _blinkPhase = !_blinkPhase; Invalidate(); };
				_blinkTimer.Start();
			} else if (!blink && _blinkTimer != null) {
				_blinkTimer.Dispose();
				_blinkTimer = null;
				_blinkPhase = true;
			}
		}

		internal override void Render(Graphics g, Rectangle bounds, bool onScreen) {
			var inner = RenderFrame(g, bounds);
			var side = Math.Max(Math.Min(inner.Width, inner.Height) - 4, 1);
			var rect = new Rectangle(inner.Left + (inner.Width - side) / 2, inner.Top + (inner.Height - side) / 2, side, side);
			var color = _value && _blinkPhase ? OnColor : OffColor;
			using (var brush = new SolidBrush(color))
			using (var pen = new Pen(SystemColors.ControlDark)) {
				if (LedStyle.IsSquare) {
					g.FillRectangle(brush, rect);
					g.DrawRectangle(pen, rect);
				} else {
					g.FillEllipse(brush, rect);
					g.DrawEllipse(pen, rect);
				}
			}
		}

		/// <inheritdoc/>
		protected override void Dispose(bool disposing) {
			if (disposing) _blinkTimer?.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>A slide with a value between 0 and 10, set with the mouse or the arrow keys.</summary>
	public class Slide : ControlBase {
		const double Minimum = 0;
		const double Maximum = 10;
		double _value;

		/// <summary>Creates a slide.</summary>
		public Slide() {
			SetStyle(ControlStyles.Selectable, true);
		}

		/// <summary>Raised after the value changed.</summary>
		public event AfterChangeNumericValueEventHandler AfterChangeValue;

		/// <summary>Raises <see cref="AfterChangeValue"/>.</summary>
		protected virtual void OnAfterChangeValue(AfterChangeNumericValueEventArgs e) => AfterChangeValue?.Invoke(this, e);

		void SetValue(double value, Action action) {
			value = Math.Max(Minimum, Math.Min(Maximum, value));
			if (value == _value) return;
			var old = _value;
			_value = value;
			Invalidate();
			OnAfterChangeValue(new AfterChangeNumericValueEventArgs(old, action));
		}

		/// <inheritdoc/>
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			Focus();
			if ((e.Button & MouseButtons.Left) != 0) SetValue(ValueAt(e.Y), Action.Dragging);
		}

		/// <inheritdoc/>
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if ((e.Button & MouseButtons.Left) != 0) SetValue(ValueAt(e.Y), Action.Dragging);
		}

		/// <inheritdoc/>
		protected override bool IsInputKey(Keys keyData) => keyData == Keys.Up || keyData == Keys.Down || base.IsInputKey(keyData);

		/// <inheritdoc/>
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Up) SetValue(_value + (Maximum - Minimum) / 100, Action.ByKeyboard);
			else if (e.KeyCode == Keys.Down) SetValue(_value - (Maximum - Minimum) / 100, Action.ByKeyboard);
		}

		double ValueAt(int y) {
			var track = Track(ClientRectangle);
			if (track.Height <= 0) return _value;
			return Minimum + (track.Bottom - y) / (double)track.Height * (Maximum - Minimum);
		}

		static Rectangle Track(Rectangle bounds) => Rectangle.FromLTRB(bounds.Left + bounds.Width / 2 - 2, bounds.Top + 6, bounds.Left + bounds.Width / 2 + 2, bounds.Bottom - 6);

		internal override void Render(Graphics g, Rectangle bounds, bool onScreen) {
			var inner = RenderFrame(g, bounds);
			var track = Track(inner);
			g.FillRectangle(SystemBrushes.ControlDark, track);
			var y = track.Bottom - (int)((_value - Minimum) / (Maximum - Minimum) * track.Height);
			g.FillRectangle(SystemBrushes.ControlDarkDark, inner.Left + 2, y - 3, Math.Max(inner.Width - 4, 1), 6);
		}
	}

	/// <summary>A numeric edit box (shows its value as text).</summary>
	public class NumericEdit : ControlBase {
		internal override void Render(Graphics g, Rectangle bounds, bool onScreen) {
			var inner = RenderFrame(g, bounds);
			using (var brush = new SolidBrush(ForeColor)) g.DrawString(Text, Font, brush, inner.Location);
		}
	}
}

namespace NationalInstruments.Restricted {
	/// <summary>A part of a control's inner layout.</summary>
	public class ControlElement {
		/// <summary>The parts inside this one.</summary>
		public IList<ControlElement> Children { get; } = new List<ControlElement>();

		/// <summary>Whether the part is shown.</summary>
		public bool Visible { get; internal set; }

		/// <summary>Where the part is, in client coordinates.</summary>
		public Rectangle Bounds { get; internal set; }
	}

	/// <summary>The inner layout of a graph; zooms by fractions of the plot area.</summary>
	public sealed class GraphManager : ControlElement {
		readonly UI.WindowsForms.XYGraph _graph;

		internal GraphManager(UI.WindowsForms.XYGraph graph) {
			_graph = graph;
			Visible = true;
		}

		/// <summary>
		/// Zooms all axes to <paramref name="fractions"/> of the plot area (x from the left, y from
		/// the bottom, as from <c>PointToVirtual</c>); the state before is kept for undo.
		/// </summary>
		public void ZoomXY(RectangleF fractions, bool animate, UI.GraphAction action) => _graph.ZoomXY(fractions, action);
	}

	/// <summary>The inner layout of a legend. Its horizontal scroll bar is never shown here.</summary>
	public sealed class LegendManager : ControlElement {
		internal LegendManager() {
			Visible = true;
			var scrollBarManager = new HorizontalScrollBarManager();
			scrollBarManager.Children.Add(new HScrollBarElement());
			Children.Add(scrollBarManager);
		}
	}

	/// <summary>Manages the horizontal scroll bar of a legend.</summary>
	sealed class HorizontalScrollBarManager : ControlElement { }

	/// <summary>The horizontal scroll bar of a legend.</summary>
	sealed class HScrollBarElement : ControlElement { }
}
