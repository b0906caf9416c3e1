namespace Melbenex.Windows.Forms {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Reports the click event suppressing it in case the mouse was dragged.
	/// </summary>
	public sealed class SimpleClick : Component {
		Control _target;

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleClick"/> class.
		/// </summary>
		public SimpleClick() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="SimpleClick"/> class.
		/// </summary>
		/// <param name="container">The new instance will be added to this container.</param>
		public SimpleClick(IContainer container) {
			container.Add(this);
		}

		/// <summary>
		/// Occurs when the user clicks on the control but didn't drag the mouse.
		/// </summary>
		[Category(nameof(Action))]
		[Description("Occurs when the user clicks on the control but didn't drag the mouse.")]
		public event MouseEventHandler Click;

		Point _mouseDownPos = new Point(0, 0);

		/// <summary>
		/// Cleans up resources.
		/// </summary>
		/// <param name="disposing">We are disposing.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Setting Target to null detaches from the control's mouse events, so a disposed
				// component is no longer reachable from the control's handlers.
				Target = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Gets or sets the target control.
		/// </summary>
		/// <value>The target control.</value>
		public Control Target {
			get => _target;
			set {
				// Assigning the same control again is a no-op, which keeps the mouse handlers from
				// being attached twice.
				if (!ReferenceEquals(value, _target)) {
					UnsubscribeTarget();
					_target = value;
					SubscribeTarget();
				}
			}
		}

		void SubscribeTarget() {
			if (_target != null) {
				_target.MouseDown += OnMouseDown;
				_target.MouseUp += OnMouseUp;
			}
		}

		void UnsubscribeTarget() {
			if (_target != null) {
				_target.MouseDown -= OnMouseDown;
				_target.MouseUp -= OnMouseUp;
			}
		}

		bool IsSimpleClick(MouseEventArgs e) {
			// Only a single left click counts, so double clicks and other buttons never raise
			// Click.
			if (e.Button == MouseButtons.Left && e.Clicks == 1) {
				// Both offsets must stay strictly below the system drag size; with a 4x4 drag
				// size, a release 3 pixels away still counts as a click, but 4 pixels away does
				// not.
				if (Math.Abs(_mouseDownPos.X - e.X) < SystemInformation.DragSize.Width) {
					return Math.Abs(_mouseDownPos.Y - e.Y) < SystemInformation.DragSize.Height;
				}
			}
			return false;
		}

		void OnMouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				// Only left presses move the reference point, so a right press in between does not
				// shift where a later left drag is measured from.
				_mouseDownPos = new Point(e.X, e.Y);
			}
		}

		void OnMouseUp(object sender, MouseEventArgs e) {
			if (IsSimpleClick(e)) {
				Click?.Invoke(sender, e);
			}
		}
	}
}
