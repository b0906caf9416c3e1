using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Melbenex.Tam;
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
	}
}
