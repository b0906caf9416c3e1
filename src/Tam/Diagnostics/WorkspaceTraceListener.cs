/*
 * Writes trace output to a circular log file named after the listener in the current workspace's
 * log folder, and reopens the file in the new folder when the workspace changes.
 */
namespace Melbenex.Diagnostics {
	using Melbenex.Configuration;

	using System.IO;

	sealed class WorkspaceTraceListener : CircularFileTraceListener {
		readonly string name;

		public WorkspaceTraceListener(string name)
		  : base(GetWorkspaceLogPath(name)) {
			this.name = name;
			Workspace.Changed += OnWorkspaceChanged;
		}

		protected override void Dispose(bool disposing) {
			// Unsubscribing stops the static Changed event from keeping this disposed listener
			// reachable and reinitializing it.
			Workspace.Changed -= OnWorkspaceChanged;
			base.Dispose(disposing);
		}

		static string GetWorkspaceLogPath(string name) {
			return Path.Combine(Workspace.Current.LogPath, name + ".log");
		}

		void OnWorkspaceChanged(object sender, WorkspaceEventArgs e) {
			Initialize(GetWorkspaceLogPath(name));
		}
	}
}
