/*
 * Lets the user repair a Tama node whose binary is missing. The mismatch's detail message is shown
 * above the designer's instructions. Choose hides the form and opens a file dialog. The dialog
 * starts in the folder of the current path if that folder exists. The chosen path is then stored
 * in the configuration. Remove clears the path. Both close the form with OK, and TamaResolver
 * reports OK as resolved.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Media;
using System.Windows.Forms;

using Ookii.Dialogs.WinForms;

using Melbenex.Configuration;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.UI.Design;


namespace Melbenex.Tam.UI
{
    /// <summary>A form that lets the user select a new location for the Tama component File.</summary>
    sealed partial class TamaResolverForm : ExtendedForm
    {
        private readonly TamaNodeConfiguration _configuration;

        /// <summary>Creates the resolver form.</summary>
        public TamaResolverForm(TamConfigurationMatchException ex)
        {
            InitializeComponent();
            // The designer text begins with two line breaks, so the instructions follow the detail
            // message after a blank line.
            _textBoxExplanation.Text = ex.DetailMessage + _textBoxExplanation.Text;
            _configuration = (TamaNodeConfiguration)ex.Configuration;
        }

        private void OnButtonChooseClick(object sender, EventArgs e)
        {
            // Dropping TopMost and hiding keeps this form from covering the file dialog.
            TopMost = false;
            Hide();

            WorkspaceArtifactFileNameEditor<TamaNode>.PrepareOpenFileDialog(_openFileDialog);
            string initialDirectory;
            try { initialDirectory = Path.GetDirectoryName(_configuration.AbsoluteTamaAssemblyPath); }
            catch(ConfigurationException) { initialDirectory = null; }
            if (Directory.Exists(initialDirectory))
                _openFileDialog.InitialDirectory = initialDirectory;
            var result = _openFileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                WorkspaceArtifactFileNameEditor<TamaNode>.FinishFileSelection(_openFileDialog.FileName);

                try
                {
                    _configuration.TamaAssemblyPath = _openFileDialog.FileName;
                    Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Chose new {0} for {1}.", _configuration, _configuration.Parent.Address), "Resolve");
                    // Closes the modal form, since it is shown with ShowDialog.
                    DialogResult = DialogResult.OK;
                }
                catch(TamException)
                {
                    // A TamException from the setter rejects the file, so the form comes back for
                    // another choice.
                    DialogResult = DialogResult.None;
                    Show();
                    TopMost = true;
                }
            }
            else
            {
                DialogResult = DialogResult.None;
                Show();
                TopMost = true;
            }
        }

        private void OnButtonRemoveClick(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Removed {0} from {1}.", _configuration, _configuration.Parent.Address), "Resolve");
            // The Remove button's DialogResult is OK, so the form closes after the path is
            // cleared.
            _configuration.TamaAssemblyPath = null;
        }

        protected override void OnShown(EventArgs e)
        {
            _textBoxExplanation.DeselectAll();
            SystemSounds.Exclamation.Play();
            base.OnShown(e);
        }
    }
}
