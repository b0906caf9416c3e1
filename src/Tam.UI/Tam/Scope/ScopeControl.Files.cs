/*
 * Loads measurement files into the scope graph, derives frequency-domain views from the visible
 * plots, and handles the commands for saving, configuration loading, zooming and panning.
 * OnLoadDataClick validates the chosen files and routes them through ShowData to a CSV, dump or
 * stream path. The CSV and dump paths share LoadBlockData, which calls a per-format importer for
 * each file, and both importers pass every variable through AssociateVariable so it lines up with
 * existing plots. OnFftClick awaits ComputeFft, which runs the transforms concurrently and writes
 * the results to temporary CSV files, and ShowFft then imports those files into a separate scope
 * window that takes over this control's configuration.
 */
using Melbenex.Acquisitions;
using Melbenex.Collections;
using Melbenex.Configuration;
using Melbenex.Tam.Acquisitions;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Scope.Configuration;
using Melbenex.Tam.UI;
using Melbenex.Tam.UI.Properties;
using Melbenex.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using MsTaskDialog = Microsoft.WindowsAPICodePack.Dialogs.TaskDialog;
using MsTaskDialogButton = Microsoft.WindowsAPICodePack.Dialogs.TaskDialogButton;
using NivsRange = NationalInstruments.UI.Range;

namespace Melbenex.Tam.Scope {
	internal sealed partial class ScopeControl : UserControl {

		/// <summary>
		/// Raised by ShowData after every load attempt, with the first file name and the replace
		/// flag, whether or not any plot was created.
		/// </summary>
		[Category("Behavior")]
		[Description("Occurs when data was loaded into the control.")]
		public event EventHandler<DataLoadedEventArgs> DataLoaded;

		public System.Windows.Forms.ToolStrip MainMenu {
			get;
			set;
		}

		private Image CreateImage() {
			// Uses the custom image width when enabled, otherwise the control's current on-screen
			// width.
			var graphWidth = _graphControl.UseCustomImageWidth ? _graphControl.ImageWidth : _graphControl.Size.Width;
			// The drawing rectangle starts at the origin with the chosen width and a zero height.
			using (var drawer = new ScopeDrawer(
				_graphControl,
				new Rectangle(0, 0, graphWidth, 0))) {
				return drawer.CreateImage();
			}
		}

		/// <summary>
		/// Builds a plot for one imported variable and aligns it with the graph. The existing plot
		/// is the one whose identity matches the variable name, or else the first plot, or null on
		/// an empty graph. The offset is shared by reference across all variables of one file:
		/// TimeSpan.MinValue means "not yet computed", so only the first variable correlates and
		/// the rest reuse its shift. Non-overlay callers pass TimeSpan.Zero, which skips
		/// correlation entirely.
		/// </summary>
		private void AssociateVariable(IVariable<double> variable, ref TimeSpan offset, Func<IVariable<double>, Plot> plotFactory) {
			var plots = _graphControl.Plots.OfType<Plot>();
			var existingPlot = plots.FirstOrDefault(plot => Equals(plot.Identity, PlotIdentity.Deserialize(variable.Info.Name.ToString())))
								?? plots.FirstOrDefault();
			if (offset == TimeSpan.MinValue) {
				// Compute offset only once per import iteration (= per imported file).
				offset = existingPlot != null ? existingPlot.Correlate(variable) : TimeSpan.Zero;
			}
			var delayedVariable = variable.Delay(offset);
			// The factory receives the delayed variable, so the new plot already carries the
			// correlated shift.
			var newPlot = plotFactory(delayedVariable);
			if (existingPlot != null) {
				// Sharing the matched plot's Y axis keeps an overlaid file on the same vertical
				// scale as the data it was aligned to.
				newPlot.YAxis = existingPlot.YAxis;
			}
		}

		/// <summary>
		/// Returns true only when at least one non-time variable became a plot; file access errors
		/// are reported to the user and yield false.
		/// </summary>
		private bool ImportCsvData(string fileName, bool overlay) {
			var importer = new CsvImporter {
				FavorHeaderTimeOverTimeBarOrigin = true,
				SamplingTimeFallback = new TimeSpan((long)(1e7 * _graphControl.TimeAxis.Scale))
			};
			IVariable<double>[] variables = null;
			try {
				variables = importer.Import(fileName).ToArray();
			} catch (Exception exception) when (
				exception is System.Security.SecurityException ||
				exception is UnauthorizedAccessException ||
				exception is IOException) {
				this.ShowFailure("Importing CSV", exception, false);
			}
			bool result;
			if (variables != null) {
				IVariable<double> timeBar = null;
				result = false;
				var offset = overlay ? TimeSpan.MinValue : TimeSpan.Zero;
				foreach (var variable in variables) {
					// A variable named "time" becomes the time bar for the variables that follow
					// it; plots created before it is seen receive null.
					if ("time".Equals(variable.Info.Name)) {
						timeBar = variable;
					} else {
						AssociateVariable(
							variable,
							ref offset,
							v => AssociableColdPlot.Add(_graphControl.Graph, v, timeBar));
						result = true;
					}
				}
			} else {
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns false only when the file cannot be read; otherwise it returns true even if the
		/// dump yields no variables.
		/// </summary>
		private bool ImportDumpData(string fileName, bool overlay) {
			DumpFile dumpFile;
			try {
				dumpFile = DumpFile.Read(fileName);
			} catch (Exception exception) when (
				exception is System.Security.SecurityException ||
				exception is UnauthorizedAccessException ||
				exception is IOException ||
				exception is NotSupportedException) {
				this.ShowFailure("Importing Dump file", exception, false);
				return false;
			}

			// Yields null instead of throwing when no layout factory is registered for the
			// requested id, and that null layout is passed on to DumpVariable.CreateAll.
			RegisterComposite CreateOfflineLayout() {
				IRegisterLayoutFactory factory;
				try {
					factory = LayoutManager.Instance.GetRegisterLayoutFactory(19u);
				} catch (TamException) {
					return null;
				}
				return factory.CreateRegisterLayout(null);
			}

			var variables = DumpVariable.CreateAll(dumpFile, CreateOfflineLayout());

			var offset = overlay ? TimeSpan.MinValue : TimeSpan.Zero;
			foreach (var variable in variables) {
				AssociateVariable(
					variable,
					ref offset,
					v => DumpPlot.Add(_graphControl.Graph, v));
			}
			return true;
		}

		/// <summary>
		/// Loads each file through the given importer. With replace, the graph is reset and given a
		/// block source, and the first file is never overlaid. Overlay then applies to a file only
		/// when the previous file imported successfully; a failed import sends the next file in
		/// without correlation.
		/// </summary>
		private void LoadBlockData(IEnumerable<string> files, bool replace, bool overlay, DataLoader loader) {
			bool addWithOverlay;
			if (replace) {
				ResetGraph();
				var graph = _graphControl.Graph;
				graph.SourceBehavior = new GraphBlockSourceBehavior(graph);
				addWithOverlay = false;
			} else {
				addWithOverlay = overlay;
			}

			var updateLastPath = true;
			// Read after any reset, so companion configuration is applied only when this load
			// starts from an empty graph.
			var setParams = _graphControl.Plots.Count == 0;
			foreach (var fileName in files) {
				var imported = loader(fileName, addWithOverlay);
				addWithOverlay = imported && overlay;
				// Only the first successful import updates the remembered directory and looks for
				// a configuration file.
				if (imported && updateLastPath) {
					addWithOverlay = overlay;
					Settings.Instance.SetLastPath(
						Workspace.MeasurementArtifactType,
						Path.GetDirectoryName(fileName));
					// Special files are only loaded if it is the first file to be loaded i.e. at begin of session.					
					if (setParams) {
						// A per-file companion configuration takes precedence; the shared
						// configuration in the same folder is the fallback.
						var configFile = Configuration.TamScope.GetCompanionConfig(fileName);
						if (!File.Exists(configFile)) {
							// Fallback to shared scope configuration file.
							configFile = Path.Combine(
								Path.GetDirectoryName(fileName),
								GraphControl.SharedCompanionConfigurationFileName);
						}
						if (File.Exists(configFile)) {
							LoadConfiguration(configFile, false);
							_graphControl.Graph.ScopeCharting = false;
						}
					}
					updateLastPath = false;
				}
			}
		}

		private void ShowCsvData(IEnumerable<string> files, bool replace, bool overlay) {
			LoadBlockData(files, replace, overlay, ImportCsvData);
			// Capture is started only when the import produced at least one plot.
			if (_graphControl.Plots.Count > 0) {
				_graphControl.Graph.StartCapture();
			}
		}

		private void ShowDumpData(IEnumerable<string> files, bool replace, bool overlay) {
			_buttonStartStop.Visible = false; // Debug specific.
			_buttonRepeat.Visible = false; // Debug specific.
			_buttonTrigger.Visible = false; // Debug specific.
			LoadBlockData(files, replace, overlay, ImportDumpData);

			// Align on first sample.
			var plots = _graphControl.Plots;
			var plotCount = plots.Count;
			if (plotCount > 0) {
				var dumpPlots = plots.OfType<DumpPlot>().ToArray();
				// The time range is aligned only when every plot is a dump plot. Its half-width is
				// the largest trigger-to-start distance, e.g. 3 ms and 5 ms give a range of -5 to
				// 5 ms.
				if (dumpPlots.Length == plotCount) {
					var maxTime = dumpPlots.Max(plot => {
						var dumpVariable = (DumpVariable)plot.Variable;
						return dumpVariable.TriggerTime - dumpVariable.StartTime;
					});
					_graphControl.TimeAxis.Range = new NivsRange(-maxTime.TotalMilliseconds, maxTime.TotalMilliseconds);
				}

				var graph = _graphControl.Graph;

				// The handler detaches itself on the first running-state change, so scaling runs
				// once. It is attached before StartCapture so that change is not missed.
				EventHandler<RunningStateChangedEventArgs> runningStateChangedHandler = null;
				runningStateChangedHandler = (sender, args) => {
					graph.RunningStateChanged -= runningStateChangedHandler;
					// Start capturing and display once the graph is called with data.
					_graphControl.Scale();
				};
				graph.RunningStateChanged += runningStateChangedHandler;
				graph.StartCapture();
			}
		}

		private void StreamData(IEnumerable<string> files) {
			ResetGraph();
			// First throws on an empty sequence; OnLoadDataClick returns early when no file was
			// selected.
			var firstFile = files.First();
			Settings.Instance.SetLastPath(
				typeof(GraphStreamingProperties),
				Path.GetDirectoryName(firstFile));
			var graph = _graphControl.Graph;
			var sourceBehavior = new GraphStreamSourceBehavior(graph, files);
			// The stream source stays assigned even when opening the first file fails and the
			// failure is shown.
			graph.SourceBehavior = sourceBehavior;
			try {
				sourceBehavior.PrepareNext();
			} catch (AcquisitionException exception) {
				this.ShowFailure("Opening Streaming File", exception, false);
			}
		}

		private void ShowData(IEnumerable<string> files, string extension, bool replace, bool overlay) {
			Melbenex.Telemetry.Analytics.TrackEvent("Scope", new Dictionary<string, string> { ["Feature"] = "load " + extension });
			// An extension matching none of the cases loads nothing, yet DataLoaded is still
			// raised below.
			switch (extension) {
				case CsvExtension:
					ShowCsvData(files, replace, overlay);
					break;
				case DumpExtension:
					ShowDumpData(files, replace, overlay);
					break;
				case ProtobufExtension:
					StreamData(files);
					break;
			}

			DataLoaded?.Invoke(this, new DataLoadedEventArgs(files.First(), replace));
		}

		/// <summary>
		/// After a two-second delay, shows the FFT window with a progress overlay if it still has
		/// not been shown. ConfigureAwait(true) resumes on the UI thread, which the form access
		/// requires. The lock pairs with the ones in OnFftClick, so a form disposed after a failure
		/// or already shown with results is left alone.
		/// </summary>
		private async void ShowFormPreliminary(Form form) {
			await Task.Delay(TimeSpan.FromSeconds(2)).ConfigureAwait(true);

			lock (form) {
				if (!form.Visible && !form.IsDisposed) {
					var panel = new Panel { Size = form.Size, Name = DelayPanelName };
					panel.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Top, Height = 5 });
					panel.Controls.Add(new Label { Text = "Calculating…", TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Top, Height = 83 });
					form.Controls.Add(panel);
					panel.BringToFront();
					form.Show();
				}
			}
		}

		/// <summary>
		/// Transforms the active plots between AnalysisStart and the second cursor and writes the
		/// results to temporary CSV files. Positions are converted to times via the axis scale:
		/// with AnalysisStart 150, a first-sample offset of 100 and scale 0.001, the start is 0.05
		/// s after the reference plot's start time.
		/// </summary>
		private async Task<string[]> ComputeFft(Func<IVariable<double>, Task<IVariable<double>>> fft) {
			var frequencyBarFactory = new FrequencyBarFactory();
			var activePlots = _graphControl.Graph.ActivePlots;
			// The reference is the first active plot holding history; without one, no data is
			// produced.
			var reference = activePlots.FirstOrDefault(plot => plot.HistoryCount > 0);
			IVariable<double>[] data;
			if (reference != null) {
				reference.GetDataPoint(0, out var firstSampleOffset, out var _);
				var referenceStartDate = ((IVariableSegment)reference.DataVariable).StartTime;
				var samplingTime = (_graphControl.TimeAxis.Scale);
				var startDate = referenceStartDate + TimeSpan.FromSeconds((AnalysisStart - firstSampleOffset) * samplingTime);
				var endDate = referenceStartDate + TimeSpan.FromSeconds((_graphControl.SecondCursor.XPosition - firstSampleOffset) * samplingTime);
				data = await Task
					.WhenAll(activePlots.Select(plot => fft(plot.DataVariable.SkipTo(startDate).Truncate(endDate + ((IVariableSegment)plot.DataVariable).SamplingTime))))
					.ConfigureAwait(false);
			} else {
				data = Array.Empty<IVariable<double>>();
			}
			string[] result;
			// Results sharing exactly one sampling time go into a single CSV. Otherwise each
			// result gets its own file, which also covers empty data: zero distinct values gives
			// an empty file list, and ShowFft then closes the window with "No data.".
			if (data.Select(d => ((IVariableSegment)d).SamplingTime).Distinct().Count() == 1) {
				var exporter = new CsvExporter();
				var fileName = Path.GetTempFileName();
				result = new[] { fileName };
				await Task.Run(() => exporter.ExportTo(data, fileName, frequencyBarFactory)).ConfigureAwait(false);
			} else {
				result = await Task
					.WhenAll(data.Select(async d => {
						var exporter = new CsvExporter();
						var fileName = Path.GetTempFileName();
						await Task.Run(() => exporter.ExportTo(new[] { d }, fileName, frequencyBarFactory)).ConfigureAwait(false);
						return fileName;
					}))
					.ConfigureAwait(false);
			}
			return result;
		}

		/// <summary>
		/// Runs on the FFT window's scope. It imports the temporary files with overlay, copies this
		/// control's configuration into the new graph through an in-memory XML round trip, deletes
		/// the files, and turns the time axis into a logarithmic frequency axis.
		/// </summary>
		private void ShowFft(ScopeForm form, string[] tempFiles) {
			var scopeToShow = form.Scope;
			var newGraph = scopeToShow._graphControl;
			var axis = newGraph.TimeAxis;
			newGraph.Graph.SourceBehavior = new GraphBlockSourceBehavior(newGraph.Graph);
			CsvImporter.RegisterDomainHeader("frequency", false);
			for (var i = 0; i < tempFiles.Length; i++) {
				scopeToShow.ImportCsvData(tempFiles[i], true);
			}
			// Nothing was imported, so the window is closed and the failure reported before any
			// configuration is copied.
			if (scopeToShow._graphControl.Plots.Count == 0) {
				form.Close();
				this.ShowFailure("FFT", new Exception("No data."), false);
				return;
			}
			var fftConfig = new System.Text.StringBuilder();
			using (var writer = XmlWriter.Create(fftConfig)) {
				using (var config = new Configuration.TamScope(_graphControl, false)) {
					Serializer.Save(writer, config);
				}
			}
			var textReader = new StringReader(fftConfig.ToString());
			var readerSettings = new XmlReaderSettings { CloseInput = true };
			using (var reader = XmlReader.Create(textReader, readerSettings))
			using (var deserializer = new Deserializer<Configuration.TamScope>()) {
				// Deserializing, matching against the new graph and applying transfers this
				// control's scope settings to the plots just imported.
				deserializer.Load(reader).Match(newGraph).Apply();
			}

			for (var i = 0; i < tempFiles.Length; i++) {
				File.Delete(tempFiles[i]);
			}
			scopeToShow._menuItemSaveCsv.Visible = false;
			scopeToShow._menuItemLoadData.Visible = false;
			newGraph.Graph.ScopeCharting = false;
			axis = newGraph.TimeAxis;
			// A negative start is shifted to 0 with the same width, e.g. -5..5 becomes 0..10,
			// since a logarithmic scale cannot show values below zero.
			if (axis.Range.Minimum < 0) {
				axis.Range = new NivsRange(0, axis.Range.Interval);
			}
			axis.ScaleType = ScaleType.Logarithmic;
			axis.Caption = "f [Hz]";
			axis.MinorDivisions.GridVisible = true;
			axis.MinorDivisions.GridLineStyle = LineStyle.Dot;
			foreach (XYPlot plot in newGraph.Plots) {
				// Frequency points are joined directly rather than drawn as steps.
				plot.LineStep = LineStep.None;
			}
			EventHandler<RunningStateChangedEventArgs> fftChanger = null;
			fftChanger = (s, arg) => {
				newGraph.Graph.RunningStateChanged -= fftChanger;
			};
			newGraph.Graph.RunningStateChanged += fftChanger;
			newGraph.Graph.StartCapture();
		}

		[SuppressMessage("Microsoft.Usage", "CA2200:RethrowToPreserveStackDetails", Justification = "Exception is rethrown by DoSaveFile.")]
		private void OnSaveCsvClick(object sender, EventArgs e) {
			using (var dialog = new SaveFileDialog()) {
				dialog.FileName = Workspace.AddDateTime("plotData");
				dialog.CustomPlaces.Add(Settings.Instance.GetDefaultPath(Workspace.MeasurementArtifactType));
				dialog.InitialDirectory = Settings.Instance.GetLastPath(Workspace.MeasurementArtifactType);
				dialog.DefaultExt = "csv";
				dialog.Filter = "Comma-Separated Values Files (*.csv)|*.csv";
				dialog.RestoreDirectory = true;
				// A cancelled dialog returns before the remembered directory is changed.
				if (dialog.ShowDialog() != DialogResult.OK) {
					return;
				}
				// The directory is remembered before saving, so it is kept even when the save
				// fails.
				Settings.Instance.SetLastPath(
					Workspace.MeasurementArtifactType,
					Path.GetDirectoryName(dialog.FileName));
				try {
					_graphControl.SaveCsv(dialog.FileName, CompanionConfigCreation.Standard);
				} catch (Exception exception) when (
					exception is System.Security.SecurityException ||
					exception is UnauthorizedAccessException ||
					exception is IOException) {
					this.ShowFailure("Scope Saving", exception, false);
				} catch (ConfigurationException exception) {
					this.ShowFailure("Auto-saving Scope Configuration With CSV.", exception, false);
				}
			}
		}

		private void OnLoadDataClick(object sender, EventArgs e) {
			var sourceBehavior = _graphControl.Graph.SourceBehavior;
			var settings = Settings.Instance;
			var openDialog = new AppendOpenFileDialog {
				Owner = this,
				Title = "Open Data",
				InitialDirectory = settings.GetLastPath(Workspace.MeasurementArtifactType),
				DefaultDirectory = settings.GetDefaultPath(Workspace.MeasurementArtifactType),
				Filter = "Compatible Files|*.csv;*.TAMdmp;*.TAMpbf|Comma-Separated Values Files|*.csv|Dumps|*.TAMdmp|Acquisition Streams|*.TAMpbf",
				AppendEnabled = sourceBehavior.AddingAllowed && _graphControl.Plots.Count > 0
			};
			var group = new Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogGroupBox("Align");
			var radios = new Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonList();
			radios.Items.Add(new Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem("Left / to trigger"));
			radios.Items.Add(new Microsoft.WindowsAPICodePack.Dialogs.Controls.CommonFileDialogRadioButtonListItem("Absolute"));
			// Index 0 ("Left / to trigger") is passed on as overlay = true, so files are
			// correlated; "Absolute" passes false.
			radios.SelectedIndex = 0;
			group.Items.Add(radios);
			openDialog.Decorator += _ => {
				_.Controls.Add(group);
			};
			var files = openDialog.ShowDialog(out var replace);
			if (files == null || !files.Any()) {
				return;
			}

			settings.SetLastPath(
				Workspace.MeasurementArtifactType,
				Path.GetDirectoryName(files.First()));
			// Distinct is case-sensitive, so ".csv" and ".CSV" together count as two kinds and are
			// rejected.
			var extensions = files.Select(Path.GetExtension).Distinct().ToArray();
			if (extensions.Length > 1) {
				this.ShowLogMessage(TraceEventType.Error, "Loading Data", "Please pass only one kind of files at a time.");
				return;
			}
			var extension = extensions[0];
			if (!ImportExtensions.Contains(extension)) {
				this.ShowLogMessage(TraceEventType.Error, "Loading Data", $"{extension} files not supported.");
				return;
			}
			// When the graph runs a topology source, the data opens in a new scope window; any
			// other source loads into this control.
			var needsNewWindow = sourceBehavior.GetType() != typeof(GraphTopologySourceBehavior);
			ScopeControl scopeToShow;
			ScopeForm scopeForm;
			if (needsNewWindow) {
				scopeForm = null;
				scopeToShow = this;
			} else {
				scopeForm = new ScopeForm(_detailPages?.TamTree);
				scopeToShow = scopeForm.Scope;
			}
			if (scopeForm != null) {
				// Loading waits for the new window's Load event, and the alignment choice is read
				// at that moment.
				scopeForm.Load += (s, a) => scopeToShow.ShowData(files, extension, replace, radios.SelectedIndex == 0);
				scopeForm.Show();
			} else {
				scopeToShow.ShowData(files, extension, replace, radios.SelectedIndex == 0);
			}
		}

		private void OnLoadConfigurationClick(object sender, EventArgs e) {
			LoadConfiguration(null, true);
		}

		private void OnLoadConfigurationTemplateClick(object sender, EventArgs e) {
			_graphControl.LoadConfiguration(null, true);
		}

		private void OnLoadConfigurationDeviceTemplateClick(object sender, EventArgs e) {
			// The clicked item's Tag is stored before the template load runs.
			_mostRecentlySelectedTemplateTarget = ((ToolStripItem)sender).Tag;
			OnLoadConfigurationTemplateClick(sender, e);
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "To forment the generic catch, see it in LocalizedFormsExtensions.WindowsFormsExtensions.ShowFailure.")]
		private async void OnFftClick(object sender, EventArgs e) {
			var form = new ScopeForm(_detailPages?.TamTree);
			var newControl = form.Scope;
			newControl._separatorMath.Visible = false;
			newControl._menuItemFft.Visible = false;
			newControl._menuItemStdBw.Visible = false;
			newControl._buttonFft.Visible = false;
			newControl._buttonStdBw.Visible = false;
			var title = ((ToolStripItem)sender).Text;
			form.Text = title;
			Melbenex.Telemetry.Analytics.TrackEvent("Scope", new Dictionary<string, string> { ["Feature"] = title });
			// BeginInvoke queues the delayed preview to start after this handler yields.
			BeginInvoke(new Action<Form>(ShowFormPreliminary), form);
			var fft = (sender == _menuItemFft || sender == _buttonFft) ? (Func<IVariable<double>, Task<IVariable<double>>>)MathExtensions.FftAsync : MathExtensions.StandardDeviationVersusBandwithAsync;

			string[] tempFiles;
			try {
				DisableInteraction();
				_buttonStartStop.Enabled = false;
				_buttonRepeat.Enabled = false;
				// ConfigureAwait(true) brings the continuation back to the UI thread for the form
				// work below.
				tempFiles = await ComputeFft(fft).ConfigureAwait(true);
			} catch (Exception exception) {
				lock (form) {
					// Disposing under the lock stops ShowFormPreliminary from showing a window
					// that has failed.
					form.Dispose();
				}
				this.ShowFailure(title, exception, false);
				return;
			} finally {
				_buttonStartStop.Enabled = true;
				_buttonRepeat.Enabled = true;
				EnableInteraction();
			}

			// Detaches itself so the results are shown only once even if Load fires again.
			void ShowFftOnce(object _, EventArgs __) {
				ShowFft(form, tempFiles);
				form.Load -= ShowFftOnce;
			}

			lock (form) {
				// If the preview already showed the window, its Load has passed, so the results
				// are shown directly; otherwise they are shown from Load.
				if (form.Visible) {
					ShowFftOnce(form, EventArgs.Empty);
				} else {
					form.Load += ShowFftOnce;
					form.Show();
				}
			}
		}

		private void OnSaveConfigurationClick(object sender, EventArgs e) {
			try {
				_graphControl.SaveConfiguration(string.Empty, false, false);
			} catch (ConfigurationException exception) {
				this.ShowFailure("Saving Scope Configuration.", exception, false);
			}
		}

		private void OnZoomXYClick(object sender, EventArgs e) {
			// Adds both zoom directions while keeping the other mode flags.
			_graphControl.InteractionMode |= GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY;
		}

		private void OnZoomXClick(object sender, EventArgs e) {
			var current = _graphControl.InteractionMode;
			// Clears vertical zoom and sets horizontal zoom, leaving every other flag as it was.
			_graphControl.InteractionMode = (current & ~GraphInteractionModes.ZoomY) | GraphInteractionModes.ZoomX;
		}

		private void OnZoomYClick(object sender, EventArgs e) {
			var current = _graphControl.InteractionMode;
			// Sets vertical zoom and clears horizontal zoom.
			_graphControl.InteractionMode = (current | GraphInteractionModes.ZoomY) & ~GraphInteractionModes.ZoomX;
		}

		private void OnZoomToCursorsClick(object sender, EventArgs e) {
			// The graph manager is read from a non-public property via reflection to reach its
			// ZoomXY method.
			var graphManager = (NationalInstruments.Restricted.GraphManager)typeof(ControlBase)
			.GetProperty("Manager", BindingFlags.Instance | BindingFlags.NonPublic)
			.GetGetMethod(nonPublic: true)
			.Invoke(_graphControl, null);
			var firstCursor = _graphControl.FirstCursor.XPosition;
			var secondCursor = _graphControl.SecondCursor.XPosition;
			var timeAxis = _graphControl.TimeAxis;
			var timeRange = timeAxis.Range;
			var spanReal = timeRange.Interval;
			// Adds a margin on both sides, e.g. range 0..100, cursors 40 and 60 and an interspace
			// factor of 0.1 give 38..62, so the rectangle starts at 0.38 with width 0.24.
			var interspace = _graphControl.InterspaceVirtual.X * (secondCursor - firstCursor);
			var left = firstCursor - interspace;
			var right = secondCursor + interspace;
			var leftPercent = (float)((left - timeRange.Minimum) / spanReal);
			// This value is the width fraction of the rectangle, not a right-edge position.
			var rightPercent = (float)((right - left) / spanReal);
			// A height from 0 to 1 keeps the full vertical range, so only the horizontal extent
			// changes.
			graphManager.ZoomXY(
				new RectangleF(leftPercent, 0, rightPercent, 1),
				false,
				GraphAction.None);
		}

		private void OnZoomToPlotClick(object sender, EventArgs e) {
			_graphControl.ZoomToPlot();
		}

		private void OnZoomArrangeClick(object sender, EventArgs e) {
			_graphControl.ArrangePlots();
		}

		private void OnPanXYClick(object sender, EventArgs e) {
			// Adds both pan directions while keeping the other mode flags.
			_graphControl.InteractionMode |= GraphInteractionModes.PanX | GraphInteractionModes.PanY;
		}

		private void OnPanXClick(object sender, EventArgs e) {
			var current = _graphControl.InteractionMode;
			// Clears vertical pan and sets horizontal pan.
			_graphControl.InteractionMode = (current & ~GraphInteractionModes.PanY) | GraphInteractionModes.PanX;
		}

		private void OnPanYClick(object sender, EventArgs e) {
			var current = _graphControl.InteractionMode;
			// Sets vertical pan and clears horizontal pan.
			_graphControl.InteractionMode = (current | GraphInteractionModes.PanY) & ~GraphInteractionModes.PanX;
		}

		private void OnZoomPanUndoClick(object sender, EventArgs e) {
			_graphControl.UndoZoomPan();
		}

		private void OnZoomPanResetClick(object sender, EventArgs e) {
			_graphControl.ResetZoomPan();
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Is refactored.")]
		private void OnZoomPanSaveClick(object sender, EventArgs e) {
			// Trigger ranges are synchronized first so that the saved zoom and pan state matches
			// them.
			_graphControl.Trigger.SynchronizeRanges(true, true, true);
			_graphControl.SaveZoomPan(true, true);
		}
	}
}
