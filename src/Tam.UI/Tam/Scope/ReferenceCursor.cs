/*
 * A hidden cursor at the origin with a point-style crosshair and a dash-dot line. At construction
 * it copies its initial crosshair length, crosshair mode and point style into the Configured
 * properties, and those copies keep their values when the live properties change later.
 */
using System.ComponentModel;
using NationalInstruments.UI;

namespace Melbenex.Tam.Scope {
	/// <summary>
	/// A horizontal and vertical cursor.
	/// </summary>
	/// <remarks>
	/// These cursors are used for the <see cref="XGraph"/>.
	/// </remarks>
	sealed class ReferenceCursor : Cursor {
		public ReferenceCursor() {
			InitializeComponent();
			ConfiguredHorizontalCrosshairLength = HorizontalCrosshairLength;
			ConfiguredHorizontalCrosshairMode = HorizontalCrosshairMode;
			ConfiguredPointStyle = PointStyle;
		}

		internal float ConfiguredHorizontalCrosshairLength { get; set; }
		internal CursorCrosshairMode ConfiguredHorizontalCrosshairMode { get; set; }
		internal PointStyle ConfiguredPointStyle { get; set; }

		float _defaultHorizontalCrossHairLength = 7.0f;
		/// <summary>
		/// The live crosshair length is the stored default times LineWidth. For example, 7 with a
		/// line width of 2 gives 14.
		/// </summary>
		internal void SetDefaultHorizontalCrossHairLength(float value) {
			_defaultHorizontalCrossHairLength = value;
			HorizontalCrosshairLength = DefaultHorizontalCrossHairLength * LineWidth;
		}

		internal override float DefaultHorizontalCrossHairLength => _defaultHorizontalCrossHairLength;

		public override string ToString() => "Reference Cursor";

		void InitializeComponent() {
			((ISupportInitialize)this).BeginInit();
			HorizontalCrosshairMode = CursorCrosshairMode.Point;
			LineStyle = LineStyle.DashDot;
			Visible = false;
			XPosition = 0;
			YPosition = 0;
			((ISupportInitialize)this).EndInit();
		}
	}
}
