/*
 * Lets the user set up a Bode frequency sweep for an axis, start and stop it, watch live signal
 * traces, and open a plot window when it finishes. The constructor binds the measurement methods
 * from the configuration and groups the controls for each measuring point into parallel arrays.
 * Setting Axis shows one row per measuring point. OnLoad selects the first method and loads limits
 * and defaults from Axis, so Axis must already be set when the control loads. Start hands the
 * settings to BusinessLogic asynchronously, and its progress and completed events then update the
 * notes, graphs and buttons.
 */
#region using
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using Melbenex.Bode.Configuration;
using Melbenex.Tam.Modules.Properties;
using Melbenex.UI;
using Melbenex.Windows.Forms;
using Melbenex.Tam;
#endregion

namespace Melbenex.Bode.UI
{
	public partial class BodeControl : UserControl
	{
		private static readonly Color NOTECOLOR_DEFAULT = Color.FromArgb(0, 127, 127);
		private static readonly Color NOTECOLOR_WARNING = Color.FromArgb(255, 0, 0);

		/// <summary>
		/// Creates a <see cref="BodeControl"/>.
		/// </summary>
		public BodeControl()
		{
			InitializeComponent();
			// SelectedItem is later cast to MeasurementMethod, so this list must hold
			// MeasurementMethod objects; the designer's DisplayMember "Name" picks the text shown
			// for each one.
			measurementMethodComboBox.DataSource = BodeConfig.Read().MeasurementMethods;
			// These five arrays are parallel: index i in each belongs to measuring point i, so
			// their order must stay matched.
			_maximumLabels = new Label[] { maximumSignal1Label, maximumSignal2Label, maximumSignal3Label, maximumSignal4Label };
			_maximumUnits = new Label[] { maximumSignal1Unit, maximumSignal2Unit, maximumSignal3Unit, maximumSignal4Unit };
			_maximumSettings = new NumericUpDown[] { maximumSignal1Setting, maximumSignal2Setting, maximumSignal3Setting, maximumSignal4Setting };
			_graphs = new NationalInstruments.UI.WindowsForms.ControlBase[] { signal1Graph, signal2Graph, signal3Graph, signal4Graph };
			_plots = new WaveformPlot[] { signal1Plot, signal2Plot, signal3Plot, signal4Plot };
		}

		private readonly Label[] _maximumLabels;
		private readonly Label[] _maximumUnits;
		private readonly NumericUpDown[] _maximumSettings;
		private readonly NationalInstruments.UI.WindowsForms.ControlBase[] _graphs;
		private readonly WaveformPlot[] _plots;
		private IBodeAxis _axis;
		private IBodeLogic _businessLogic;
		/// <summary>
		/// Set while one frequency handler changes a value, so the ValueChanged events raised by
		/// its own assignment do nothing.
		/// </summary>
		private bool _ignoreValueChange;

		#region Event Handling

		private void OnLoad(object sender, EventArgs e)
		{
			if (this.IsInDesignMode()) return;

			// Setting the index raises SelectedIndexChanged, which passes the chosen method to the
			// axis if it differs from the axis's current method.
			measurementMethodComboBox.SelectedIndex = 0;

			UpdateGuiParameters();
			// Needs the control to be on a form at load; closing that form later cancels any
			// running sweep.
			FindForm().FormClosing += OnBodeControlFormClosing;
		}

		#endregion

		#region Non-UI Properties

		/// <summary>
		/// Gets or sets the business logic.
		/// </summary>
		public IBodeLogic BusinessLogic
		{
			get { return _businessLogic; }
			set
			{
				// Unsubscribes from the previous instance so it no longer calls into this control.
				if (_businessLogic != null)
				{
					_businessLogic.GetBodeSpectrumProgressChanged -= OnGetBodeSpectrumProgressChangedEvent;
					_businessLogic.GetBodeSpectrumCompleted -= OnGetBodeSpectrumCompletedEvent;
				}

				_businessLogic = value;

				if (_businessLogic != null)
				{
					_businessLogic.GetBodeSpectrumProgressChanged += OnGetBodeSpectrumProgressChangedEvent;
					_businessLogic.GetBodeSpectrumCompleted += OnGetBodeSpectrumCompletedEvent;
				}
			}
		}

		/// <summary>
		/// Gets or sets the axis for which to do the Bode plot.
		/// </summary>
		public IBodeAxis Axis
		{
			get { return _axis; }
			set
			{
				// Only the first assignment, from null, passes the combo's method to the axis;
				// later replacements keep their own method.
				bool wasNull = _axis == null;
				_axis = value;
				if (wasNull) UpdateMeasurementMethod();
				UpdateMethodDependentGuiElements();
			}
		}
		#endregion

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void UpdateMeasurementMethod()
		{
			MeasurementMethod newMethod = (MeasurementMethod)measurementMethodComboBox.SelectedItem;
			IBodeAxis axis = Axis;
			// Writes only on a change, so selecting the same method again sends nothing to the
			// axis.
			if (axis != null && axis.MeasurementMethod != newMethod)
			{
				try
				{
					axis.MeasurementMethod = newMethod;
				}
				catch (Tam.TimeoutException exception)
				{
					// A timeout is shown to the user and not rethrown. The GUI is still refreshed
					// from whatever the axis then reports; other exception types propagate.
					this.ShowFailure("Changing Measurement Method", exception, false, false);
				}
				UpdateMethodDependentGuiElements();
				UpdateGuiParameters();
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void UpdateMethodDependentGuiElements()
		{
			if (_axis != null)
			{
				var variables = _axis.MeasuringPoints;
				int measuringPoints = variables.Count;

				// Four is the number of slots in the arrays; measuring points past the fourth get
				// no row.
				for (int i = 0; i < 4; i++)
				{
					var label = _maximumLabels[i];
					var unit = _maximumUnits[i];

					var visible = _maximumSettings[i].Visible = _graphs[i].Visible = measuringPoints > i;
					unit.Visible = visible;
					label.Visible = visible;

					if (measuringPoints > i)
					{
						var variable = variables[i];
						_maximumLabels[i].Text = variable.Name + " Maximum";
						// If Unit is null, the concatenation gives an empty string.
						_maximumUnits[i].Text = variable.Unit + string.Empty;
						_graphs[i].Caption = string.Format(CultureInfo.CurrentCulture,
							"{0} [{1}]", variable.Name, variable.Unit);
						// Visible rows share the height equally: with 3 points each gets 33.3% and
						// the fourth row gets 0.
						tableLayoutPanel.RowStyles[i].Height = 100f / measuringPoints;
					}
					else
					{
						tableLayoutPanel.RowStyles[i].Height = 0;
					}
				}
			}
		}

		private static void SetValueCoercing(NumericUpDown control, double value)
		{
			// Converts the double to decimal and clamps it into the control's bounds, e.g. bounds
			// 1 to 100 and value 250 give 100. A NaN or out-of-range double throws
			// OverflowException on the cast.
			control.Value = Math.Max(control.Minimum, Math.Min(control.Maximum, (decimal)value));
		}

		private static void SetIncrement(NumericUpDown control, double range)
		{
			// Picks the largest power of ten not above a fiftieth of the range. For example, range
			// 300 gives 6, log10 0.78 floors to 0, so the increment is 1 with 0 decimals. Range 2
			// gives 0.04, log10 -1.40 floors to -2, so the increment is 0.01 with 2 decimals.
			double exponent = Math.Floor(Math.Log10(range / 50));
			control.Increment = (decimal)Math.Pow(10, exponent);
			// Show as many decimal places as the increment requires
			control.DecimalPlaces = Math.Max(0, -(int)exponent);
		}

		private void UpdateGuiParameters()
		{
			var axis = Axis;
			var defaultParameters = axis.DefaultParameters;
			var maximumParameters = axis.MaximumParameters;
			var minimumParameters = axis.MinimumParameters;

			// Bounds are set before values so that SetValueCoercing clamps each default into the
			// new bounds. Each control's lower bound comes from the minimum parameter set and its
			// upper bound from the maximum set.
			frequencyStepsSetting.Minimum = minimumParameters.FrequencySteps;
			frequencyStepsSetting.Maximum = maximumParameters.FrequencySteps;
			waitBeforeAcquireSetting.Minimum = (decimal)minimumParameters.WaitBeforeAcquire.TotalSeconds;
			waitBeforeAcquireSetting.Maximum = (decimal)maximumParameters.WaitBeforeAcquire.TotalSeconds;
			frequencyRangeMinimumSetting.Minimum = (decimal)minimumParameters.FrequencyRange.Minimum;
			frequencyRangeMinimumSetting.Maximum = (decimal)maximumParameters.FrequencyRange.Minimum;
			frequencyRangeMaximumSetting.Minimum = (decimal)minimumParameters.FrequencyRange.Maximum;
			frequencyRangeMaximumSetting.Maximum = (decimal)maximumParameters.FrequencyRange.Maximum;

			SetValueCoercing(frequencyStepsSetting, defaultParameters.FrequencySteps);
			SetValueCoercing(waitBeforeAcquireSetting, defaultParameters.WaitBeforeAcquire.TotalSeconds);
			// Each assignment raises that control's ValueChanged handler, which can move the value
			// by one increment if it meets or crosses the other frequency bound.
			SetValueCoercing(frequencyRangeMaximumSetting, defaultParameters.FrequencyRange.Maximum);
			SetValueCoercing(frequencyRangeMinimumSetting, defaultParameters.FrequencyRange.Minimum);

			// Counts down from the smaller of the measuring-point count and 4; with 2 points the
			// loop runs i = 1, then 0.
			for (int i = Math.Min(axis.MeasuringPoints.Count, _maximumSettings.Length); --i >= 0;)
			{
				NumericUpDown control = _maximumSettings[i];
				var minimumDouble = minimumParameters.GetMeasuringPointMaximum(i);
				var maximumDouble = maximumParameters.GetMeasuringPointMaximum(i);
				control.Minimum = (decimal)minimumDouble;
				control.Maximum = (decimal)maximumDouble;

				var defaultDouble = defaultParameters.GetMeasuringPointMaximum(i);
				// For each point, the increment is sized either from the default maximum alone or
				// from the whole span from minimum to maximum.
				var range = defaultParameters.GetUseDefaultMaximumForIncrementCalculation(i)
					? defaultDouble
					: maximumDouble - minimumDouble;
				SetIncrement(control, range);

				SetValueCoercing(control, defaultDouble);
			}
		}

		/// <summary>
		/// If the maximum meets or falls below the minimum, it is raised to the minimum plus one of
		/// the minimum's increments, capped at its own Maximum. For example, minimum 100 with
		/// increment 10 and maximum typed as 90 gives 110.
		/// </summary>
		private void OnFrequencyRangeMaximumSettingValueChanged(object sender, EventArgs e)
		{
			if (!_ignoreValueChange)
			{
				_ignoreValueChange = true;
				if (frequencyRangeMaximumSetting.Value <= frequencyRangeMinimumSetting.Value)
				{
					frequencyRangeMaximumSetting.Value = Math.Min(
						frequencyRangeMaximumSetting.Maximum,
						frequencyRangeMinimumSetting.Value + frequencyRangeMinimumSetting.Increment);
				}
				_ignoreValueChange = false;
			}
		}

		/// <summary>
		/// Mirrors the maximum handler: the minimum is lowered to the maximum less one of the
		/// maximum's increments, but not below its own Minimum. For example, maximum 500 with
		/// increment 100 and minimum typed as 600 gives 400.
		/// </summary>
		private void OnFrequencyRangeMinimumSettingValueChanged(object sender, EventArgs e)
		{
			if (!_ignoreValueChange)
			{
				_ignoreValueChange = true;
				if (frequencyRangeMinimumSetting.Value >= frequencyRangeMaximumSetting.Value)
				{
					frequencyRangeMinimumSetting.Value = Math.Max(
						frequencyRangeMinimumSetting.Minimum,
						frequencyRangeMaximumSetting.Value - frequencyRangeMaximumSetting.Increment);
				}
				_ignoreValueChange = false;
			}
		}

		private void OnMeasurementMethodComboBoxSelectedIndexChanged(object sender, EventArgs e) => UpdateMeasurementMethod();

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		private void OnStartButtonClick(object sender, EventArgs e)
		{
			if (_axis == null || _businessLogic == null)
			{
				notesLabel.Text = "Internal failure: The gui is not correctly initialized";
				notesLabel.ForeColor = NOTECOLOR_WARNING;
				return;
			}

			if (_businessLogic.IsBusy)
			{
				notesLabel.Text = "Internal failure: The business logic is busy";
				notesLabel.ForeColor = NOTECOLOR_WARNING;
				return;
			}

			// Visible feedback to the user
			settingsBox.Enabled = false;
			// These stay in this state until the completed event restores them.
			stopButton.Enabled = true;
			startButton.Enabled = false;

			// The first four measuring points take their maximum from the matching setting, and
			// any further points take the axis default.
			_businessLogic.GetBodeSpectrumAsync(
				_axis,
				new BodeParameters(
					_axis.MeasuringPoints.Select((_, i) =>
						i < _maximumSettings.Length ? (double)_maximumSettings[i].Value :
						_axis.DefaultParameters.GetMeasuringPointMaximum(i)).ToArray(),
					new Range((double)frequencyRangeMinimumSetting.Value, (double)frequencyRangeMaximumSetting.Value),
					(int)frequencyStepsSetting.Value,
					logarithmicSpacingButton.Checked ? ScaleType.Logarithmic : ScaleType.Linear,
					TimeSpan.FromSeconds((double)waitBeforeAcquireSetting.Value)));
		}

		/// <summary>
		/// Only requests cancellation; the buttons are reset when the completed event arrives.
		/// </summary>
		private void OnStopButtonClick(object sender, EventArgs e) => _businessLogic.GetBodeSpectrumCancel();
		private void OnExitButtonClick(object sender, EventArgs e) => FindForm().Close();

		private void OnBodeControlFormClosing(object sender, FormClosingEventArgs e)
		{
			// Stop clearly pending loops of measuring, which may interfere with vital communication
			if (!e.Cancel) _businessLogic.GetBodeSpectrumCancel();
		}

		private void OnGetBodeSpectrumCompletedEvent(object sender, BodeSpectrumCompletedEventArgs e)
		{
			if (disposed) return;

			// Visible feedback to the user
			settingsBox.Enabled = true;
			stopButton.Enabled = false;
			startButton.Enabled = true;
			// The success message appears only when the sweep was not cancelled and returned
			// exactly the requested number of steps. Otherwise the notes keep the last progress
			// text, such as an error.
			if (e.Canceled || e.Spectrum.Count == (int)frequencyStepsSetting.Value)
			{
				if (!e.Canceled)
				{
					notesLabel.Text = string.Format(CultureInfo.CurrentCulture, "Measurement completed{0}Ready for new measurement", Environment.NewLine);
					notesLabel.ForeColor = NOTECOLOR_DEFAULT;
				}
			}

			// A plot window opens for any result with at least two points, including a partial
			// result from a cancelled sweep. The sign is adjusted on the spectrum before it is
			// handed to the window.
			if (e.Spectrum != null && e.Spectrum.Count >= 2)
			{
				e.Spectrum.InvertSignIfNeeded();
				var form = new BodePlotForm(e.Spectrum);
				form.Update();
				FindForm().Activate();
				form.Show();
			}
		}

		private void OnGetBodeSpectrumProgressChangedEvent(object sender, AcquisitionAvailableEventArgs e)
		{
			if (disposed) return;

			// Visible feedback to the user
			if (e.Error == null)
			{
				// The frame number shown is the number of spectrum points acquired so far.
				notesLabel.Text = string.Format(CultureInfo.CurrentCulture,
					"Frequency {0:G5} Hz (Frame {1}) acquired", e.Parameters.Frequency, e.Spectrum.Count);
				notesLabel.ForeColor = NOTECOLOR_DEFAULT;
			}
			else
			{
				if (e.Parameters != null)
				{
					notesLabel.Text = string.Format(CultureInfo.CurrentCulture,
						"Frequency {0:G5} Hz (Frame {1}) failed:\n{2}", e.Parameters.Frequency, e.Error.Frequency, e.Error.FullMessage());
				}
				else
				{
					notesLabel.Text = e.Error.FullMessage();
				}
				notesLabel.ForeColor = NOTECOLOR_WARNING;
			}

			// Plot signals
			var signals = e.Signals;
			if (signals != null && e.Parameters != null && e.Spectrum != null)
			{
				var axis = e.Spectrum.Axis;
				// With the sample spacing FrameCountPeriod*FrameCountResolution at 0.001 s and 50
				// Hz, there are 20 samples per period; 3 view periods then show 60 samples.
				int numberOfSignals = Math.Min(axis.MeasuringPoints.Count, _plots.Length);
				// Number of samples per signal period.
				double repetitionsPerSample = 1 / (axis.FrameCountPeriod * e.Parameters.Frequency * axis.FrameCountResolution);
				// Corresponds to an x-axis length of the configured number of periods if the trigger was done correctly.
				double samplesToView = Settings.Instance.BodeSignalViewPeriods * repetitionsPerSample;
				// Start offset found from signal 0 and shared by all plots, so the traces line up
				// in time.
				int toView = 0;
				for (int i = 0; i < numberOfSignals; i++)
				{
					double[] buffer = signals.GetSignalBuffers(i);
					if (buffer != null)
					{
						int numberOfSamples = (int)Math.Min(buffer.Length, samplesToView);
						if (numberOfSamples > 0)
						{
							// Trigger
							if (i == 0)
							{
								double minimum = double.MaxValue;
								// Searches signal 0 for its lowest sample within one period, and
								// only where samplesToView samples still fit after that point. For
								// example, a 100-sample buffer, 60 samples to view and 20 samples
								// per period give a search over j < 20. If the buffer is shorter
								// than the view, the search is skipped and the offset stays 0.
								double end = Math.Min(repetitionsPerSample, (buffer.Length - samplesToView));
								for (int j = 0; j < end; j++)
								{
									if (buffer[j] < minimum)
									{
										minimum = buffer[j];
										toView = j;
									}
								}
							}
							double interval = axis.FrameCountPeriod * axis.FrameCountResolution;
							WaveformPlot plot = _plots[i];
							plot.PlotY(buffer, toView, numberOfSamples, plot.DefaultStart, interval);
						}
					}
				}
			}
		}

		#region IDispose
		private bool disposed;

		//Overridden, because the acquisition events may arrive after the control has been disposed
		protected override void Dispose(bool disposing)
		{
			// Set before disposal so that acquisition handlers running afterwards return at once.
			disposed = true;
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
		#endregion

	}
}
