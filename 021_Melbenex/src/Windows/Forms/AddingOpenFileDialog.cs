namespace Melbenex.Windows.Forms {
	using System;
	using System.ComponentModel;

	sealed partial class AddingOpenFileDialog : FileDialogExtenders.FileDialogControlBase {

		internal AddingOpenFileDialog() {
			InitializeComponent();
		}

		/// <summary>
		/// Gets or sets a value indicating whether data can be added.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Indicates whether data can be added.")]
		public bool AddingAllowed {
			get {
				return _addRadioButton.Enabled;
			}
			// Disabling both buttons also forces Replace, so AddData reads false whenever adding
			// is not allowed.
			set {
				_replaceRadioButton.Enabled = value;
				_addRadioButton.Enabled = value;
				_replaceRadioButton.Checked = !value;
				_addRadioButton.Checked = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the user chose to append data.
		/// </summary>
		[Browsable(false)]
		public bool AddData {
			get {
				return _addRadioButton.Checked;
			}
		}

		/// <summary>
		/// Both buttons share this handler; keeps exactly one checked even though AutoCheck toggles
		/// only the clicked one.
		/// </summary>
		void OnRadioButtonClick(object sender, EventArgs e) {
			if (sender == _replaceRadioButton) {
				_addRadioButton.Checked = !_replaceRadioButton.Checked;
			} else {
				_replaceRadioButton.Checked = !_addRadioButton.Checked;
			}
		}
	}
}
