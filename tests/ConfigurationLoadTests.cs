using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melbenex.Tam;
using Melbenex.Tam.Modules;
using Melbenex.Tam.Registers;
using Melbenex.Tam.UI;
using Xunit;
using static Melbenex.Tests.ExplorerTests;
using static Melbenex.Tests.SimulatedSystem;

namespace Melbenex.Tests {
	/// <summary>
	/// The explorer's control on a form, as the explorer shows it, loads into the booted simulated system a TAM
	/// configuration that it saved while the Axis module was attached.
	/// </summary>
	public class ConfigurationLoadTests {
		const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		const string VelocityMaximum = "AxisParameters.PathPlannerVelocityMaximum";

		/// <summary>Presses Start where a load's progress dialog waits for it; closes one whose load failed and returns its log.</summary>
		static string AnswerProgressDialogs() {
			string failedLoad = null;
			foreach (var dialog in Application.OpenForms.OfType<ProgressDialog>().ToList()) {
				var log = ((RichTextBox)typeof(ProgressDialog).GetField("_richTextBox", Any).GetValue(dialog)).Text;
				if (log.Contains("The operation failed.")) {
					failedLoad = log;
					dialog.Close();
				} else if (log.Contains("Press start to apply.")) {
					ExplorerMonoTests.Field<Button>(dialog, "_buttonStart").PerformClick();
				}
			}
			return failedLoad;
		}

		[Fact]
		public void SavedConfigurationLoadsBackWithTheAxisModuleAttached() {
			var savedPath = Path.Combine(Path.GetTempPath(), "cfgload-" + Guid.NewGuid().ToString("N") + ".TAMcfg");
			// The scope would load the newest scope configuration auto-saved in the shared workspace after each load.
			var restoreScope = Prefer(typeof(TamTreeView).Assembly, "Melbenex.Tam.UI.Properties.Settings", "ScopeAutoLoadEnabled", false);
			var restorePath = Prefer(typeof(TamTopology).Assembly, "Melbenex.Properties.Settings", "TamConfigurationPath", ConfigurationPath);
			string failedLoad = null;
			using (var topology = new TamTopology(null))
			using (var form = new Form())
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill })
			using (var watch = new Timer { Interval = 100 }) {
				// A load that fails leaves its progress dialog open for the user; its log is kept and the dialog closed.
				watch.Tick += (s, a) => failedLoad = AnswerProgressDialogs() ?? failedLoad;
				watch.Start();
				try {
					var device = Boot(topology);
					var pathPlannerCommit = Find<ITamReadonlyRegister<bool>>(device.Axes[0].Register, "CommitSwitch", "PathPlanner");
					form.Controls.Add(explorer);
					form.Show();
					explorer.Topology = topology;
					Application.DoEvents();
					var tree = explorer.TreeView;
					// TamTreeView.LoadConfigurationAfterBootAsync: the explorer's load of the preferred configuration file.
					Action<string> load = path => {
						Prefer(typeof(TamTopology).Assembly, "Melbenex.Properties.Settings", "TamConfigurationPath", path);
						((Task)typeof(TamTreeView).GetMethod("LoadConfigurationAfterBootAsync", Any).Invoke(tree, new object[] { topology })).GetAwaiter().GetResult();
						Assert.True(failedLoad == null, failedLoad);
						// The load's commit handshake passes over the path planner's commit switch: the drive takes the loaded path planner parameters
						// over in its next cycle (up to 100 ms later in the simulation) and then resets it; a save before that holds the old values.
						SubscriptionTests.WaitFor(() => !pathPlannerCommit.Read());
					};
					load(ConfigurationPath);
					var module = Assert.IsType<Axis>(device.Module);
					// The station is selected, so its periphery fills the detail pages while they show its general page.
					tree.SelectedTamNode = device.Station;
					Application.DoEvents();

					topology.Save(savedPath);
					var velocityMaximum = Find<ITamRegister<float>>(device.Axes[0].Register, VelocityMaximum);
					var saved = velocityMaximum.Read();
					velocityMaximum.Write(saved + 1);
					velocityMaximum.Commit();
					load(savedPath);

					Assert.Equal(saved, velocityMaximum.Read());
					Assert.Same(module, device.Module);
					Assert.Contains(module, device.Nodes.OfType<TamModule>());
				} finally {
					explorer.Topology = null;
					restorePath();
					restoreScope();
					File.Delete(savedPath);
				}
			}
		}

		[Fact]
		public void ParametersPageOpenedAfterALoadShowsTheLoadedEncoderType() {
			var savedPath = Path.Combine(Path.GetTempPath(), "cfgload-" + Guid.NewGuid().ToString("N") + ".TAMcfg");
			var restoreScope = Prefer(typeof(TamTreeView).Assembly, "Melbenex.Tam.UI.Properties.Settings", "ScopeAutoLoadEnabled", false);
			var restorePath = Prefer(typeof(TamTopology).Assembly, "Melbenex.Properties.Settings", "TamConfigurationPath", ConfigurationPath);
			using (var topology = new TamTopology(null))
			using (var form = new Form { Width = 1200, Height = 900 })
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill }) {
				try {
					var device = Boot(topology);
					ExplorerMonoTests.Show(form, explorer, topology);
					Application.DoEvents();
					Action<string> load = path => {
						Prefer(typeof(TamTopology).Assembly, "Melbenex.Properties.Settings", "TamConfigurationPath", path);
						((Task)typeof(TamTreeView).GetMethod("LoadConfigurationAfterBootAsync", Any).Invoke(explorer.TreeView, new object[] { topology })).GetAwaiter().GetResult();
						Application.DoEvents();
					};
					load(ConfigurationPath);
					var encoder = ExplorerMonoTests.SaveWithAnalogEncoder(topology, device, savedPath);
					// The encoder's Module > View page is shown during the load; its Parameters page is opened after it.
					explorer.TreeView.SelectedTamNode = encoder;
					var pages = ExplorerMonoTests.Field<DetailPages>(explorer, "_detailPages");
					ExplorerMonoTests.ShowTab(pages, "_propertiesTabControl", "_moduleTabPage");
					ExplorerMonoTests.ShowTab(pages, "_moduleTabControl", "_moduleControlTabPage");
					Application.DoEvents();
					load(savedPath);
					ExplorerMonoTests.ShowTab(pages, "_moduleTabControl", "_parametersTabPage");
					Application.DoEvents();

					var grid = ExplorerMonoTests.Field<DataGridView>(pages, "_parametersDataGridView");
					var row = grid.Rows.Cast<DataGridViewRow>().Single(r => "Encoder Type".Equals(r.Cells[0].Value));
					Assert.Equal(Melbenex.Tam.Modules.EncoderType.Analog, row.Cells["_appliedCol"].Value);
					Assert.Equal(Melbenex.Tam.Modules.EncoderType.Analog, row.Cells["_valueCol"].Value);
				} finally {
					explorer.Topology = null;
					restorePath();
					restoreScope();
					File.Delete(savedPath);
				}
			}
		}

		/// <summary>
		/// A configuration the running system lacks a part of is loaded: the resolver dialog shows once, and its answer (mark for
		/// removal, map to the running system, remove the missing Tama binary) lets the rest of the configuration apply.
		/// </summary>
		[Theory]
		[InlineData("</TamStation>", "</TamStation><TamStation Type=\"SimulatedDrive\" LocalNodeNumber=\"1\" HardwareSerialNumber=\"1002\" />", 1)]
		[InlineData("tam://localhost/", "tam://otherhost/", 2)]
		[InlineData("<TamModule ", "<TamaNode TamaAssemblyPath=\"missing.tama\" /><TamModule ", -1)]
		public void ResolverDialogAnswersTheMismatchAndTheRestApplies(string part, string mismatching, int pick) {
			var path = Path.Combine(Path.GetTempPath(), "cfgload-" + Guid.NewGuid().ToString("N") + ".TAMcfg");
			File.WriteAllText(path, File.ReadAllText(ConfigurationPath).Replace(part, mismatching).Replace("VelocityMaximum\" Type=\"Single\" Value=\"2\"", "VelocityMaximum\" Type=\"Single\" Value=\"3\""));
			var restoreScope = Prefer(typeof(TamTreeView).Assembly, "Melbenex.Tam.UI.Properties.Settings", "ScopeAutoLoadEnabled", false);
			var restorePath = Prefer(typeof(TamTopology).Assembly, "Melbenex.Properties.Settings", "TamConfigurationPath", path);
			string failedLoad = null;
			Exception failure = null;
			var shown = 0;
			using (var topology = new TamTopology(null))
			using (var form = new Form())
			using (var explorer = new TamExplorerControl { Dock = DockStyle.Fill })
			using (var watch = new Timer { Interval = 100 }) {
				watch.Tick += (s, a) => {
					failedLoad = AnswerProgressDialogs() ?? failedLoad;
					// The first resolver dialog is answered as the user does; one that comes back is cancelled.
					var resolver = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f is MissingChildResolverForm || f is TamaResolverForm);
					if (resolver == null || !resolver.Visible || shown++ > 0) {
						resolver?.Close();
						return;
					}
					try {
						if (pick < 0) {
							resolver.Controls.OfType<Button>().Single(b => b.Name == "buttonRemove").PerformClick();
							return;
						}
						var grid = ExplorerMonoTests.Field<DataGridView>(resolver, "_mappingGridView");
						grid.CurrentCell = grid[1, 0];
						var comboBox = (ComboBox)grid.EditingControl;
						comboBox.SelectedIndex = pick;
						Assert.Equal(pick == 1 ? "<marked for removal>" : topology.Systems.Single().ShortDescriptionOrName, comboBox.Text);
						var resolve = ExplorerMonoTests.Field<Button>(resolver, "_buttonResolve");
						resolve.Focus();
						resolve.PerformClick();
					} catch (Exception exception) {
						failure = exception;
						resolver.Close();
					}
				};
				watch.Start();
				try {
					var device = Boot(topology);
					ExplorerMonoTests.Show(form, explorer, topology);
					Application.DoEvents();
					((Task)typeof(TamTreeView).GetMethod("LoadConfigurationAfterBootAsync", Any).Invoke(explorer.TreeView, new object[] { topology })).GetAwaiter().GetResult();

					Assert.Null(failure);
					Assert.True(failedLoad == null, failedLoad);
					Assert.Equal(1, shown);
					var velocityMaximum = Find<ITamRegister<float>>(device.Axes[0].Register, VelocityMaximum);
					SubscriptionTests.WaitFor(() => velocityMaximum.Read() == 3);
				} finally {
					explorer.Topology = null;
					restorePath();
					restoreScope();
					File.Delete(path);
				}
			}
		}
	}
}
