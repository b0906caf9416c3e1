/*
 * A PropertyGrid whose LineColor starts at the default value declared on PropertyGrid.LineColor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Melbenex.Windows.Forms {
	/// <summary>
	/// Implements the <see cref="PropertyGrid"/> with improved drawing performance.
	/// </summary>
	sealed class LightPropertyGrid : PropertyGrid {
		/// <summary>
		/// The value is read once by reflection. If the attribute is missing or does not hold a
		/// Color, SystemColors.InactiveBorder is used instead.
		/// </summary>
		private static readonly Color DefaultLineColor = typeof(PropertyGrid).GetProperty(nameof(LineColor)).GetCustomAttribute<DefaultValueAttribute>()?.Value is Color color ? color : SystemColors.InactiveBorder;

		public LightPropertyGrid() {
			LineColor = DefaultLineColor;
		}
	}
}
