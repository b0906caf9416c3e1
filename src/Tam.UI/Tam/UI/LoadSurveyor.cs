using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Security;
using System.Windows.Forms;
using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.UI.Properties;

namespace Melbenex.Tam.UI {
	/// <summary>
	/// Provides Load methods for configurations and tables.
	/// </summary>
	public static class LoadSurveyor {
		/// <summary>
		/// Returns null when the user cancels; a chosen file's folder becomes the remembered last
		/// path for this type.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		static string ShowLoadDialog<TConfiguration>(string proposedFileName)
			where TConfiguration : class, IApplicableConfiguration, new() {
			string result = null;
			using (FileDialog dialog = new OpenFileDialog()) {
				var formatAndFilter = SaveDialog.ReflectExtensionAndFilter(typeof(TConfiguration));
				// The proposed name gets the extension the configuration type reflects.
				dialog.FileName = SaveDialog.ProposeFileName(proposedFileName, typeof(TConfiguration)) + "." + formatAndFilter.Key;
				dialog.DefaultExt = formatAndFilter.Key;
				dialog.Filter = formatAndFilter.Value;
				dialog.RestoreDirectory = true;
				dialog.CustomPlaces.Add(new FileDialogCustomPlace(Settings.Instance.GetDefaultPath(typeof(TConfiguration))));
				dialog.InitialDirectory = Settings.Instance.GetLastPath(typeof(TConfiguration));
				if (dialog.ShowDialog() == DialogResult.OK) {
					result = dialog.FileName;
					Settings.Instance.SetLastPath(typeof(TConfiguration), Path.GetDirectoryName(result));
				}
			}
			return result;
		}

		/// <summary>
		/// Returns true when there are no unsaved changes or the user accepts losing them; No is
		/// the default button.
		/// </summary>
		static bool ShowPendingModificationBoxIfNecessary(ITamNode tamNode) {
			var treeNode = tamNode.Tag as TamExplorerTreeNode;
			return
				treeNode == null ||
				!treeNode.IsModified ||
				MessageBox.Show(
					string.Format(CultureInfo.CurrentCulture, Resources.PendingModificationsMessage, "probably be overwritten"),
					Resources.PendingModificationsTitle,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button2
				) == DialogResult.Yes;
		}

		/// <summary>
		/// Loads always target the topology root, so any child node is walked up first.
		/// </summary>
		static ITamNode NavigateToRoot(ITamNode node) {
			while (node.ParentNode != null) node = node.ParentNode;
			return node;
		}

		/// <summary>
		/// Passing a null path makes Load show the open-file dialog.
		/// </summary>
		static bool LoadInternal(ITamNode tamNode, bool autoStart, bool autoComplete, Form mainForm) {
			tamNode = NavigateToRoot(tamNode);
			return
				ShowPendingModificationBoxIfNecessary(tamNode) &&
				Load<TamTopologyConfiguration>(null, tamNode, autoStart, autoComplete, mainForm, false);
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		static bool LoadInternal(string path, ITamNode tamNode, bool autoStart, bool autoComplete, Form mainForm, bool forceOverride) {
			tamNode = NavigateToRoot(tamNode);
			return
				ShowPendingModificationBoxIfNecessary(tamNode) &&
				Load<TamTopologyConfiguration>(path, tamNode, autoStart, autoComplete, mainForm, forceOverride);
		}

		/// <summary>
		/// Begins to load configuration from the specified XML file.
		/// </summary>
		/// <param name="path">XML file to load.</param>
		/// <param name="configuredInstance">An instance on which to verify the match.</param>
		/// <param name="autoStart">Whether to autostart.</param>
		/// <param name="autoComplete">Whether to autocomplete.</param>
		/// <param name="mainForm">The main-form of the application.</param>
		/// <param name="forceOverride"> Whether to force override</param>
		/// <returns><c>true</c> if the configuration was successfully loaded; <c>false</c> otherwise.</returns>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		internal static bool Load<TConfiguration>(
			string path,
			object configuredInstance,
			bool autoStart,
			bool autoComplete,
			Form mainForm,
			bool forceOverride
		)
			where TConfiguration : class, IApplicableConfiguration, new() {
			if (string.IsNullOrEmpty(path)) {
				// An empty path opens the file dialog; if the user cancels, the result is false
				// without loading.
				return
					!string.IsNullOrEmpty(path = ShowLoadDialog<TConfiguration>(null)) &&
					Load<TConfiguration>(path, configuredInstance, autoStart, autoComplete, mainForm, forceOverride);
				}
			using (var surveyor = new LoadSurveyor<TConfiguration>(path, configuredInstance, mainForm) { ForceOverride = forceOverride }) {
				return surveyor.LoadInternal(autoStart, autoComplete);
			}
		}

		/// <summary>
		/// Begins to load configuration from the specified XML file.
		/// </summary>
		/// <param name="tamNode">An instance on which to verify the match.</param>
		/// <param name="autoStart">Whether to autostart.</param>
		/// <param name="autoComplete">Whether to autocomplete.</param>
		/// <param name="mainForm">The main-form of the application.</param>
		/// <returns><c>true</c> if the configuration was successfully loaded; <c>false</c> otherwise.</returns>
		[Obsolete("The autoComplete argument was removed, true is always used.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool Load(ITamNode tamNode, bool autoStart, bool autoComplete, Form mainForm) {
			return LoadInternal(tamNode, autoStart, autoComplete, mainForm);
		}

		/// <summary>
		/// Begins to load configuration from the specified XML file.
		/// </summary>
		/// <param name="tamNode">An instance on which to verify the match.</param>
		/// <param name="autoStart">Whether to autostart.</param>
		/// <param name="mainForm">The main-form of the application.</param>
		/// <returns><c>true</c> if the configuration was successfully loaded; <c>false</c> otherwise.</returns>
		public static bool Load(ITamNode tamNode, bool autoStart, Form mainForm) {
			return LoadInternal(tamNode, autoStart, true, mainForm);
		}

		/// <summary>
		/// Begins to load configuration from the specified XML file.
		/// </summary>
		/// <param name="path">XML file to load.</param>
		/// <param name="tamNode">An instance on which to verify the match.</param>
		/// <param name="autoStart">Whether to autostart.</param>
		/// <param name="autoComplete">Whether to autocomplete.</param>
		/// <param name="mainForm">The main-form of the application.</param>
		/// <returns><c>true</c> if the configuration was successfully loaded; <c>false</c> otherwise.</returns>
		[Obsolete("The autoComplete argument was removed, true is always used.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool Load(string path, ITamNode tamNode, bool autoStart, bool autoComplete, Form mainForm) {
			return LoadInternal(path, tamNode, autoStart, autoComplete, mainForm, false);
		}

		/// <summary>
		/// Begins to load configuration from the specified XML file.
		/// </summary>
		/// <param name="path">XML file to load.</param>
		/// <param name="tamNode">An instance on which to verify the match.</param>
		/// <param name="autoStart">Whether to autostart.</param>
		/// <param name="mainForm">The main-form of the application.</param>
		/// <returns><c>true</c> if the configuration was successfully loaded; <c>false</c> otherwise.</returns>
		public static bool Load(string path, ITamNode tamNode, bool autoStart, Form mainForm) {
			return LoadInternal(path, tamNode, autoStart, true, mainForm, false);
		}

		/// <summary>
		/// Begins to load configuration from the specified XML file.
		/// </summary>
		/// <param name="path">XML file to load.</param>
		/// <param name="tamNode">An instance on which to verify the match.</param>
		/// <param name="autoStart">Whether to autostart.</param>
		/// <param name="autoComplete">Whether to autocomplete.</param>
		/// <param name="mainForm">The main-form of the application.</param>
		/// <param name="forceOverride"> Whether to force override</param>
		/// <returns><c>true</c> if the configuration was successfully loaded; <c>false</c> otherwise.</returns>
		[Obsolete("The autoComplete argument was removed, true is always used.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static bool Load(string path, ITamNode tamNode, bool autoStart, bool autoComplete, Form mainForm, bool forceOverride) {
			return LoadInternal(path, tamNode, autoStart, autoComplete, mainForm, forceOverride);
		}

		/// <summary>
		/// Begins to load configuration from the specified XML file.
		/// </summary>
		/// <param name="path">XML file to load.</param>
		/// <param name="tamNode">An instance on which to verify the match.</param>
		/// <param name="autoStart">Whether to autostart.</param>
		/// <param name="mainForm">The main-form of the application.</param>
		/// <param name="forceOverride"> Whether to force override</param>
		/// <returns><c>true</c> if the configuration was successfully loaded; <c>false</c> otherwise.</returns>
		public static bool Load(string path, ITamNode tamNode, bool autoStart, Form mainForm, bool forceOverride) {
			return LoadInternal(path, tamNode, autoStart, true, mainForm, forceOverride);
		}
	}
}
