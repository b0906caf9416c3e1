/*
 * Holds two property-grid editors. DropDownEditor shows a type's standard values in a drop-down
 * list box and returns the item the user commits. WorkspaceArtifactFileNameEditor specializes the
 * framework's file-name editor for the workspace artifact type given by TArtifact. Its static
 * helpers set up any file dialog's filter, title, default file name and folders from that type,
 * then record the chosen file's folder as the last path, so other code can reuse them with its own
 * dialogs.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Melbenex.Tam.UI.Design {
    using Configuration = Melbenex.Configuration;

    internal class DropDownEditor : UITypeEditor {
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) {
            return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
        }

        /// <summary>
        /// Takes the value's runtime type, or the property's declared type when the value is null.
        /// With neither, or without an editor service, the value is returned unchanged.
        /// </summary>
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
            if (provider != null) {
                var editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (editorService != null) {
                    // Determine the value type.
                    Type type = null;
                    if (value != null) {
                        type = value.GetType();
                    } else if (context != null) {
                        type = context.PropertyDescriptor.PropertyType;
                    }

                    // Show drop down list if we found the type.
                    if (type != null) {
                        using (var dropDown = new EditorDropDownListBox(context, editorService, value, type)) {
                            editorService.DropDownControl(dropDown);
                            // With a non-null starting value the selection is always taken, even
                            // if the user only closed the drop-down. For a null start it is taken
                            // only once the user committed, so dismissing keeps null.
                            if (value != null || dropDown.Committed) {
                                value = dropDown.SelectedItem;
                            }
                        }
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// List box shown inside the drop-down. Null items appear as the "(none)" text, and
        /// Committed tells whether the user actually chose something.
        /// </summary>
        private class EditorDropDownListBox : ListBox {
            private readonly IWindowsFormsEditorService _edSvc;

            internal bool Committed { get; private set; }

            internal EditorDropDownListBox(ITypeDescriptorContext context, IWindowsFormsEditorService edSvc, object value, Type type) {
                if (type == null) throw new ArgumentNullException(nameof(type));
                _edSvc = edSvc;

                // Standard values come from the type's converter. If they are not exclusive, the
                // current value is appended when missing so it can still be selected.
                var converter = TypeDescriptor.GetConverter(type);
                if (converter.GetStandardValuesSupported(context)) {
                    var values = converter.GetStandardValues(context);
                    if (values != null) {
                        foreach (object constant in values) {
                            Items.Add(ReplaceNull(constant));
                        }
                    }
                }

                value = ReplaceNull(value);
                if (!converter.GetStandardValuesExclusive(context) && !Items.Contains(value)) {
                    Items.Add(value);
                }

                // Selects the current value when it is listed, else the first item; an empty list
                // leaves nothing selected.
                if (Items.Contains(value)) {
                    SelectedItem = value;
                } else if (Items.Count > 0) {
                    SelectedIndex = 0;
                }

                SelectionMode = SelectionMode.One;
                BorderStyle = BorderStyle.None;
            }

            private static object ReplaceNull(object value) => value ?? "(none)";

            /// <summary>
            /// Created is still false while the constructor sets the initial selection, so that
            /// selection does not count as committed; later changes do.
            /// </summary>
            protected override void OnSelectedIndexChanged(EventArgs e) {
                base.OnSelectedIndexChanged(e);
                // A selection the user moves with the keyboard counts as chosen too.
                Committed |= Created;
            }

            protected override void OnClick(EventArgs e) {
                base.OnClick(e);
                // Clicking the "(none)" placeholder clears the selection, so the editor returns
                // null for it.
                var selectedItem = SelectedItem as string;
                if (selectedItem == "(none)") {
                    SelectedItem = null;
                }
                Committed = true;
                _edSvc.CloseDropDown();
            }

            protected override void OnCreateControl() {
                // Sizes the list to the item count times the item height, so every item is shown
                // at once.
                ClientSize = new System.Drawing.Size(ClientSize.Width, Items.Count * ItemHeight);
                base.OnCreateControl();
            }
        }
    }

    internal class WorkspaceArtifactFileNameEditor<TArtifact> : FileNameEditor {
        /// <summary>
        /// Picks the filter from the artifact type. Configuration and log types take their
        /// extension and filter by reflection on the artifact class, and Tama uses a fixed filter.
        /// Other types keep the dialog's existing filter.
        /// </summary>
        public static void PrepareOpenFileDialog(FileDialog dialog) {
            var artifactType = Properties.Settings.GetWorkspaceArtifactType(typeof(TArtifact));
            switch (artifactType) {
                case Configuration.WorkspaceArtifactType.TamConfiguration:
                case Configuration.WorkspaceArtifactType.ScopeConfiguration:
                case Configuration.WorkspaceArtifactType.WorkspaceConfiguration:
                case Configuration.WorkspaceArtifactType.Log:
                    var kvp = SaveDialog.ReflectExtensionAndFilter(typeof(TArtifact));
                    dialog.DefaultExt = kvp.Key;
                    dialog.Filter = kvp.Value;
                    break;
                case Configuration.WorkspaceArtifactType.Tama:
                    dialog.DefaultExt = "tama";
                    dialog.Filter = string.Format(CultureInfo.CurrentCulture, "Tama assembly files (*.{0})|*.{0}|All files (*.*)|*.*", dialog.DefaultExt);
                    break;
            }

            // Clearing the file name first means the default-name checks below always apply for
            // workspace and log artifacts.
            dialog.FileName = string.Empty;
            switch (artifactType) {
                case Configuration.WorkspaceArtifactType.TamConfiguration:
                case Configuration.WorkspaceArtifactType.ScopeConfiguration:
                    dialog.Title = "Select Configuration";
                    break;
                case Configuration.WorkspaceArtifactType.WorkspaceConfiguration:
                    dialog.Title = "Select Workspace";
                    if (string.IsNullOrEmpty(dialog.FileName)) {
                        dialog.FileName = Configuration.Workspace.DefaultWorkspaceFileName;
                    }
                    break;
                case Configuration.WorkspaceArtifactType.Tama:
                    dialog.Title = "Assign Tama Assembly File";
                    break;
                case Configuration.WorkspaceArtifactType.Log:
                    dialog.Title = "Create or Overwrite Streaming File";
                    if (string.IsNullOrEmpty(dialog.FileName)) {
                        dialog.FileName = Melbenex.Tam.Scope.GraphStreamingProperties.GetDefaultFileName();
                    }
                    break;
            }

            // Log artifacts are files to be created, so the existence check is turned off for
            // them.
            var isToSaveFile = artifactType == Configuration.WorkspaceArtifactType.Log;

            dialog.InitialDirectory = Properties.Settings.Instance.GetLastPath(typeof(TArtifact));
            dialog.CustomPlaces.Clear();
            dialog.CustomPlaces.Add(Properties.Settings.Instance.GetDefaultPath(typeof(TArtifact)));
            dialog.RestoreDirectory = true;
            // Single selection and the existence checks are set only on open dialogs; a save
            // dialog keeps its own defaults.
            var openFileDialog = dialog as System.Windows.Forms.OpenFileDialog;
            if (openFileDialog != null) {
                openFileDialog.Multiselect = false;
                dialog.CheckFileExists = !isToSaveFile;
                dialog.CheckPathExists = true;
            }
        }

        /// <summary>
        /// Stores the folder of the chosen file as the next starting folder. An empty or null path
        /// leaves the setting alone.
        /// </summary>
        public static void FinishFileSelection(string path) {
            if (!string.IsNullOrEmpty(path)) {
                Properties.Settings.Instance.SetLastPath(typeof(TArtifact), Path.GetDirectoryName(path));
            }
        }

        /// <summary>
        /// <see cref="FileNameEditor.InitializeDialog(System.Windows.Forms.OpenFileDialog)"/>
        /// </summary>
        protected sealed override void InitializeDialog(System.Windows.Forms.OpenFileDialog openFileDialog) {
            // Framework defaults are applied first, then the artifact settings override them.
            base.InitializeDialog(openFileDialog);
            PrepareOpenFileDialog(openFileDialog);
        }

        /// <summary>
        /// <see cref="FileNameEditor.EditValue(ComponentModel.ITypeDescriptorContext, IServiceProvider, object)"/>
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
            // The base editor's result is recorded and returned as a string; a non-string result
            // becomes null.
            var selection = base.EditValue(context, provider, value) as string;
            FinishFileSelection(selection);
            return selection;
        }
    }
}
