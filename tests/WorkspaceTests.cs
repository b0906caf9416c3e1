using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Melbenex.Configuration;
using Melbenex.Tam;
using Melbenex.Tam.UI;
using Ookii.Dialogs.WinForms;
using Xunit;

namespace Melbenex.Tests {
	/// <summary>File > New > Workspace… after the folder is chosen: the change that the explorer's workspace menus confirm.</summary>
	public class WorkspaceTests {
		[Fact]
		public void ChangeConfirmedWithIgnoreMakesTheNewWorkspaceCurrent() {
			var previous = Workspace.Current.WorkspaceFile;
			var context = SynchronizationContext.Current;
			var folder = Path.Combine(Path.GetTempPath(), "workspace-test-" + Guid.NewGuid().ToString("N"));
			var file = Path.Combine(folder, Workspace.DefaultWorkspaceFileName);
			try {
				using (var topology = new TamTopology(null)) {
					// The simulated system with its axis enabled, so that its Axis module is active.
					AxisTests.BootConfiguredAxis(topology, out _);
					using (var owner = new Form())
					using (var menus = new WorkspaceMenus(owner, null, () => topology))
					using (var answer = new System.Windows.Forms.Timer { Interval = 50 }) {
						owner.Controls.Add(menus);
						owner.CreateControl();
						// The window exists on this thread, as the explorer's does on its UI thread.
						var window = owner.Handle;
						// The menus ask with their task dialog "Some TAM modules are still active."; answer it with Ignore.
						var dialog = (TaskDialog)typeof(WorkspaceMenus).GetField("activeWarningDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menus);
						answer.Tick += (s, a) => {
							if (dialog.Handle != IntPtr.Zero) {
								dialog.Buttons[0].Click();
							}
						};
						answer.Start();
						// As CreateNewWorkspace does on the UI thread once the empty folder is chosen.
						owner.BeginInvoke(new Action(() => Workspace.Change(file)));
						var watch = Stopwatch.StartNew();
						while (Workspace.Current.WorkspaceFile != file && watch.Elapsed < TimeSpan.FromSeconds(10)) {
							Application.DoEvents();
							Thread.Sleep(10);
						}
					}
				}
				Assert.Equal(file, Workspace.Current.WorkspaceFile);
				Assert.True(File.Exists(file));
			} finally {
				SynchronizationContext.SetSynchronizationContext(context);
				Workspace.Change(previous);
				if (Directory.Exists(folder)) Directory.Delete(folder, true);
			}
		}
	}
}
