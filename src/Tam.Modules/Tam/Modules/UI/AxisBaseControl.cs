using System;
using System.Windows.Forms;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.Modules.UI {
	public partial class AxisBaseControl : UserControl {

		public AxisBaseControl() => InitializeComponent();

		/// <summary>
		/// Only forwards to the state reader; no state is kept here. Setting null is the designer
		/// default.
		/// </summary>
		public Axis Axis { get => _stateReader.Axis; set => _stateReader.Axis = value; }

		protected virtual void Synchronize() { }

		/// <summary>
		/// Raised by the state reader, which marshals through this control, so labels are set on
		/// the UI thread. Synchronize runs after the labels so derived panels see the new state.
		/// </summary>
		void OnUpdateState(object a, AxisStateEventArgs args) {
			_labelState.Text = args.State;
			_labelState.ForeColor = args.StateForeColor;
			_labelPos.Text = args.Position;
            Synchronize();
		}

		/// <summary>
		/// Sealed so derived panels hook in through Synchronize instead.
		/// </summary>
		protected sealed override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			// Avoid connecting to devices / accessing configuration URL in the designer.
			if (Visible && !DesignMode) {
				Synchronize();
				_stateReader.ForceUpdateState();
			}
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// Avoid connecting to devices / accessing configuration URL in the designer.
			if (Visible && !DesignMode) {
				_stateReader.ForceUpdateState();
			}
		}

		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);

			// Ignore that we associated a scale widths factor in the designer.
			_statusStrip.ScaleFont(1.3333F);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
