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
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic;

		/// <summary>The value of the owner's non-public field, declared by its type or a base type.</summary>
		internal static T Field<T>(object owner, string name) {
			var type = owner.GetType();
			while (type.GetField(name, Any) == null) type = type.BaseType;
			return (T)type.GetField(name, Any).GetValue(owner);
		}

		/// <summary>Selects a tab of the detail pages, as a click on its header does.</summary>
		internal static void ShowTab(object pages, string tabControl, string page) => Field<TabControl>(pages, tabControl).SelectedTab = Field<TabPage>(pages, page);

		/// <summary>Shows the explorer on the form and gives it the topology.</summary>
		internal static void Show(Form form, TamExplorerControl explorer, TamTopology topology) {
			form.Controls.Add(explorer);
			form.Show();
			explorer.Topology = topology;
		}

		/// <summary>Shows the explorer with its main menu and status strip, as the explorer's main window has them; returns the menu's Scope entry.</summary>
		static ToolStripMenuItem ShowWithScopeMenu(Form form, TamExplorerControl explorer, TamTopology topology) {
			var menu = new MenuStrip();
			explorer.MainMenu = menu;
			form.Controls.Add(explorer);
			form.Controls.Add(menu);
			form.Controls.Add(new StatusStrip { Name = "mainStatusStrip" });
			form.Show();
			explorer.Topology = topology;
			Application.DoEvents();
			return menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "&Scope");
		}

		/// <summary>Saves the configuration with an analog encoder on the first axis, then sets the encoder back to none; returns the encoder.</summary>
		internal static Encoder SaveWithAnalogEncoder(TamTopology topology, ITamDevice device, string path) {
			var encoder = ((Axis)device.Module).EncoderModule;
			encoder.EncoderType = Melbenex.Tam.Modules.EncoderType.Analog;
			encoder.ApplyParameters(false);
			topology.Save(path);
			encoder.EncoderType = Melbenex.Tam.Modules.EncoderType.None;
			encoder.ApplyParameters(false);
			return encoder;
		}

		/// <summary>Loads, matches and applies a TAM configuration file, as File > Load TAM Configuration does.</summary>
		static void Load(TamTopology topology, string path) {
			using (var deserializer = new Deserializer { TamReference = topology })
			using (var loadResult = deserializer.Load(path))
			using (var matchResult = loadResult.Match(topology)) {
				Assert.True(matchResult.Success, matchResult.ToString());
				matchResult.Apply();
			}
		}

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
				typeof(TamTreeView).GetMethod("OnKeyDown", Any)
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
					var listView = Field<ListView>(monitor, "_listView");
					var item = listView.Items[0];
					item.Selected = true;
					Application.DoEvents();
					// A quick click: the button's release is queued before its press is handled.
					var items = Field<Control>(listView, "item_control");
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
		public void AxisMonitorSwitchedToAnotherTopologyShowsItsAxes() {
			using (var first = new TamTopology(null))
			using (var second = new TamTopology(null))
			using (var form = new Form()) {
				SimulatedSystem.Boot(first);
				SimulatedSystem.Boot(second);
				var monitor = new AxisMonitor { Dock = DockStyle.Fill };
				form.Controls.Add(new StatusStrip { Name = "mainStatusStrip" });
				form.Controls.Add(monitor);
				form.Show();
				try {
					monitor.Topology = first;
					Application.DoEvents();
					monitor.Topology = second;
					Application.DoEvents();
					Assert.Equal(2, Field<ListView>(monitor, "_listView").Items.Count);
				} finally {
					monitor.Topology = null;
				}
			}
		}

		[Fact]
		public void ReadOnlyPeripheryValuesCannotBeEdited() {
			using (var topology = new TamTopology(null))
			using (var form = new Form())
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				var drive = SimulatedSystem.Boot(topology);
				Show(form, explorer, topology);
				var pages = Field<DetailPages>(explorer, "_detailPages");
				var grid = Field<DataGridView>(pages, "_peripheralDataGridView");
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
					ShowTab(pages, "_propertiesTabControl", "_registersTabPage");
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
			using (var topology = new TamTopology(null))
			using (var form = new Form { Width = 1200, Height = 900 })
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				var device = SimulatedSystem.Boot(topology);
				var integers = ((Melbenex.Tam.Rlid17.Register)device.Register).Application.Variables.Integers;
				integers[1].Write(255);
				Show(form, explorer, topology);
				try {
					explorer.TreeView.SelectedTamNode = integers;
					var pages = Field<DetailPages>(explorer, "_detailPages");
					ShowTab(pages, "_propertiesTabControl", "_registersTabPage");
					Application.DoEvents();
					var grid = Field<DataGridView>(Field<object>(pages, "_registerGrid"), "_gridView");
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
				Show(form, explorer, topology);
				try {
					explorer.TreeView.SelectedTamNode = module;
					Application.DoEvents();
					var pages = Field<DetailPages>(explorer, "_detailPages");
					ShowTab(pages, "_moduleTabControl", "_parametersTabPage");
					Application.DoEvents();
					var grid = Field<DataGridView>(pages, "_parametersDataGridView");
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
			using (var topology = new TamTopology(null))
			using (var form = new Form { Width = 1200, Height = 900 })
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				var module = AxisTests.BootConfiguredAxis(topology, out var device);
				Show(form, explorer, topology);
				try {
					explorer.TreeView.SelectedTamNode = module;
					Application.DoEvents();
					var pages = Field<DetailPages>(explorer, "_detailPages");
					ShowTab(pages, "_propertiesTabControl", "_moduleTabPage");
					ShowTab(pages, "_moduleTabControl", "_parametersTabPage");
					Application.DoEvents();
					// The path planner's velocity limit, written and committed as a loaded configuration writes it.
					var velocityMaximum = SimulatedSystem.Find<ITamRegister<float>>(device.Axes[0].Register, "AxisParameters.PathPlannerVelocityMaximum");
					var limit = velocityMaximum.Read() + 1;
					velocityMaximum.Write(limit);
					velocityMaximum.Commit();
					SubscriptionTests.WaitFor(() => velocityMaximum.Read() == limit);
					// The refresh that follows a configuration load (and the tree's Refresh menu).
					pages.RefreshGrids();
					var grid = Field<DataGridView>(pages, "_parametersDataGridView");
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
			using (var topology = new TamTopology(null))
			using (var form = new Form { Width = 900, Height = 700 })
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				// The configured system with its axis disabled, as the explorer starts it.
				var device = SimulatedSystem.Boot(topology);
				Load(topology, SimulatedSystem.ConfigurationPath);
				Show(form, explorer, topology);
				try {
					explorer.TreeView.SelectedTamNode = ((Axis)device.Module).EncoderModule;
					var pages = Field<DetailPages>(explorer, "_detailPages");
					ShowTab(pages, "_propertiesTabControl", "_moduleTabPage");
					Application.DoEvents();
					// The window grows (maximized) while the encoder's first page is shown.
					form.Size = new System.Drawing.Size(1400, 880);
					Application.DoEvents();
					var frame = Field<TabPage>(pages, "_moduleControlTabPage").Controls.OfType<EncoderControlFrame>().Single();
					var first = frame.Controls.Find("EncoderControl", false).Single();
					Field<Button>(first, "_buttonEncoderParameters").PerformClick();
					Application.DoEvents();
					// The parameter page with its OK and Cancel lies above the frame's status strip.
					var page = frame.Controls.Find("EncoderParameterControl", false).Single();
					var strip = frame.Controls.OfType<StatusStrip>().Single();
					Assert.True(page.Visible);
					Assert.Equal(new System.Drawing.Rectangle(0, 0, frame.ClientSize.Width, strip.Top), page.Bounds);

					Field<ComboBox>(page, "_comboBoxType").SelectedItem = Melbenex.Tam.Modules.EncoderType.Analog;
					Field<NavigatorControl>(page, "navigatorControl").ButtonOk.PerformClick();
					Application.DoEvents();
					// OK applies the type and goes back to the first page, which shows it.
					Assert.True(first.Visible);
					Assert.Equal("Analog", Field<Label>(first, "_labelType").Text);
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
					var grid = Field<DataGridView>(form.Controls[0], "_grid");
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

					// Tools > Boot All while the monitor is open: it binds the monitors of the booted link anew.
					var bound = grid.DataSource;
					topology.Systems.Single().Boot(Melbenex.TriaLink.TriaLinkBootMode.Initialize, true);
					for (watch.Restart(); grid.DataSource == bound && watch.Elapsed < TimeSpan.FromSeconds(20); Thread.Sleep(10)) {
						Application.DoEvents();
					}
					ppm = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "FrequencyDeviation");
					Assert.Equal("0.0", grid.Rows[0].Cells[ppm.Index].FormattedValue);
				}
			}
		}

		[Fact]
		public void EncoderPageShowsTheEncoderTypeOfALoadedConfiguration() {
			var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".TAMcfg");
			using (var topology = new TamTopology(null))
			using (var form = new Form { Width = 900, Height = 700 })
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				var device = SimulatedSystem.Boot(topology);
				Load(topology, SimulatedSystem.ConfigurationPath);
				var encoder = SaveWithAnalogEncoder(topology, device, path);
				Show(form, explorer, topology);
				try {
					explorer.TreeView.SelectedTamNode = encoder;
					var pages = Field<DetailPages>(explorer, "_detailPages");
					ShowTab(pages, "_propertiesTabControl", "_moduleTabPage");
					Application.DoEvents();
					var frame = Field<TabPage>(pages, "_moduleControlTabPage").Controls.OfType<EncoderControlFrame>().Single();
					var first = frame.Controls.Find("EncoderControl", false).Single();
					var type = Field<Label>(first, "_labelType");
					Assert.Equal("None", type.Text);

					// File > Load TAM Configuration while the encoder's page is shown.
					Load(topology, path);
					Application.DoEvents();
					Assert.Equal("Analog", type.Text);
					Assert.Equal("Melbenex Motion AG", encoder.EncoderManufacturer);
				} finally {
					explorer.Topology = null;
					System.IO.File.Delete(path);
				}
			}
		}

		/// <summary>A value typed into a unit box of the encoder page keeps its digits and is stored as typed.</summary>
		[Fact]
		public void UnitConverterKeepsTheTypedDigits() {
			using (var converter = new UnitConverterControl()) {
				var box = Field<TextBox>(converter, "textBoxValue");
				var typed = 1.234567.ToString(System.Globalization.CultureInfo.CurrentCulture);
				box.Text = typed;
				Assert.Equal(typed, box.Text);
				Assert.Equal(1.234567f, converter.SIValue);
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
					var scope = ShowWithScopeMenu(form, explorer, topology);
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
		public void ScopeMenuAxisOpenedBeforeThePreviousAxisClosesShowsTheTemplates() {
			using (var topology = new TamTopology(null))
			using (var form = new Form())
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				SimulatedSystem.Boot(topology);
				var scope = ShowWithScopeMenu(form, explorer, topology);
				scope.ShowDropDown();
				var axes = scope.DropDownItems.OfType<ToolStripMenuItem>().Where(i => i.Text.StartsWith("&Load for ")).ToList();
				axes[0].ShowDropDown();
				var templates = axes[0].DropDownItems.Cast<ToolStripItem>().Count(i => i.Available);
				// Pointing at the next axis, Mono opens its templates before it closes those of the axis before.
				axes[1].ShowDropDown();
				axes[0].HideDropDown();
				var shown = axes[1].DropDownItems.Cast<ToolStripItem>().Count(i => i.Available);
				scope.HideDropDown();
				explorer.Topology = null;
				Assert.NotEqual(0, templates);
				Assert.Equal(templates, shown);
			}
		}

		[Fact]
		public void ScopeMenuClosedByAClickElsewhereAndOpenedAgainListsEachAxisOnce() {
			using (var topology = new TamTopology(null))
			using (var form = new Form())
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				var drive = SimulatedSystem.Boot(topology);
				var scope = ShowWithScopeMenu(form, explorer, topology);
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

		/// <summary>Text appended to a log box (as the progress dialog's) while part of it is selected takes the given style; the selected text keeps its own.</summary>
		[Fact]
		public void AppendedLogTextTakesItsFontStyle() {
			using (var box = new RichTextBox { Text = "old" }) {
				box.Select(0, 3);
				Melbenex.Windows.Forms.FormsExtensions.AppendText(box, "new", System.Drawing.Color.Red, System.Drawing.FontStyle.Bold);
				box.Select(0, 3);
				Assert.False(box.SelectionFont.Bold);
				box.Select(3, 3);
				Assert.True(box.SelectionFont.Bold);
			}
		}

		/// <summary>Plots loaded from an axis template while the Scope tab is hidden show their whole name once the tab is shown.</summary>
		[Fact]
		public void ScopeTabShownAfterATemplateLoadFitsThePlotNames() {
			using (var topology = new TamTopology(null))
			using (var form = new Form { Width = 1400, Height = 880 })
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				SimulatedSystem.Boot(topology);
				var scope = ShowWithScopeMenu(form, explorer, topology);
				scope.ShowDropDown();
				var axis = scope.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.StartsWith("&Load for "));
				axis.ShowDropDown();
				axis.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "&Path Planner").PerformClick();
				scope.HideDropDown();
				Application.DoEvents();
				var control = Field<Melbenex.Tam.Scope.ScopeControl>(explorer, "_scopeControl");
				var page = Field<TabPage>(control, "_scopeTabPage");
				((TabControl)page.Parent).SelectedTab = page;
				Application.DoEvents();
				var grid = Field<DataGridView>(control, "_plotGrid");
				var name = grid.Rows[0].Cells["_plotGridNameColumn"];
				var widths = new[] { name.OwningColumn.Width, name.PreferredSize.Width };
				explorer.Topology = null;
				Assert.InRange(widths[0], widths[1], int.MaxValue);
			}
		}

		/// <summary>A register grid of more than one hundred values keeps showing them on every refresh.</summary>
		[Fact]
		public void RegisterGridOfManyValuesIsReadAgainOnTheNextRefresh() {
			using (var topology = new TamTopology(null))
			using (var cache = new RegisterGridCache()) {
				var floats = ((Melbenex.Tam.Rlid17.Register)SimulatedSystem.Boot(topology).Register).Application.Parameters.Floats;
				cache.CreateRegisterLists(floats, floats.Cast<IRegisterComponent>().ToList());
				cache.ReadRowValues();
				Assert.Equal(256, cache.PopValues()[0].Count);
				cache.ReadRowValues();
				Assert.Equal(256, cache.PopValues()[0]?.Count);
			}
		}

		/// <summary>A failure whose message has braces is shown with its message as it is.</summary>
		[Fact]
		public void FailureWithBracesInItsMessageIsShown() {
			var shown = new List<string>();
			using (var form = new Form())
			using (var watch = new System.Windows.Forms.Timer { Interval = 100 }) {
				// Closes the message box, keeping its text.
				watch.Tick += (sender, e) => {
					foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) {
						shown.Add(Field<string>(box, "msgbox_text"));
						box.Close();
					}
				};
				watch.Start();
				form.Show();
				Melbenex.Windows.Forms.FormsExtensions.ShowFailure(form, "Loading", new Exception("Unexpected element {Axis}."));
				Assert.Equal(new[] { "Unexpected element {Axis}." }, shown);
			}
		}

		/// <summary>The setup protection password is the one entered in the credential dialog's password box.</summary>
		[Fact]
		public void SetupProtectionPasswordIsTheEnteredPassword() {
			using (var protector = new SetupProtector())
			using (var watch = new System.Windows.Forms.Timer { Interval = 100 }) {
				// Fills in the credential dialog and confirms it.
				watch.Tick += (sender, e) => {
					foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Melbenex_TamUI_SetupProtection").ToList()) {
						var boxes = dialog.Controls[0].Controls.OfType<TextBox>().ToList();
						boxes[0].Text = "operator";
						boxes[1].Text = "secret";
						dialog.DialogResult = DialogResult.OK;
					}
				};
				watch.Start();
				var args = new object[] { null };
				Assert.True((bool)typeof(SetupProtector).GetMethod("TryGetPassword", Any).Invoke(protector, args));
				Assert.Equal("secret", args[0]);
			}
		}
	}
}
