/*
 * Renders a snapshot of a scope graph for printing or image export: a bold caption on top, then
 * the graph, a legend of visible plots, and a footer with measurement and print times. The
 * constructor measures each page part once. When no height is given, it derives the page height
 * from the graph's on-screen aspect ratio. Draw places the parts, restyles the live graph on its
 * UI thread to draw it, and then restores its look.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Melbenex.Tam.UI.Properties;
using Melbenex.TamMath;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.UI.WindowsForms.Wrapper;

namespace Melbenex.Tam.Scope {
	sealed class ScopeDrawer : IDisposable {

		/// <summary>
		/// Gap in pixels between caption, graph, legend and footer.
		/// </summary>
		const int Spacer = 6;

		readonly GraphControl _original;
		Rectangle _bounds;
		readonly Font _font;
		readonly Font _headerFont;
		readonly Legend _legend;
		readonly RectangleF _headerRectangle;
		readonly RectangleF _footerRectangle;

		public ScopeDrawer(GraphControl original, Rectangle bounds) {
			// A positive height fixes the page size. Otherwise the width is raised to at least 320
			// and the height is computed below.
			var heightIsPredefined = bounds.Height > 0;
			_original = original;
			_font = original.Font;
			_bounds = bounds;
			if (!heightIsPredefined)
				_bounds.Width = Math.Max(320, _bounds.Width);

			int headerHeight;
			var caption = _original.Caption;
			if (!string.IsNullOrEmpty(caption)) {
				const FontStyle style = FontStyle.Bold;
				// The caption starts bold at twice the base size and shrinks one point at a time
				// until it fits the width or reaches 3 points.
				_headerFont = new Font(_font.FontFamily, _font.SizeInPoints * 2, _font.Style | style);
				var size = TextRenderer.MeasureText(caption, _headerFont);
				while (size.Width > _bounds.Width && _headerFont.Size > 3) {
					_headerFont = new Font(_headerFont.FontFamily, _headerFont.SizeInPoints - 1, _headerFont.Style);
					size = TextRenderer.MeasureText(caption, _headerFont);
				}
				var height = size.Height;
				_headerRectangle = new RectangleF(_bounds.Left, _bounds.Top, _bounds.Width, height);
				headerHeight = height + Spacer;
			} else {
				_headerRectangle = new RectangleF();
				headerHeight = 0;
			}

			// A vertical layout puts each item on its own row, so the last item's bottom gives the
			// legend height. Normal layout is restored afterwards.
			_legend = new LegendLicenseWrapper {
				BackColor = Color.White,
				Border = Border.Solid,
				ItemLayoutMode = LegendItemLayoutMode.Vertical,
				Size = new Size(Int32.MaxValue, 8),
			};
			_legend.ItemSize = new Size(_legend.ItemSize.Width, _font.Height + 2);
			_legend.Font = _font;
			_legend.Width = _bounds.Width;
			foreach (Plot plot in original.Plots)
				if (plot.Visible) {
					var item = new LegendItem(plot, plot.Identity.DisplayName);
					_legend.Items.Add(item);
				}
			// When no plot is visible the legend has no items and keeps its initial height.
			if (_legend.Items.Count > 0) {
				var itemBounds = _legend.Items[_legend.Items.Count - 1].GetBounds();
				_legend.Height = itemBounds.Bottom + 5;
			}
			_legend.ItemLayoutMode = LegendItemLayoutMode.Normal;

			// headerHeight accumulates all non-graph height: caption, legend, footer and their
			// spacers.
			headerHeight += Spacer + _legend.Height;
			var footerHeight = (int)(_font.Height * 1.0667);
			if (!string.IsNullOrEmpty(_original.PrintFooter))
				footerHeight *= 2;
			headerHeight += Spacer + footerHeight;

			if (!heightIsPredefined) {
				var originalBounds = original.Bounds;
				bounds.Width = _bounds.Width;
				// The graph keeps its on-screen aspect ratio: a 640-pixel-wide page for an 800×400
				// graph gives 320 pixels of graph height.
				var plotHeight = bounds.Width * originalBounds.Height / originalBounds.Width;
				bounds.Height = headerHeight + plotHeight;
			}
			_footerRectangle = new RectangleF(bounds.Left, bounds.Bottom - footerHeight, bounds.Width, footerHeight);
			_bounds = bounds;
		}

		public void Dispose() {
			_legend.Dispose();
			_headerFont?.Dispose();
		}

		public Image CreateImage() {
			var image = new Bitmap(_bounds.Width, _bounds.Height);
			using (var graphics = System.Drawing.Graphics.FromImage(image)) {
				graphics.FillRectangle(Brushes.White, _bounds);
				Draw(graphics);
			}
			return image;
		}

		public void Draw(System.Drawing.Graphics g, bool wysiwyg = false) {
			g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

			// Print caption (bold header).
			if (_headerRectangle != default(RectangleF)) {
				using (var format = StringFormat.GenericTypographic) {
					format.Alignment = StringAlignment.Center;
					g.DrawString(_original.Caption, _headerFont, Brushes.Black, _headerRectangle, format);
				}
			}
			// Print time stamp and optional footer.
			var originLocalTime = _original.GetOriginLocalTime();
			string timestamp;
			// A default origin time means no measurement time is known, so only the print time is
			// shown.
			if (originLocalTime != default(DateTime))
				timestamp = String.Format(CultureInfo.InstalledUICulture, "Measured on {0:o} – ", new DateTimeOffset(originLocalTime));
			else
				timestamp = string.Empty;
			timestamp += String.Format(CultureInfo.InstalledUICulture, "Printed on {0}", DateTimeOffset.Now);
			if (!string.IsNullOrEmpty(_original.PrintFooter))
				timestamp += System.Environment.NewLine + _original.PrintFooter;
			g.DrawString(timestamp, _font, Brushes.Black, _footerRectangle);

			// Print graph.
			_legend.Bounds = new Rectangle(new Point(_bounds.Left, (int)_footerRectangle.Top - Spacer - _legend.Bounds.Height), _legend.Bounds.Size);
			_legend.Draw(new ComponentDrawArgs(g, _legend.Bounds));

			var bounds = new Rectangle(_bounds.Left, (int)Math.Ceiling(_headerRectangle.Bottom + Spacer), _bounds.Width, Math.Max(1, (int)Math.Floor(_legend.Bounds.Top - _headerRectangle.Bottom - Spacer * 2)));

			// Draw graph at correct aspect ratio.
			var areaRatio = (double)bounds.Height / bounds.Width;
			var graphRatio = (double)_original.Bounds.Height / _original.Bounds.Width;
			// For example, a 600×400 area with an 800×400 graph (0.5 < 0.667) becomes 600×300,
			// top-aligned. A wider graph ratio shrinks the width instead and centers the graph.
			if (areaRatio > graphRatio) {
				bounds.Height = (int)(bounds.Width * graphRatio);
			} else {
				bounds.Width = (int)(bounds.Height / graphRatio);
				bounds.X += (_bounds.Width - bounds.Width) / 2;
			}

			var captionVisibleCache = _original.CaptionVisible;
			var graphBackgroundCache = _original.BackColor;
			var graphBorderCache = _original.Border;
			var plotAreaCache = _original.PlotAreaColor;

			// Invoke runs these changes on the control's UI thread, and this BeginUpdate pairs
			// with the EndUpdate in the restoring call. Only the default plot-area color is
			// replaced with white.
			_original.Invoke((MethodInvoker)(() => {
				_original.BeginUpdate();
				_original.CaptionVisible = false;
				_original.BackColor = Color.White;
				if (_original.PlotAreaColor == Settings.Instance.PlotAreaDefaultColor)
					_original.PlotAreaColor = Color.White;
				_original.Border = Border.None;
			}));

			if (wysiwyg) {
				// The graph is drawn at its screen size and scaled by the height ratio, so fonts
				// and line widths scale with it.
				var scale = (float)bounds.Height / (float)_original.Bounds.Height;
				g.TranslateTransform(bounds.X, bounds.Y);
				g.ScaleTransform(scale, scale);
				bounds = new Rectangle(new Point(0, 0), _original.Bounds.Size);
			}
			_original.Draw(new ComponentDrawArgs(g, bounds));
			if (wysiwyg)
				g.ResetTransform();

			_original.Invoke((MethodInvoker)(() => {
				_original.CaptionVisible = captionVisibleCache;
				_original.BackColor = graphBackgroundCache;
				_original.Border = graphBorderCache;
				_original.PlotAreaColor = plotAreaCache;
				_original.EndUpdate();
			}));
		}
	}
}
