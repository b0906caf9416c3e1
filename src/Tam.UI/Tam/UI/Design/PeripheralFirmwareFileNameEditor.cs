/*
 * Property-grid editor that picks a firmware file with an open-file dialog. The caller can steer
 * the starting folder by offering a StringDictionary service that holds the path key. The dialog
 * is created and configured on the first edit, reused afterwards, and released by Dispose. The
 * chosen or unchanged value always passes through the base editor's EditValue.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Melbenex.Tam.UI.Properties;

namespace Melbenex.Tam.UI.Design {
    /// <summary>
    /// Provides an editor for a peripheral firmware file name.
    /// </summary>
    public sealed class PeripheralFirmwareFileNameEditor : UITypeEditor, System.IDisposable {
        /// <summary>
        /// The expected key in <see cref="StringDictionary"/> containing the information about the path to look for firmware files.
        /// </summary>
        public const string PERIPHERAL_FIRMWARE_PATH_KEY = "PeripheralFirmwarePath";
        private OpenFileDialog _openFileDialog;

        /// <summary>
        /// Configures a single-file, existence-checked dialog filtered to srec files, with the
        /// firmware artifact's default folder as a custom place.
        /// </summary>
        private static void InitializeDialog(OpenFileDialog openFileDialog) {
            var settings = Properties.Settings.Instance;
            openFileDialog.CheckFileExists = true;
            openFileDialog.DefaultExt = "srec";
            openFileDialog.Filter = string.Format(CultureInfo.CurrentCulture, "Firmware Files (*.{0})|*.{0}", openFileDialog.DefaultExt);
            openFileDialog.Multiselect = false;
            openFileDialog.Title = "Select Feasible Peripheral Firmware File";
            // EditValue overwrites this initial directory on every edit.
            openFileDialog.InitialDirectory = settings.GetLastPath(Melbenex.Firmware.FirmwareFileQuery.DefaultSettingsArtifactType);
            openFileDialog.CustomPlaces.Clear();
            openFileDialog.CustomPlaces.Add(settings.GetDefaultPath(Melbenex.Firmware.FirmwareFileQuery.DefaultSettingsArtifactType));
            openFileDialog.RestoreDirectory = true;
        }

        /// <summary>
        /// <see cref="UITypeEditor.GetEditStyle(ITypeDescriptorContext)"/>
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Brings up interface to edit the specified artifact.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value) {
            // Without a provider or an editor service, no dialog opens and the value passes
            // through unchanged.
            if (provider != null) {
                string basePath = null;
                var dictionary = provider.GetService(typeof(StringDictionary)) as StringDictionary;
                if (dictionary != null) {
                    basePath = dictionary[PERIPHERAL_FIRMWARE_PATH_KEY];
                }
                var editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                if (editorService != null) {
                    if (_openFileDialog == null) {
                        _openFileDialog = new OpenFileDialog();
                        InitializeDialog(_openFileDialog);
                    }
                    // A missing dictionary or key gives an empty initial directory instead of the
                    // remembered last path.
                    _openFileDialog.InitialDirectory = basePath ?? string.Empty;
                    var text = value as string;
                    // Non-string values leave the previous file name in the dialog.
                    if (text != null) {
                        _openFileDialog.FileName = text;
                    }
                    // Cancelling keeps the incoming value.
                    if (_openFileDialog.ShowDialog() == DialogResult.OK) {
                        value = _openFileDialog.FileName;
                    }
                }
            }
            return base.EditValue(context, provider, value);
        }

        /// <summary>
        /// <see cref="System.IDisposable.Dispose"/>
        /// </summary>
        public void Dispose() {
            // Calling this before any edit does nothing, since no dialog exists yet.
            _openFileDialog?.Dispose();
        }
    }
}
