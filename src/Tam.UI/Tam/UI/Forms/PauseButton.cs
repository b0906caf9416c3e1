namespace Melbenex.Tam.UI.Forms {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Melbenex.Tam.UI.Properties;

	/// <summary>
	/// A tool strip button that toggles between a running and a paused state on each click.
	/// </summary>
	/// <remarks>
	/// While running the button shows the pause image (or the record image, see
	/// <see cref="RecordsWhenNotPaused"/>); while paused it is checked and shows the go image.
	/// </remarks>
	public sealed class PauseButton : ToolStripButton {
		bool _paused;
		bool _recordsWhenNotPaused;

		/// <summary>
		/// Initializes a new instance of the <see cref="PauseButton"/> class in the running state.
		/// </summary>
		public PauseButton() {
			UpdateAppearance();
		}

		/// <summary>
		/// Occurs when <see cref="Paused"/> changed.
		/// </summary>
		[Category("Behavior")]
		[Description("Occurs when the paused state changed.")]
		public event EventHandler PauseChanged;

		/// <summary>
		/// Gets or sets whether the button is in the paused state.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(false)]
		[Description("Whether the button is in the paused state.")]
		public bool Paused {
			get => _paused;
			set {
				if (_paused != value) {
					_paused = value;
					UpdateAppearance();
					PauseChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the running state is shown as recording rather than as pausable.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(false)]
		[Description("Whether the running state is shown as recording rather than as pausable.")]
		public bool RecordsWhenNotPaused {
			get => _recordsWhenNotPaused;
			set {
				_recordsWhenNotPaused = value;
				UpdateAppearance();
			}
		}

		/// <summary>
		/// Each click toggles the paused state.
		/// </summary>
		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			Paused = !Paused;
		}

		void UpdateAppearance() {
			Checked = _paused;
			Image = _paused ? Resources.Go : _recordsWhenNotPaused ? Resources.Record : Resources.Pause;
			Text = _paused ? "Resume" : "Pause";
		}
	}
}
