using System.ComponentModel;
using System.Drawing;
using NationalInstruments.UI;

namespace Melbenex.Tam.Scope {
	/// <summary>
	/// This cursor is for visually indicating a length, usually a time span, with respect
	/// to a <see cref="ReferenceCursor"/>.
	/// </summary>
	/// <remarks>
	/// This cursor is visually different from a <see cref="ReferenceCursor"/>.
	/// </remarks>
	sealed class RelativeCursor : Cursor {

		/// <summary>
		/// Set through Reference so that the event handlers move from the old reference to the new
		/// one; writing this field directly would leave handlers attached to a cursor that is no
		/// longer the reference.
		/// </summary>
		ReferenceCursor _reference;

		/// <summary>Initializes a new instance of the class.</summary>
		public RelativeCursor() {
			InitializeComponent();
		}
			
		/// <summary>
		/// The reference cursor relative to which this <see cref="RelativeCursor"/>
		/// measures its <see cref="ReferenceCursor.XPosition"/>.
		/// </summary>
		/// <remarks>
		/// <see cref="RelativeCursor"/> is only allowed to move to the right
		/// of it's reference.
		/// </remarks>
		[Category("Behavior")]
		[Description("The reference cursor")]
		public ReferenceCursor Reference {
			get {
				return _reference;
			}
			set {
				// Detach from the previous reference before attaching to the new one, so a cursor
				// that is replaced stops vetoing moves of this cursor.
				if (_reference != null) {
					_reference.BeforeMove -= OnReferenceBeforeMove;
					_reference.PropertyChanged -= OnReferencePropertyChanged;
				}
				if (value != null) {
					value.BeforeMove += OnReferenceBeforeMove;
					value.PropertyChanged += OnReferencePropertyChanged;
				}
				_reference = value;
			}
		}

		void OnReferenceBeforeMove(object sender, BeforeMoveXYCursorEventArgs e) {
			// Blocks the reference from reaching or passing this cursor, so the reference always
			// stays strictly to the left.
			e.Cancel = e.XPosition >= XPosition;
		}

		void OnReferencePropertyChanged(object sender, PropertyChangedEventArgs e) {
			ReferenceCursor cursor = (ReferenceCursor)sender;
			switch (e.PropertyName) {
				case nameof(HorizontalCrosshairLength):
					// Edits made while this cursor is shown count as configuration changes, so
					// they are restored when this cursor is hidden again.
					cursor.ConfiguredHorizontalCrosshairLength = cursor.HorizontalCrosshairLength;
					break;
				case nameof(HorizontalCrosshairMode):
					cursor.ConfiguredHorizontalCrosshairMode = cursor.HorizontalCrosshairMode;
					break;
				case nameof(PointStyle):
					cursor.ConfiguredPointStyle = cursor.PointStyle;
					break;
			}
		}

		internal override float DefaultHorizontalCrossHairLength => 7f;

		/// <summary>
		/// Raises the <see cref="Cursor.BeforeMove"/> event.
		/// </summary>
		/// <param name="e">Supplies arguments for the event.</param>
		protected override void OnBeforeMove(BeforeMoveXYCursorEventArgs e) {
			base.OnBeforeMove(e);
			var reference = Reference;
			if (reference != null) {
				// Mirrors the reference's rule from this side: this cursor may never sit at or
				// left of its reference.
				e.Cancel = e.XPosition <= reference.XPosition;
			}
		}

		/// <summary>Raises the <see cref="System.Windows.Forms.Control.PropertyChanged"/> event.</summary>
		/// <param name="e">A <see cref="PropertyChangedEventArgs"/> that contains the event data.</param>
		protected override void OnPropertyChanged(PropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if (e.PropertyName == nameof(Visible) && _reference != null) {
				// Detached during the overrides below so that these temporary settings are not
				// recorded as the configured values; it is re-attached afterwards.
				_reference.PropertyChanged -= OnReferencePropertyChanged;
				if (Visible) {
					_reference.LabelVisible = false;
					_reference.SetDefaultHorizontalCrossHairLength(DefaultHorizontalCrossHairLength);
					_reference.HorizontalCrosshairMode = CursorCrosshairMode.Both;
					_reference.PointStyle = PointStyle.None;
					_reference.StartTemporarySnapMode(CursorSnapMode.ToPlot);
				} else {
					_reference.LabelVisible = true;
					// Restores the values recorded by OnReferencePropertyChanged, undoing the look
					// set while this cursor was visible.
					_reference.HorizontalCrosshairLength = _reference.ConfiguredHorizontalCrosshairLength;
					_reference.HorizontalCrosshairMode = _reference.ConfiguredHorizontalCrosshairMode;
					_reference.PointStyle = _reference.ConfiguredPointStyle;
					_reference.EndTemporarySnapMode();
				}
				_reference.PropertyChanged += OnReferencePropertyChanged;
			}
		}

		/// <summary>Returns type name for designer display.</summary>
		public override string ToString() => "Relative Cursor";

		void InitializeComponent() {
			((ISupportInitialize)this).BeginInit();
			Color = Color.FromArgb(0, 159, 33);
			HorizontalCrosshairLength = 7;
			HorizontalCrosshairMode = CursorCrosshairMode.Both;
			LabelVisible = false;
			LineStyle = LineStyle.DashDot;
			PointStyle = PointStyle.None;
			SnapMode = CursorSnapMode.ToPlot;
			Visible = false;
			XPosition = 0;
			YPosition = 0;
			((ISupportInitialize)this).EndInit();
		}
	}
}
