/*
 * Draws a small legend picture for a grid cell whose value is a live legend source, and otherwise
 * uses the normal image-cell formatting.
 */
namespace Melbenex.Tam.Scope {
	using NationalInstruments;
	using NationalInstruments.UI;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Custom cell that shows the legend of a data plot.
	/// </summary>
	sealed class PlotLegendCell : DataGridViewImageCell {
		protected override object GetFormattedValue(
			object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context
		) {
			// Disposed sources are not drawn and fall through to the base formatting.
			if (value is ILegendItemSource source && !((ComponentBase)source).IsDisposed) {
				// A new 32×24 bitmap is created on each call and handed to the grid.
				var bitmap = new Bitmap(32 /* width */, 24 /* height */);
				using (var graphics = System.Drawing.Graphics.FromImage(bitmap)) {
					// The legend is drawn across the whole bitmap, from its top-left corner.
					source.DrawLegendItem(new ComponentDrawArgs(
						graphics,
						new Rectangle(Point.Empty, bitmap.Size)
					));
				}
				return bitmap;
			}
			return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
		}
	}
}
