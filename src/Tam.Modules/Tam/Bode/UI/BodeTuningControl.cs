/*
 * A two-button control: one opens a window that measures a Bode plot on the tuning's axis, the
 * other loads saved spectra and opens a tuning window on them. Each window is built once and
 * reused until it closes, when its handler drops the reference; closing the tuning window also
 * clears the loaded spectra.
 */
namespace Melbenex.Tam.Bode.UI {
	using System;
	using System.Linq;
	using System.Text;
	using Tam.UI;
	using Melbenex.Bode.UI;
	using Melbenex.Windows.Forms;
	using Tam.Modules.Properties;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Windows.Forms;

	/// <summary>
	/// Component to start bode plot measurement.
	/// </summary>
	internal sealed class BodeTuningControl : UserControl {

		private readonly BodeTuning _bodeTuning;
		private BodeTuningForm _tuningForm;
		private BodeForm _measurementForm;
		private IContainer components;
		private System.Windows.Forms.Button _acquireButton;
		private System.Windows.Forms.Button _openButton;

		/// <summary>
		/// Creates an instance of this type.
		/// </summary>
		/// <param name="bodeTuning">The <see cref="BodeTuning"/> to operate on.</param>
		public BodeTuningControl(BodeTuning bodeTuning) {
			InitializeComponent();
			_bodeTuning = bodeTuning;
			// Tuning relies on controllers, so without them only measuring stays usable.
			if (bodeTuning.Controllers == null) {
				_openButton.Enabled = false;
			}
		}

		private void OnTuningFormFormClosed(object sender, FormClosedEventArgs e) {
			// Clearing spectra on close means the next open starts empty, so its dialog offers no
			// append.
			if (ReferenceEquals(sender, _tuningForm)) {
				_tuningForm.FormClosed -= OnTuningFormFormClosed;
				_tuningForm = null;
				_bodeTuning.Spectra.Clear();
			}
		}

		private void OnAcquireButtonClick(Object sender, EventArgs e) {
			if (_measurementForm == null) {
				Melbenex.Bode.IBodeAxis bodeAxis;
				try {
					// On failure no form is created, so the next click tries again.
					bodeAxis = new BodeAxis(_bodeTuning.Axis, Settings.Instance.BodeSpeed);
				} catch (Melbenex.Bode.BodeException exception) {
					this.ShowFailure("Creating Bode Plot Environment", exception);
					return;
				}
				_measurementForm = new BodeForm { Axis = bodeAxis };
				// Resetting the field on close makes the next click build a new form with a fresh
				// axis.
				_measurementForm.FormClosed += (s, args) => {
					components.Remove(_measurementForm);
					_measurementForm = null;
				};
				// InitializeComponent never creates the container, so it is made here; Dispose
				// then disposes any measurement form still open.
				if (components == null) components = new Container();
				components.Add(_measurementForm);
			}
			_measurementForm.Show();
			_measurementForm.BringToFront();
		}

		private void OnOpenButtonClick(Object sender, EventArgs e) {
			if (OpenSpectrum(this, _bodeTuning)) {
				if (_tuningForm == null) {
					try {
						_tuningForm = new BodeTuningForm(_bodeTuning);
					} catch (TimeoutException exception) {
						this.ShowFailure("Opening Bode Tuning", exception);
						return;
					}
					_tuningForm.FormClosed += OnTuningFormFormClosed;
				} else {
					// An existing form is redrawn to show spectra the dialog just added.
					_tuningForm.UpdatePlots();
				}
				Telemetry.Analytics.TrackEvent("Bode", new System.Collections.Generic.Dictionary<String, String> { { "Phase", "Tuning" } });
				_tuningForm.Show();
				_tuningForm.BringToFront();
			} else if (_tuningForm != null) {
				// Spectra may have been cleared or partly added, so an open form is redrawn.
				_tuningForm.UpdatePlots();
			}
		}

		/// <summary>
		/// Loads each chosen CSV into the tuning's spectra and returns true only when files were
		/// chosen and all loaded. Failing files are skipped with their messages collected, so
		/// choosing three files with one malformed adds two spectra, shows one error log and
		/// returns false.
		/// </summary>
		internal static Boolean OpenSpectrum(Control owner, BodeTuning tuning) {
			var replace = false;
			var settings = Tam.UI.Properties.Settings.Instance;
			var fileDialog = new Windows.Forms.AppendOpenFileDialog {
				Owner = owner,
				Title = "Open Bode Plot(s)",
				InitialDirectory = settings.GetLastPath(Melbenex.Configuration.Workspace.MeasurementArtifactType),
				DefaultDirectory = Melbenex.Configuration.Workspace.Current.MeasurementPath,
				Filter = "Comma-Separated Values Files | *.csv",
				AppendEnabled = tuning.Spectra.Count > 0,
				DefaultReplace = replace,
			};
			var paths = fileDialog.ShowDialog(out replace);
			if (paths != null && paths.Any()) {
				// Clearing comes before loading, so a replace where every file fails leaves the
				// tuning empty.
				if (replace) tuning.Spectra.Clear();
				StringBuilder warnings = null;
				foreach (var path in paths) {
					try {
						var spectrum = Melbenex.Bode.BodeSpectrum.Load(path, System.Globalization.CultureInfo.InvariantCulture);
						tuning.Spectra.Add(spectrum);
					} catch (Exception exception) when (exception is System.IO.IOException || exception is FormatException) {
						var text = exception.FullMessage();
						if (warnings == null) warnings = new StringBuilder(text.Length + 2);
						warnings.AppendLine(text);
					}
				}
				// The first file's folder is remembered for the next dialog even when some loads
				// failed.
				settings.SetLastPath(Melbenex.Configuration.Workspace.MeasurementArtifactType, System.IO.Path.GetDirectoryName(paths.First()));
				if (warnings != null) {
					owner.ShowLogMessage(TraceEventType.Error, "Loading Bode Plot", "{0}", warnings.ToString());
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Disposes resources.
		/// </summary>
		/// <param name="disposing">
		/// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
		/// </param>
		protected override void Dispose(Boolean disposing) {
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this._acquireButton = new System.Windows.Forms.Button();
			this._openButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// _acquireButton
			this._acquireButton.Location = new System.Drawing.Point(3, 3);
			this._acquireButton.Name = "acquireButton";
			this._acquireButton.Size = new System.Drawing.Size(157, 23);
			this._acquireButton.TabIndex = 0;
			this._acquireButton.Text = "Measure Bode Plot…";
			this._acquireButton.UseVisualStyleBackColor = true;
			this._acquireButton.Click += new System.EventHandler(this.OnAcquireButtonClick);
			// _openButton
			this._openButton.Location = new System.Drawing.Point(3, 32);
			this._openButton.Name = "openButton";
			this._openButton.Size = new System.Drawing.Size(157, 23);
			this._openButton.TabIndex = 0;
			this._openButton.Text = "Tune Controllers…";
			this._openButton.UseVisualStyleBackColor = true;
			this._openButton.Click += new System.EventHandler(this.OnOpenButtonClick);
			// BodeTuningControl
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._openButton);
			this.Controls.Add(this._acquireButton);
			this.MinimumSize = new System.Drawing.Size(163, 58);
			this.Name = "BodeTuningControl";
			this.Size = new System.Drawing.Size(188, 72);
			this.ResumeLayout(false);

		}
	}
}
