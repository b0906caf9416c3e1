using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security;

namespace Melbenex.Tama.Compiler.MSBuild {

	/// <summary>
	/// Retrieves the Tama workspace directory containing a given path.
	/// </summary>
	public sealed class RetrieveWorkspace: Microsoft.Build.Utilities.Task {

		/// <summary>
		/// Path of a file or directory within the workspace.
		/// </summary>
		[Microsoft.Build.Framework.Required]
		public string Path { get; set; }

		/// <summary>
		/// Gets the workspace directory, or <see langword="null"/> if none was found.
		/// </summary>
		[Microsoft.Build.Framework.Output]
		public string WorkspaceDirectory { get; private set; }

		void LogVerbose(string message) {
			Log.LogMessage(Microsoft.Build.Framework.MessageImportance.Normal, message);
		}

		/// <summary>
		/// Performs the build action of this task.
		/// </summary>
		public override bool Execute() {
			// Cleared first, so a task instance that runs twice does not report an earlier result.
			WorkspaceDirectory = null;
			var possibleWorkspace = Path;
			if (possibleWorkspace != null) {
				DirectoryInfo current;
				// A file path starts the search at its folder; a directory path starts at the
				// directory itself. A path that does not exist leaves the output null and still
				// counts as success.
				if (File.Exists(possibleWorkspace)) {
					try {
						current = new FileInfo(possibleWorkspace).Directory;
					} catch (Exception ex) when (ex is PathTooLongException || ex is UnauthorizedAccessException || ex is SecurityException) {
						current = null;
						Log.LogErrorFromException(ex);
					}
				} else if(Directory.Exists(possibleWorkspace)) {
					try {
						current = new DirectoryInfo(possibleWorkspace);
					} catch (Exception ex) when (ex is PathTooLongException || ex is SecurityException) {
						current = null;
						Log.LogErrorFromException(ex);
					}
				} else {
					current = null;
				}
				
				if (current != null)
					// ReSharper disable once LoopVariableIsNeverChangedInsideLoop
					while (WorkspaceDirectory == null && current != null) {
						try {
							if (current.GetFiles("*.TAMws", SearchOption.TopDirectoryOnly).Length > 0)
								WorkspaceDirectory = current.FullName;
							else
								current = current.Parent;
						} catch (DirectoryNotFoundException ex) {
							current = null;
							Log.LogErrorFromException(ex);
						} catch (SecurityException ex) {
							current = null;
							Log.LogErrorFromException(ex);
						}
					}
			}

			return !Log.HasLoggedErrors;
		}
	}
}
