// Stand-in for the outside library NationalInstruments.UI.WindowsForms (Measurement Studio):
// only the members this project calls. The base of the controls: border, caption, update
// batching and drawing into any graphics. No licence machinery.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.Restricted;

namespace NationalInstruments.UI.WindowsForms {
	/// <summary>The base of the controls.</summary>
	[ToolboxItem(false)]
	public abstract class ControlBase : Control, ISupportInitialize {
		Border _border = Border.None;
		string _caption = string.Empty;
		Color _captionBackColor = Color.Transparent;
		Font _captionFont;
		Color _captionForeColor = SystemColors.ControlText;
		bool _captionVisible = true;
		int _updateDepth;
		int _initDepth;

		/// <summary>Creates the control, double buffered.</summary>
		protected ControlBase() {
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		/// <summary>The border of the control.</summary>
		public Border Border { get => _border; set { _border = value ?? Border.None; Invalidate(); } }

		/// <summary>The caption text.</summary>
		public string Caption { get => _caption; set { _caption = value ?? string.Empty; Invalidate(); } }

		/// <summary>The caption background.</summary>
		public Color CaptionBackColor { get => _captionBackColor; set { _captionBackColor = value; Invalidate(); } }

		/// <summary>The caption font; the control's font when not set.</summary>
		public Font CaptionFont { get => _captionFont ?? Font; set { _captionFont = value; Invalidate(); } }

		/// <summary>The caption color.</summary>
		public Color CaptionForeColor { get => _captionForeColor; set { _captionForeColor = value; Invalidate(); } }

		/// <summary>Whether the caption is drawn.</summary>
		public bool CaptionVisible { get => _captionVisible; set { _captionVisible = value; Invalidate(); } }

		/// <summary>Whether changes are drawn at once rather than on the next paint.</summary>
		[DefaultValue(false)]
		public bool ImmediateUpdates { get; set; }

		/// <summary>Holds back drawing until <see cref="EndUpdate"/>.</summary>
		public void BeginUpdate() => _updateDepth++;

		/// <summary>Ends a <see cref="BeginUpdate"/>; the last one redraws.</summary>
		public void EndUpdate() {
			if (_updateDepth > 0 && --_updateDepth == 0) {
				OnUpdateEnded();
				Invalidate();
			}
		}

		/// <summary>Whether drawing is held back.</summary>
		internal bool IsUpdating => _updateDepth > 0 || _initDepth > 0;

		/// <summary>Called when the last update or initialization bracket closed.</summary>
		internal virtual void OnUpdateEnded() { }

		/// <summary>Draws the control into <see cref="ComponentDrawArgs.Bounds"/> of <see cref="ComponentDrawArgs.Graphics"/>.</summary>
		public void Draw(ComponentDrawArgs args) {
			if (args == null) throw new ArgumentNullException(nameof(args));
			Render(args.Graphics, args.Bounds, false);
		}

		/// <summary>The manager of the control's parts (reached by reflection by callers).</summary>
		internal virtual ControlElement Manager => null;

		/// <summary>Draws the control; <paramref name="onScreen"/> is false when drawing elsewhere (print, image).</summary>
		internal abstract void Render(Graphics graphics, Rectangle bounds, bool onScreen);

		/// <inheritdoc/>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Render(e.Graphics, ClientRectangle, true);
		}

		/// <summary>Draws border and caption, and returns the area left inside them.</summary>
		internal Rectangle RenderFrame(Graphics g, Rectangle bounds) {
			using (var back = new SolidBrush(BackColor)) g.FillRectangle(back, bounds);
			var inner = bounds;
			if (Border != Border.None) {
				using (var pen = new Pen(SystemColors.ControlDark) { DashStyle = Border == Border.Dotted ? System.Drawing.Drawing2D.DashStyle.Dot : System.Drawing.Drawing2D.DashStyle.Solid }) {
					g.DrawRectangle(pen, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1);
				}
				inner.Inflate(-2, -2);
			}
			if (CaptionVisible && Caption.Length > 0) {
				var font = CaptionFont;
				var height = (int)Math.Ceiling(g.MeasureString(Caption, font).Height) + 2;
				var captionBounds = new Rectangle(inner.Left, inner.Top, inner.Width, height);
				if (CaptionBackColor.A > 0) using (var b = new SolidBrush(CaptionBackColor)) g.FillRectangle(b, captionBounds);
				using (var brush = new SolidBrush(CaptionForeColor))
				using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center }) {
					g.DrawString(Caption, font, brush, captionBounds, format);
				}
				inner = Rectangle.FromLTRB(inner.Left, inner.Top + height, inner.Right, inner.Bottom);
			}
			return inner;
		}

		/// <summary>Redraws unless updates are held back.</summary>
		internal void RequestRedraw() {
			if (IsDisposed || IsUpdating) return;
			if (ImmediateUpdates && IsHandleCreated && !InvokeRequired) Refresh();
			else ControlEntity.InvalidateOwner(this, false);
		}

		/// <summary>Holds back drawing while the designer code sets up the control.</summary>
		public void BeginInit() => _initDepth++;

		/// <summary>Ends <see cref="BeginInit"/>.</summary>
		public void EndInit() {
			if (_initDepth > 0 && --_initDepth == 0) {
				OnUpdateEnded();
				Invalidate();
			}
		}
	}
}
