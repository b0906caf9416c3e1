using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Melbenex.Tam;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Modules.UI;
using Melbenex.Tam.Registers;
using Melbenex.Tam.UI;
using Xunit;

namespace Melbenex.Tests {
	/// <summary>Explorer windows as Mono's WinForms shows them under Xvfb.</summary>
	public class ExplorerMonoTests {
		[Fact]
		public void AboutBoxShowsAndCloses() {
			var type = typeof(TamSystemExplorer).Assembly.GetType("Melbenex.Tam.UI.AboutForm", true);
			Exception failure = null;
			ThreadExceptionEventHandler record = (sender, e) => failure = failure ?? e.Exception;
			Application.ThreadException += record;
			try {
				using (var about = (Form)Activator.CreateInstance(type, true)) {
					about.Show();
					Application.DoEvents();
					about.Close();
				}
			} finally {
				Application.ThreadException -= record;
			}
			Assert.Null(failure);
		}

		[Fact]
		public void NumpadStarExpandsTheWholeAdapterQuickly() {
			using (var topology = new TamTopology(null))
			using (var form = new Form()) {
				SimulatedSystem.Boot(topology);
				var tree = new TamTreeView { Dock = DockStyle.Fill };
				form.Controls.Add(tree);
				form.Show();
				tree.Topology = topology;
				Application.DoEvents();
				var adapterNode = tree.Nodes[0].Nodes[0];
				tree.SelectedNode = adapterNode;
				var watch = Stopwatch.StartNew();
				typeof(TamTreeView).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(tree, new object[] { new KeyEventArgs(Keys.Multiply) });
				watch.Stop();
				Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), $"expand all took {watch.Elapsed}");
				Assert.True(adapterNode.GetNodeCount(true) > 100);
			}
		}

		[Fact]
		public void QuickClickOnTheSelectedAxisRowStartsTheStationRename() {
			const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			var winForms = typeof(Control).Assembly;
			var post = winForms.GetType("System.Windows.Forms.XplatUI", true).GetMethod("PostMessage", Any, null, new[] { typeof(IntPtr), winForms.GetType("System.Windows.Forms.Msg", true), typeof(IntPtr), typeof(IntPtr) }, null);
			Exception failure = null;
			ThreadExceptionEventHandler record = (sender, e) => failure = failure ?? e.Exception;
			Application.ThreadException += record;
			try {
				using (var topology = new TamTopology(null))
				using (var form = new Form()) {
					var drive = SimulatedSystem.Boot(topology);
					var monitor = new AxisMonitor { Dock = DockStyle.Fill };
					// The explorer's status strip, which the monitor merges its own into.
					form.Controls.Add(new StatusStrip { Name = "mainStatusStrip" });
					form.Controls.Add(monitor);
					form.Show();
					monitor.Topology = topology;
					Application.DoEvents();
					var listView = (ListView)typeof(AxisMonitor).GetField("_listView", Any).GetValue(monitor);
					var item = listView.Items[0];
					item.Selected = true;
					Application.DoEvents();
					// A quick click: the button's release is queued before its press is handled.
					var items = (Control)typeof(ListView).GetField("item_control", Any).GetValue(listView);
					var label = item.GetBounds(ItemBoundsPortion.Label);
					var at = (IntPtr)((label.Y + label.Height / 2) << 16 | (label.X + 5));
					post.Invoke(null, new object[] { items.Handle, 0x201, (IntPtr)1, at });
					post.Invoke(null, new object[] { items.Handle, 0x202, IntPtr.Zero, at });
					Application.DoEvents();
					Application.DoEvents();
					Assert.Null(failure);
					Assert.Equal(drive.Station.Name, item.Text);
				}
			} finally {
				Application.ThreadException -= record;
			}
		}

		[Fact]
		public void ReadOnlyPeripheryValuesCannotBeEdited() {
			const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;
			using (var topology = new TamTopology(null))
			using (var form = new Form())
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				var drive = SimulatedSystem.Boot(topology);
				form.Controls.Add(explorer);
				form.Show();
				explorer.Topology = topology;
				var pages = typeof(TamExplorerControl).GetField("_detailPages", Any).GetValue(explorer);
				var grid = (DataGridView)typeof(DetailPages).GetField("_peripheralDataGridView", Any).GetValue(pages);
				try {
					Action selectStation = () => {
						explorer.TreeView.SelectedTamNode = drive.Station;
						Application.DoEvents();
					};
					Action assertReadOnlyValues = () => {
						var readOnlyRows = grid.Rows.Cast<DataGridViewRow>().Where(row => true.Equals(row.Cells["_peripheryReadonlyGridViewColumn"].Value)).ToList();
						Assert.NotEmpty(readOnlyRows);
						Assert.All(readOnlyRows, row => Assert.True(row.Cells["_peripheryValueGridViewColumn"].ReadOnly));
					};
					// The station's periphery, then the Registers tab that shows it.
					selectStation();
					((TabControl)typeof(DetailPages).GetField("_propertiesTabControl", Any).GetValue(pages)).SelectedTab = (TabPage)typeof(DetailPages).GetField("_registersTabPage", Any).GetValue(pages);
					Application.DoEvents();
					assertReadOnlyValues();
					// Selected anew while shown.
					explorer.TreeView.SelectedTamNode = drive.Station.Link;
					selectStation();
					assertReadOnlyValues();
					// The adapter's periphery replaces the station's while the grid edits a cell.
					explorer.TreeView.SelectedTamNode = drive.Station.Link.Adapter;
				} finally {
					explorer.Topology = null;
				}
			}
		}

		[Fact]
		public void UnitListOfATamaIntegerOpensAndShowsItsValueInHex() {
			const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;
			using (var topology = new TamTopology(null))
			using (var form = new Form { Width = 1200, Height = 900 })
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				var device = SimulatedSystem.Boot(topology);
				var integers = ((Melbenex.Tam.Rlid17.Register)device.Register).Application.Variables.Integers;
				integers[1].Write(255);
				form.Controls.Add(explorer);
				form.Show();
				explorer.Topology = topology;
				try {
					explorer.TreeView.SelectedTamNode = integers;
					var pages = typeof(TamExplorerControl).GetField("_detailPages", Any).GetValue(explorer);
					((TabControl)typeof(DetailPages).GetField("_propertiesTabControl", Any).GetValue(pages)).SelectedTab = (TabPage)typeof(DetailPages).GetField("_registersTabPage", Any).GetValue(pages);
					Application.DoEvents();
					var registerGrid = typeof(DetailPages).GetField("_registerGrid", Any).GetValue(pages);
					var grid = (DataGridView)registerGrid.GetType().GetField("_gridView", Any).GetValue(registerGrid);
					var row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Tag == integers[1]);
					var unit = row.Cells["unitCol"];
					// The mouse enters the unit cell, then clicks it.
					typeof(DataGridView).GetMethod("OnCellMouseEnter", Any).Invoke(grid, new object[] { new DataGridViewCellEventArgs(unit.ColumnIndex, row.Index) });
					grid.CurrentCell = unit;
					Application.DoEvents();
					Assert.True(grid.IsCurrentCellInEditMode);
					((ComboBox)grid.EditingControl).SelectedItem = UniversalRegisterType.Hex;
					grid.EndEdit();
					Application.DoEvents();
					Assert.Equal("0x000000FF", row.Cells["_actualCol"].FormattedValue);
				} finally {
					explorer.Topology = null;
				}
			}
		}

		[Fact]
		public void EmptiedModuleParameterValueAsksForAValue() {
			const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;
			var shown = new List<string>();
			using (var topology = new TamTopology(null))
			// Large enough that Mono's grid shows the rows when it scrolls to the current cell.
			using (var form = new Form { Width = 1200, Height = 900 })
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill })
			using (var watch = new System.Windows.Forms.Timer { Interval = 100 }) {
				// Closes the message box that the modal edit shows.
				watch.Tick += (sender, e) => {
					foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) {
						shown.Add(box.Text);
						box.Close();
					}
				};
				watch.Start();
				var module = AxisTests.BootConfiguredAxis(topology, out _);
				form.Controls.Add(explorer);
				form.Show();
				explorer.Topology = topology;
				try {
					explorer.TreeView.SelectedTamNode = module;
					Application.DoEvents();
					var pages = typeof(TamExplorerControl).GetField("_detailPages", Any).GetValue(explorer);
					((TabControl)typeof(DetailPages).GetField("_moduleTabControl", Any).GetValue(pages)).SelectedTab = (TabPage)typeof(DetailPages).GetField("_parametersTabPage", Any).GetValue(pages);
					Application.DoEvents();
					var grid = (DataGridView)typeof(DetailPages).GetField("_parametersDataGridView", Any).GetValue(pages);
					var row = grid.Rows.Cast<DataGridViewRow>().Single(r => "maximum velocity".Equals(r.Cells[0].Value));
					grid.CurrentCell = row.Cells["_valueCol"];
					grid.BeginEdit(true);
					grid.EditingControl.Text = "";
					Assert.False(grid.EndEdit());
					Assert.Equal(new[] { "Entering Register Value" }, shown);
					Assert.True(grid.IsCurrentCellInEditMode);
				} finally {
					explorer.Topology = null;
				}
			}
		}

		[Fact]
		public void RefreshedModuleParametersShowTheLimitWrittenToTheDrive() {
			const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;
			using (var topology = new TamTopology(null))
			using (var form = new Form { Width = 1200, Height = 900 })
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				var module = AxisTests.BootConfiguredAxis(topology, out var device);
				form.Controls.Add(explorer);
				form.Show();
				explorer.Topology = topology;
				try {
					explorer.TreeView.SelectedTamNode = module;
					Application.DoEvents();
					var pages = (DetailPages)typeof(TamExplorerControl).GetField("_detailPages", Any).GetValue(explorer);
					((TabControl)typeof(DetailPages).GetField("_propertiesTabControl", Any).GetValue(pages)).SelectedTab = (TabPage)typeof(DetailPages).GetField("_moduleTabPage", Any).GetValue(pages);
					((TabControl)typeof(DetailPages).GetField("_moduleTabControl", Any).GetValue(pages)).SelectedTab = (TabPage)typeof(DetailPages).GetField("_parametersTabPage", Any).GetValue(pages);
					Application.DoEvents();
					// The path planner's velocity limit, written and committed as a loaded configuration writes it.
					var velocityMaximum = SimulatedSystem.Find<ITamRegister<float>>(device.Axes[0].Register, "AxisParameters.PathPlannerVelocityMaximum");
					var limit = velocityMaximum.Read() + 1;
					velocityMaximum.Write(limit);
					velocityMaximum.Commit();
					SubscriptionTests.WaitFor(() => velocityMaximum.Read() == limit);
					// The refresh that follows a configuration load (and the tree's Refresh menu).
					pages.RefreshGrids();
					var grid = (DataGridView)typeof(DetailPages).GetField("_parametersDataGridView", Any).GetValue(pages);
					var row = grid.Rows.Cast<DataGridViewRow>().Single(r => "maximum velocity".Equals(r.Cells[0].Value));
					Assert.Equal(limit, row.Cells["_appliedCol"].Value);
					Assert.Equal(limit, row.Cells["_valueCol"].Value);
				} finally {
					explorer.Topology = null;
				}
			}
		}

		[Fact]
		public void EncoderWizardFitsTheGrownFrameAndItsOkShowsTheAppliedType() {
			const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;
			using (var topology = new TamTopology(null))
			using (var form = new Form { Width = 900, Height = 700 })
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				// The configured system with its axis disabled, as the explorer starts it.
				var device = SimulatedSystem.Boot(topology);
				using (var deserializer = new Deserializer { TamReference = topology })
				using (var loadResult = deserializer.Load(SimulatedSystem.ConfigurationPath))
				using (var matchResult = loadResult.Match(topology)) {
					matchResult.Apply();
				}
				form.Controls.Add(explorer);
				form.Show();
				explorer.Topology = topology;
				try {
					explorer.TreeView.SelectedTamNode = ((Axis)device.Module).EncoderModule;
					var pages = typeof(TamExplorerControl).GetField("_detailPages", Any).GetValue(explorer);
					((TabControl)typeof(DetailPages).GetField("_propertiesTabControl", Any).GetValue(pages)).SelectedTab = (TabPage)typeof(DetailPages).GetField("_moduleTabPage", Any).GetValue(pages);
					Application.DoEvents();
					// The window grows (maximized) while the encoder's first page is shown.
					form.Size = new System.Drawing.Size(1400, 880);
					Application.DoEvents();
					var frame = ((TabPage)typeof(DetailPages).GetField("_moduleControlTabPage", Any).GetValue(pages)).Controls.OfType<EncoderControlFrame>().Single();
					var first = frame.Controls.Find("EncoderControl", false).Single();
					((Button)first.GetType().GetField("_buttonEncoderParameters", Any).GetValue(first)).PerformClick();
					Application.DoEvents();
					// The parameter page with its OK and Cancel lies above the frame's status strip.
					var page = frame.Controls.Find("EncoderParameterControl", false).Single();
					var strip = frame.Controls.OfType<StatusStrip>().Single();
					Assert.True(page.Visible);
					Assert.Equal(new System.Drawing.Rectangle(0, 0, frame.ClientSize.Width, strip.Top), page.Bounds);

					((ComboBox)page.GetType().GetField("_comboBoxType", Any).GetValue(page)).SelectedItem = Melbenex.Tam.Modules.EncoderType.Analog;
					((NavigatorControl)page.GetType().GetField("navigatorControl", Any).GetValue(page)).ButtonOk.PerformClick();
					Application.DoEvents();
					// OK applies the type and goes back to the first page, which shows it.
					Assert.True(first.Visible);
					Assert.Equal("Analog", ((Label)first.GetType().GetField("_labelType", Any).GetValue(first)).Text);
				} finally {
					explorer.Topology = null;
				}
			}
		}

		[Fact]
		public void TriaLinkMonitorShowsNaForMissingCountersAndThePpmWithOneDecimal() {
			using (var topology = new TamTopology(null)) {
				var drive = SimulatedSystem.Boot(topology);
				using (var form = new TriaLinkMonitorForm(drive.Station.Link)) {
					form.Show();
					var grid = (DataGridView)typeof(TriaLinkMonitor).GetField("_grid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form.Controls[0]);
					// The monitors are refreshed, bound and their columns formatted after the form loads.
					var watch = Stopwatch.StartNew();
					var ppm = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == "FrequencyDeviation");
					while ((ppm == null || ppm.DefaultCellStyle.Format.Length == 0) && watch.Elapsed < TimeSpan.FromSeconds(20)) {
						Application.DoEvents();
						Thread.Sleep(10);
						ppm = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.DataPropertyName == "FrequencyDeviation");
					}
					// The adapter's row: its frequency deviation is 0, its link counters are unknown.
					var row = grid.Rows[0];
					Assert.Equal("0.0", row.Cells[ppm.Index].FormattedValue);
					Assert.Equal("n/a", row.Cells[grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "LinkDown").Index].FormattedValue);
				}
			}
		}

		[Fact]
		public void EncoderPageShowsTheEncoderTypeOfALoadedConfiguration() {
			const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;
			var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".TAMcfg");
			using (var topology = new TamTopology(null))
			using (var form = new Form { Width = 900, Height = 700 })
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				var device = SimulatedSystem.Boot(topology);
				Action<string> load = file => {
					using (var deserializer = new Deserializer { TamReference = topology })
					using (var loadResult = deserializer.Load(file))
					using (var matchResult = loadResult.Match(topology)) {
						Assert.True(matchResult.Success, matchResult.ToString());
						matchResult.Apply();
					}
				};
				load(SimulatedSystem.ConfigurationPath);
				// A configuration saved with an analog encoder, then the encoder set back to none.
				var encoder = ((Axis)device.Module).EncoderModule;
				encoder.EncoderType = Melbenex.Tam.Modules.EncoderType.Analog;
				encoder.ApplyParameters(false);
				topology.Save(path);
				encoder.EncoderType = Melbenex.Tam.Modules.EncoderType.None;
				encoder.ApplyParameters(false);
				form.Controls.Add(explorer);
				form.Show();
				explorer.Topology = topology;
				try {
					explorer.TreeView.SelectedTamNode = encoder;
					var pages = typeof(TamExplorerControl).GetField("_detailPages", Any).GetValue(explorer);
					((TabControl)typeof(DetailPages).GetField("_propertiesTabControl", Any).GetValue(pages)).SelectedTab = (TabPage)typeof(DetailPages).GetField("_moduleTabPage", Any).GetValue(pages);
					Application.DoEvents();
					var frame = ((TabPage)typeof(DetailPages).GetField("_moduleControlTabPage", Any).GetValue(pages)).Controls.OfType<EncoderControlFrame>().Single();
					var first = frame.Controls.Find("EncoderControl", false).Single();
					var type = (Label)first.GetType().GetField("_labelType", Any).GetValue(first);
					Assert.Equal("None", type.Text);

					// File > Load TAM Configuration while the encoder's page is shown.
					load(path);
					Application.DoEvents();
					Assert.Equal("Analog", type.Text);
					Assert.Equal("Melbenex Motion AG", encoder.EncoderManufacturer);
				} finally {
					explorer.Topology = null;
					System.IO.File.Delete(path);
				}
			}
		}

		[Fact]
		public void ScopeMenuClosedWhileAnAxisTemplateMenuIsOpenKeepsTheTemplates() {
			Exception failure = null;
			ThreadExceptionEventHandler record = (sender, e) => failure = failure ?? e.Exception;
			Application.ThreadException += record;
			try {
				using (var topology = new TamTopology(null))
				using (var form = new Form())
				using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
					SimulatedSystem.Boot(topology);
					var menu = new MenuStrip();
					explorer.MainMenu = menu;
					form.Controls.Add(explorer);
					form.Controls.Add(menu);
					form.Controls.Add(new StatusStrip { Name = "mainStatusStrip" });
					form.Show();
					explorer.Topology = topology;
					Application.DoEvents();
					var scope = menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Scope");
					Func<ToolStripMenuItem> openAxisTemplates = () => {
						scope.ShowDropDown();
						var axis = scope.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.StartsWith("&Load for "));
						axis.ShowDropDown();
						Application.DoEvents();
						return axis;
					};
					openAxisTemplates();
					// The scope menu closes while the axis templates are open, as Mono's Right key in them does.
					scope.HideDropDown();
					Application.DoEvents();
					var reopened = openAxisTemplates();
					scope.HideDropDown();
					explorer.Topology = null;
					Assert.Null(failure);
					Assert.Contains(reopened.DropDownItems.Cast<ToolStripItem>(), i => i.Available);
				}
			} finally {
				Application.ThreadException -= record;
			}
		}

		[Fact]
		public void ScopeMenuClosedByAClickElsewhereAndOpenedAgainListsEachAxisOnce() {
			using (var topology = new TamTopology(null))
			using (var form = new Form())
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				var drive = SimulatedSystem.Boot(topology);
				var menu = new MenuStrip();
				explorer.MainMenu = menu;
				form.Controls.Add(explorer);
				form.Controls.Add(menu);
				form.Controls.Add(new StatusStrip { Name = "mainStatusStrip" });
				form.Show();
				explorer.Topology = topology;
				Application.DoEvents();
				var scope = menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Scope");
				scope.ShowDropDown();
				Application.DoEvents();
				// Mono's message loop closes the menu on a click elsewhere by dismissing the strip that has the keyboard;
				// on a click on the Scope header it then opens the menu again within the same click.
				var capture = typeof(Application).GetProperty("KeyboardCapture", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
				typeof(ToolStrip).GetMethod("Dismiss", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(capture, null);
				scope.ShowDropDown();
				Application.DoEvents();
				var entries = scope.DropDownItems.Cast<ToolStripItem>().Where(i => i.Text.StartsWith("&Load for ")).Select(i => i.Text).ToList();
				scope.HideDropDown();
				explorer.Topology = null;
				Assert.Equal(drive.Axes.Select(axis => "&Load for " + axis.ShortDescription), entries);
			}
		}
	}
}
