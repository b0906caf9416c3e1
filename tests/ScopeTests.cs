using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melbenex.Acquisitions;
using Melbenex.Tam;
using Melbenex.Tam.Registers;
using Melbenex.Tam.Scope;
using Melbenex.Tam.UI;
using Xunit;

namespace Melbenex.Tests {
	/// <summary>The scope, shown in a window under Xvfb, plots a recorded acquisition.</summary>
	public class ScopeTests {
		/// <summary>Starts a capture and pumps the window's messages until the graph stops, for at most 20 s.</summary>
		static void Capture(Graph graph) {
			graph.StartCapture();
			var deadline = DateTime.Now.AddSeconds(20);
			while (graph.State != RunningState.Stopped && DateTime.Now < deadline) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>Each capture (F5 again, or the next take in repeat mode) plots the samples at the same x as the first.</summary>
		[Fact]
		public void ScopePlotsTheSamplesOfARecordedVariable() {
			using (var form = new Form()) {
				var scope = new ScopeControl { Dock = DockStyle.Fill };
				form.Controls.Add(scope);
				form.Show();
				Application.DoEvents();
				var samples = Enumerable.Range(0, 30).Select(i => i * i * 0.1).ToArray();
				var variable = new BufferVariable<double>(new VariableInfo("square", "mm", null), TimeSpan.FromMilliseconds(2));
				variable.Append(new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc), samples);

				var graph = scope.Scope.Graph;
				AssociableColdPlot.Add(graph, variable, null);
				graph.SourceBehavior = new GraphBlockSourceBehavior(graph);
				for (var capture = 0; capture < 2; capture++) {
					Capture(graph);
				}

				var plot = graph.Owner.Plots[0];
				Assert.Equal(samples, plot.GetYData());
				Assert.Equal(new[] { 0.0, 2.0 }, plot.GetXData().Take(2));
			}
		}

		/// <summary>A time column with an empty (NaN) stamp skips that sample; the samples after it stand at their own stamps.</summary>
		[Fact]
		public void ColdPlotPlacesTheSampleAfterANaNStampAtItsStamp() {
			using (var form = new Form()) {
				var scope = new ScopeControl { Dock = DockStyle.Fill };
				form.Controls.Add(scope);
				form.Show();
				var start = new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc);
				var variable = new BufferVariable<double>(new VariableInfo("ramp", "mm", null), TimeSpan.FromMilliseconds(1));
				variable.Append(start, new[] { 0.0, 1.0, 2.0, 3.0, 4.0 });
				var time = new BufferVariable<double>(new VariableInfo("time", "s", null), TimeSpan.FromMilliseconds(1));
				time.Append(start, new[] { 0.0, 0.25, double.NaN, 0.75, 1.0 });
				var graph = scope.Scope.Graph;
				AssociableColdPlot.Add(graph, variable, time);
				graph.SourceBehavior = new GraphBlockSourceBehavior(graph);
				Capture(graph);

				Assert.Equal(new[] { 0.0, 250.0, 750.0, 1000.0 }, graph.Owner.Plots[0].GetXData());
			}
		}

		/// <summary>Dragging the trigger's level shows its label; once the mouse rests, the label is hidden again on the UI thread.</summary>
		[Fact]
		public void TriggerLabelIsHiddenOnTheUiThread() {
			using (var form = new ScopeForm(null)) {
				form.Show();
				var trigger = form.Scope.Scope.Graph.Owner.Trigger;
				var hiddenOn = -1;
				trigger.PropertyChanged += (sender, e) => {
					if (e.PropertyName == nameof(trigger.LabelVisible) && !trigger.LabelVisible)
						hiddenOn = Thread.CurrentThread.ManagedThreadId;
				};
				var delayer = typeof(Melbenex.Tam.Scope.Trigger).GetField("_labelDisplayDelayer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(trigger);
				delayer.GetType().GetMethod("DisplayLabel").Invoke(delayer, null);
				for (var i = 0; i < 300 && hiddenOn < 0; i++) {
					Application.DoEvents();
					Thread.Sleep(10);
				}
				Assert.Equal(Thread.CurrentThread.ManagedThreadId, hiddenOn);
			}
		}

		/// <summary>Clear Scope empties a shown legend of two plots, and the Data Viewer closes while it holds plots.</summary>
		[Fact]
		public void DataViewerClearedAndClosedWhileHoldingPlotsRaisesNothing() {
			var form = new ScopeForm(null);
			form.Show();
			// The Data Viewer's load of plot data gives its graph the block source, whose Clear Scope auto-saves nothing.
			form.Scope.Scope.Graph.SourceBehavior = new GraphBlockSourceBehavior(form.Scope.Scope.Graph);
			var variable = new BufferVariable<double>(new VariableInfo("sine", "mm", null), TimeSpan.FromMilliseconds(1));
			variable.Append(new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc), new[] { 0.0, 1.0, 0.0 });
			AssociableColdPlot.Add(form.Scope.Scope.Graph, variable, null);
			AssociableColdPlot.Add(form.Scope.Scope.Graph, variable, null);
			Application.DoEvents();
			const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
			typeof(ScopeControl).GetMethod("OnTemplateEmptyClick", Private).Invoke(form.Scope, new object[] { null, EventArgs.Empty });
			var legend = (DataGridView)typeof(ScopeControl).GetField("_plotGrid", Private).GetValue(form.Scope);
			Assert.Equal(0, legend.Rows.Count);

			AssociableColdPlot.Add(form.Scope.Scope.Graph, variable, null);
			Application.DoEvents();
			form.Dispose();
		}

		/// <summary>An Analyze entry adds a legend column that shows, in each plot's row, its value and unit.</summary>
		[Fact]
		public void AnalyzeColumnShowsTheValueOfEachPlot() {
			const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
			using (var form = new ScopeForm(null)) {
				form.Show();
				var graph = form.Scope.Scope.Graph;
				graph.SourceBehavior = new GraphBlockSourceBehavior(graph);
				var variable = new BufferVariable<double>(new VariableInfo("ramp", "mm", null), TimeSpan.FromMilliseconds(1));
				variable.Append(new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc), Enumerable.Range(0, 100).Select(i => (double)i));
				AssociableColdPlot.Add(graph, variable, null);
				Capture(graph);
				var analysis = (ContextMenuStrip)typeof(ScopeControl).GetField("_contextMenuAnalysis", Private).GetValue(form.Scope);
				((ToolStripMenuItem)analysis.Items["ymax"]).PerformClick();
				Application.DoEvents();
				var row = ((DataGridView)typeof(ScopeControl).GetField("_plotGrid", Private).GetValue(form.Scope)).Rows[0];
				Assert.Equal(new object[] { "99", "mm" }, new[] { row.Cells["ymax"].FormattedValue, row.Cells["Unitymax"].FormattedValue });
			}
		}

		/// <summary>The regression slope (dy/dt reg) of a plot of one sample is N/A; the fit needs two samples and threw.</summary>
		[Fact]
		public void RegressionSlopeOfOneSampleIsNotApplicable() {
			using (var form = new ScopeForm(null)) {
				form.Show();
				var graph = form.Scope.Scope.Graph;
				graph.SourceBehavior = new GraphBlockSourceBehavior(graph);
				var variable = new BufferVariable<double>(new VariableInfo("ramp", "mm", null), TimeSpan.FromMilliseconds(1));
				variable.Append(new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc), new[] { 1.0 });
				AssociableColdPlot.Add(graph, variable, null);
				Capture(graph);
				((ToolStripMenuItem)ExplorerMonoTests.Field<ContextMenuStrip>(form.Scope, "_contextMenuAnalysis").Items["dy/dt reg"]).PerformClick();
				Assert.Equal("N/A", ExplorerMonoTests.Field<DataGridView>(form.Scope, "_plotGrid").Rows[0].Cells["dy/dt reg"].FormattedValue);
			}
		}

		/// <summary>Analyze columns fit their values, whether a capture brings them to a column already shown (ȳ) or they come with the column (ymax).</summary>
		[Fact]
		public void AnalyzeColumnsFitTheirValues() {
			using (var form = new ScopeForm(null)) {
				form.Show();
				var graph = form.Scope.Scope.Graph;
				graph.SourceBehavior = new GraphBlockSourceBehavior(graph);
				var variable = new BufferVariable<double>(new VariableInfo("sine", "mm", null), TimeSpan.FromMilliseconds(1));
				variable.Append(new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc), Enumerable.Range(0, 100).Select(i => 3 * Math.Sin(i)));
				AssociableColdPlot.Add(graph, variable, null);
				var analysis = ExplorerMonoTests.Field<ContextMenuStrip>(form.Scope, "_contextMenuAnalysis");
				var grid = ExplorerMonoTests.Field<DataGridView>(form.Scope, "_plotGrid");
				Action<string> fits = name => Assert.InRange(grid.Columns[name].Width, grid.Rows[0].Cells[name].PreferredSize.Width, int.MaxValue);
				((ToolStripMenuItem)analysis.Items["y̅"]).PerformClick();
				Capture(graph);
				fits("y̅");
				((ToolStripMenuItem)analysis.Items["ymax"]).PerformClick();
				Application.DoEvents();
				fits("ymax");
				fits("Unitymax");
			}
		}

		/// <summary>Analyze columns checked as ymax, ymin, σ stand in the menu's order σ, ymax, ymin; σ's count of checked items after it skipped ymax (the separator counted in one index and not in the other).</summary>
		[Fact]
		public void AnalyzeColumnsStandInTheMenusOrder() {
			using (var form = new ScopeForm(null)) {
				form.Show();
				var analysis = ExplorerMonoTests.Field<ContextMenuStrip>(form.Scope, "_contextMenuAnalysis");
				var grid = ExplorerMonoTests.Field<DataGridView>(form.Scope, "_plotGrid");
				foreach (var name in new[] { "ymax", "ymin", "σ" })
					((ToolStripMenuItem)analysis.Items[name]).PerformClick();
				Application.DoEvents();
				var shown = grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name).Skip(2);
				Assert.Equal(new[] { "σ", "Unitσ", "ymax", "Unitymax", "ymin", "Unitymin", "spacer" }, shown);
			}
		}

		/// <summary>ymin unchecked while ypp, checked after it, stays leaves ypp's cells (no capture yet: N/A) and unit; Mono's grid kept ypp bound to its old property index, behind ymin's removed properties, and threw.</summary>
		[Fact]
		public void AnalyzeColumnUncheckedBeforeALaterOneLeavesItsValues() {
			using (var form = new ScopeForm(null)) {
				form.Show();
				AssociableColdPlot.Add(form.Scope.Scope.Graph, new BufferVariable<double>(new VariableInfo("ramp", "mm", null), TimeSpan.FromMilliseconds(1)), null);
				var analysis = ExplorerMonoTests.Field<ContextMenuStrip>(form.Scope, "_contextMenuAnalysis");
				var grid = ExplorerMonoTests.Field<DataGridView>(form.Scope, "_plotGrid");
				foreach (var name in new[] { "ymin", "ypp", "ymin" })
					((ToolStripMenuItem)analysis.Items[name]).PerformClick();
				Application.DoEvents();
				Assert.Equal(new object[] { "N/A", "mm" }, new[] { grid.Rows[0].Cells["ypp"].FormattedValue, grid.Rows[0].Cells["Unitypp"].FormattedValue });
			}
		}

		/// <summary>The Analysis drop-down stays open while entries are chosen in it one after another; Mono's entry closes it on its mouse up.</summary>
		[Fact]
		public void AnalysisDropDownStaysOpenWhileEntriesAreChosen() {
			using (var form = new ScopeForm(null)) {
				form.Show();
				var analysis = ExplorerMonoTests.Field<ContextMenuStrip>(form.Scope, "_contextMenuAnalysis");
				analysis.Show(form.Location);
				Application.DoEvents();
				foreach (var name in new[] { "ymax", "σ" }) {
					var bounds = analysis.Items[name].Bounds;
					var at = new Point(bounds.X + 10, bounds.Y + bounds.Height / 2);
					// The pointer is on the entry, and the drop-down gets the mouse's move, press and release there.
					System.Windows.Forms.Cursor.Position = analysis.PointToScreen(at);
					foreach (var handler in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
						typeof(ToolStrip).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(analysis, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
					Application.DoEvents();
				}
				var shown = analysis.Visible;
				analysis.Close();
				Assert.True(shown);
				Assert.True(((ToolStripMenuItem)analysis.Items["ymax"]).Checked && ((ToolStripMenuItem)analysis.Items["σ"]).Checked);
			}
		}

		/// <summary>The image of a narrow scope whose only plot is hidden is drawn (the empty legend threw), 320 wide, the least width of an image.</summary>
		[Fact]
		public void ImageOfAScopeWithItsPlotHiddenIsDrawn() {
			using (var form = new ScopeForm(null)) {
				form.Show();
				var graph = form.Scope.Scope.Graph;
				AssociableColdPlot.Add(graph, new BufferVariable<double>(new VariableInfo("ramp", "mm", null), TimeSpan.FromMilliseconds(1)), null);
				graph.Owner.Plots[0].Visible = false;
				form.Width = 200;
				Application.DoEvents();
				using (var image = (Image)typeof(ScopeControl).GetMethod("CreateImage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Scope, null))
					Assert.Equal(320, image.Width);
			}
		}

		/// <summary>Choosing a plot in the trigger's Plot list of the Cursor page sets it; Mono's grid sets the chosen entry's text.</summary>
		[Fact]
		public void TriggerPlotIsChosenInTheCursorPage() {
			const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
			using (var form = new ScopeForm(null)) {
				form.Show();
				var graph = form.Scope.Scope.Graph;
				foreach (var name in new[] { "position", "velocity" })
					AssociableColdPlot.Add(graph, new BufferVariable<double>(new VariableInfo(name, "mm", null), TimeSpan.FromMilliseconds(1)), null);
				Application.DoEvents();
				var trigger = graph.Owner.Trigger;
				// Opening the trigger menu shows the trigger in the Cursor page; a slope is picked in it.
				var menu = (ToolStripDropDownButton)typeof(ScopeControl).GetField("_buttonTrigger", Private).GetValue(form.Scope);
				menu.ShowDropDown();
				menu.DropDownItems.Cast<ToolStripItem>().Single(item => (string)item.Tag == nameof(Slope.RaisingEdge)).PerformClick();
				Application.DoEvents();
				var page = (PropertyGrid)typeof(ScopeControl).GetField("_cursorPropertyGrid", Private).GetValue(form.Scope);
				Assert.Same(trigger, page.SelectedObject);
				var root = page.SelectedGridItem;
				while (root.Parent != null) root = root.Parent;
				Func<GridItem, IEnumerable<GridItem>> all = null;
				all = item => item.GridItems.Cast<GridItem>().SelectMany(child => new[] { child }.Concat(all(child)));
				var entry = all(root).Single(item => item.Label == "Plot");
				var plot = graph.Owner.Plots[1];
				// As the drop-down's choice is accepted: the grid entry is set to the chosen text.
				var set = new object[] { entry.PropertyDescriptor.Converter.ConvertToString((System.ComponentModel.ITypeDescriptorContext)entry, plot), null };
				entry.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() }).Invoke(entry, set);
				Assert.Null(set[1]);
				Assert.Same(plot, trigger.Plot);
			}
		}

		/// <summary>Save Plots as Image to a name ending in ".jpeg", an extension its list leaves out, saves a JPEG image; the format lookup threw.</summary>
		[Fact]
		public void ImageSavedUnderAJpegExtension() {
			var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpeg");
			using (var form = new ScopeForm(null))
			using (var watch = new System.Windows.Forms.Timer { Interval = 100 }) {
				// Names the file in Mono's save dialog and saves.
				watch.Tick += (sender, e) => {
					foreach (var open in Application.OpenForms.Cast<Form>().ToList()) {
						var saveButton = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save");
						if (saveButton != null) {
							watch.Stop();
							open.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = file;
							saveButton.PerformClick();
						}
					}
				};
				form.Show();
				AssociableColdPlot.Add(form.Scope.Scope.Graph, new BufferVariable<double>(new VariableInfo("ramp", "mm", null), TimeSpan.FromMilliseconds(1)), null);
				watch.Start();
				typeof(ScopeControl).GetMethod("OnSaveAsImageButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Scope, new object[] { null, EventArgs.Empty });
			}
			try {
				using (var image = Image.FromFile(file))
					Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg, image.RawFormat);
			} finally {
				File.Delete(file);
			}
		}

		/// <summary>In the explorer's scope, Save Configuration, clearing the plots (as Clear Scope does) and Load Configuration give the plots the line colours they were saved with.</summary>
		[Fact]
		public void LoadedConfigurationRestoresTheSavedLineColours() {
			const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
			var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".TAMsco");
			using (var topology = new TamTopology(null))
			using (var form = new Form())
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				var signals = SimulatedSystem.Boot(topology).Axes[0].Register;
				form.Controls.Add(explorer);
				form.Show();
				explorer.Topology = topology;
				try {
					var scope = (ScopeControl)typeof(TamExplorerControl).GetField("_scopeControl", Private).GetValue(explorer);
					var plots = scope.Scope.Graph.Owner.Plots;
					scope.Scope.AddRegister(SimulatedSystem.Find<ITamReadonlyRegister>(signals, "AxisSignals.PathPlannerPosition"));
					scope.Scope.AddRegister(SimulatedSystem.Find<ITamReadonlyRegister>(signals, "AxisSignals.PathPlannerVelocity")).LineColor = Color.Orange;
					Application.DoEvents();
					var saved = plots.Select(plot => plot.LineColor.ToArgb()).ToArray();
					scope.Scope.Graph.Owner.SaveConfiguration(file, true, false);
					scope.Scope.Graph.ClearAllPlots();
					scope.LoadConfiguration(file, false);
					Application.DoEvents();
					Assert.Equal(saved, plots.Select(plot => plot.LineColor.ToArgb()));
				} finally {
					explorer.Topology = null;
					File.Delete(file);
				}
			}
		}

		/// <summary>Load Configuration in the explorer's scope of a configuration that a Data Viewer saved (its plots hold loaded data, no register) raises nothing and adds no plot.</summary>
		[Fact]
		public void DataViewerConfigurationLoadsIntoTheLiveScope() {
			var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".TAMsco");
			try {
				using (var viewer = new ScopeForm(null))
				using (var form = new Form()) {
					viewer.Show();
					var graph = viewer.Scope.Scope.Graph;
					graph.SourceBehavior = new GraphBlockSourceBehavior(graph);
					AssociableColdPlot.Add(graph, new BufferVariable<double>(new VariableInfo("sine", "mm", null), TimeSpan.FromMilliseconds(1)), null);
					graph.Owner.SaveConfiguration(file, true, false);
					var scope = new ScopeControl { Dock = DockStyle.Fill };
					form.Controls.Add(scope);
					form.Show();
					scope.LoadConfiguration(file, false);
					Assert.Empty(scope.Scope.Graph.Owner.Plots);
				}
			} finally {
				File.Delete(file);
			}
		}

		/// <summary>Load Plot Data asks its options (Data, Align) in a form that ends close below the last choice of each group and below OK and Cancel.</summary>
		[Fact]
		public void LoadPlotDataOptionsFormIsAsHighAsItsChoices() {
			var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
			File.WriteAllText(file, "");
			var gaps = new List<int>();
			var okHeight = 0;
			using (var form = new ScopeForm(null))
			using (var watch = new System.Windows.Forms.Timer { Interval = 100 }) {
				Func<Control, IEnumerable<Control>> all = null;
				all = c => c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(all(child)));
				Func<Control, Control, int> bottomIn = (c, outer) => outer.PointToClient(c.PointToScreen(new Point(0, c.Height))).Y;
				// Picks the file in Mono's file dialog, then measures the options form and cancels it.
				watch.Tick += (sender, e) => {
					foreach (var open in Application.OpenForms.Cast<Form>().ToList()) {
						var openButton = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open");
						if (openButton != null) {
							open.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = file;
							openButton.PerformClick();
						} else if (open.Text == "Open Data") {
							foreach (var box in all(open).OfType<GroupBox>()) gaps.Add(box.Height - all(box).OfType<RadioButton>().Max(r => bottomIn(r, box)));
							var buttons = all(open).OfType<Button>().ToList();
							gaps.AddRange(buttons.Select(b => open.ClientSize.Height - bottomIn(b, open)));
							okHeight = buttons.Single(b => b.Text == "OK").Height;
							buttons.Single(b => b.Text == "Cancel").PerformClick();
						}
					}
				};
				form.Show();
				watch.Start();
				((ToolStripItem)typeof(ScopeControl).GetField("_menuItemLoadData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.Scope)).PerformClick();
			}
			File.Delete(file);
			Assert.Equal(4, gaps.Count);
			Assert.All(gaps, gap => Assert.InRange(gap, 0, 2 * okHeight));
		}

		/// <summary>
		/// Disposing the topology, as the explorer's exit does, ends while one scope holds a capture that was stopped off the UI
		/// thread (as a link boot or reset stops it) before its last take came in, and another scope holds a running capture.
		/// </summary>
		[Fact]
		public void TopologyDisposesWhileScopesHoldAStoppedAndARunningCapture() {
			var topology = new TamTopology(null);
			var register = SimulatedSystem.Find<ITamReadonlyRegister<uint>>(SimulatedSystem.Boot(topology).Register, "Timestamp");
			using (var form = new Form()) {
				var scopes = new[] { new ScopeControl { Dock = DockStyle.Left }, new ScopeControl { Dock = DockStyle.Fill } };
				form.Controls.AddRange(scopes);
				form.Show();
				foreach (var scope in scopes) {
					scope.Scope.AddRegister(register);
					scope.Scope.Graph.ScopeCharting = scope == scopes[1];
					scope.Scope.Graph.StartCapture();
				}
				var stopped = scopes[0].Scope.Graph;
				// The first take completes meanwhile, but its completion waits for this thread to pump.
				Thread.Sleep(500);
				Task.Run(() => stopped.StopCapture(true)).Wait();
				Assert.True(SpinWait.SpinUntil(() => stopped.State == RunningState.Stopped, 10000));
				// So the take's completion comes in only after the stop was reported.
				for (var i = 0; i < 50; i++) {
					Application.DoEvents();
					Thread.Sleep(10);
				}

				var dispose = Task.Run(topology.Dispose);
				for (var i = 0; i < 1000 && !dispose.IsCompleted; i++) {
					Application.DoEvents();
					Thread.Sleep(10);
				}
				Assert.True(dispose.IsCompleted, "the topology's dispose waits for a scope to stop");
			}
		}
	}
}
