/*
 * Property-grid editors for choosing a folder through a modal folder browser, plus two variants
 * that store the result relative to a base path. The base editor keeps one dialog per editor
 * instance, created on first use. The workspace folder variant seeds the dialog with the current
 * value resolved against the workspace, and remembers the choice as the last path for its artifact
 * type.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms.Design;

namespace Melbenex.Tam.UI.Design {
    using Configuration = Melbenex.Configuration;

    internal class FolderNameEditor : UITypeEditor {
        Ookii.Dialogs.WinForms.VistaFolderBrowserDialog _folderBrowser;

        /// <summary>
        /// <see cref="UITypeEditor.EditValue(ITypeDescriptorContext, IServiceProvider, object)"/>
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
            var folderBrowser = FolderBrowser;
            // Cancelling leaves the value untouched.
            if (folderBrowser.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return value;
            }
            return folderBrowser.SelectedPath;
        }

        /// <summary>
        /// Created lazily once per editor and then reused, so later edits work on the same dialog
        /// object and its settings.
        /// </summary>
        protected Ookii.Dialogs.WinForms.VistaFolderBrowserDialog FolderBrowser
            => _folderBrowser ??
                (_folderBrowser = new Ookii.Dialogs.WinForms.VistaFolderBrowserDialog {
                    ShowNewFolderButton = false,
                    UseDescriptionForTitle = true
                });

        /// <summary>
        /// <see cref="UITypeEditor.GetEditStyle(ITypeDescriptorContext)"/>
        /// </summary>
        public sealed override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;
    }

    internal sealed class WorkspaceRelativeFolderEditor<TArtifact>: FolderNameEditor {
        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
            string workspacePath = Configuration.Workspace.Current.TamWorkspacePath;
            Ookii.Dialogs.WinForms.VistaFolderBrowserDialog folderBrowser = FolderBrowser;
            // A null or non-string value starts the browser at the workspace folder itself.
            folderBrowser.SelectedPath = Melbenex.IO.PathUtils.Combine(workspacePath, value as string ?? string.Empty);
            string newFolder = base.EditValue(context, provider, value) as string;
            // A rooted selection goes through GetRelativePath with the workspace path. A
            // non-rooted one, including the original value returned on cancel, passes as it is.
            string newConfiguration = Path.IsPathRooted(newFolder)
                ? Melbenex.IO.PathUtils.GetRelativePath(newFolder, workspacePath)
                : newFolder;
            // The last path is stored only when the result differs from the incoming value.
            if (!Equals(value, newConfiguration)) {
                Properties.Settings.Instance.SetLastPath(typeof(TArtifact), newConfiguration);
            }
            return newConfiguration;
        }
    }

    internal sealed class WorkspaceRelativeArtifactFileNameEditor<TArtifact>: WorkspaceArtifactFileNameEditor<TArtifact> {
        /// <summary>
        /// <see cref="FileNameEditor.EditValue(ComponentModel.ITypeDescriptorContext, IServiceProvider, object)"/>
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
            string newConfiguration = base.EditValue(context, provider, value) as string;
            // Rooted file names are made relative to the artifact type's default path rather than
            // the workspace.
            return Path.IsPathRooted(newConfiguration)
                ? Melbenex.IO.PathUtils.GetRelativePath(newConfiguration,
                    Properties.Settings.Instance.GetDefaultPath(typeof(TArtifact)))
                : newConfiguration;
        }
    }
}
