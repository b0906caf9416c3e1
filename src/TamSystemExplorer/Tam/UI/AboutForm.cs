using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ookii.Dialogs.WinForms;
using Melbenex.Tam;
using Melbenex.Tam.UI.Explorer.Properties;
using Melbenex.Windows.Forms;
using System.Text;

namespace Melbenex.Tam.UI
{
  internal sealed partial class AboutForm : ExtendedForm
  {
    public AboutForm()
    {
      InitializeComponent();

      var customAttributes = typeof(TamSystem).Assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
      // Without the attribute the label is blanked rather than showing its designer suffix alone.
      if (customAttributes.Length > 0)
        copyrightLabel.Text = ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright + copyrightLabel.Text;
      else
        copyrightLabel.Text = string.Empty;

      var sourceText = Resources.ChangeLog;
      const int maxLineLength = 90;
      // Wraps change-log lines longer than 90 characters at spaces; continuation lines get a
      // 7-space indent.
      var lines = sourceText.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
      // Extra capacity roughly covers the added line breaks and indents.
      var buffer = new StringBuilder(sourceText.Length + lines.Length * 4);
      foreach (var line in lines)
        if (line.Length > maxLineLength)
        {
          // Each space splits, so a run of spaces gives empty words; inner runs are rebuilt, but
          // leading ones vanish because nothing is added to an empty buffer.
          var words = line.Split(' ');
          var outputBuffer = new StringBuilder(line.Length);
          for (var j = 0; j < words.Length; j++)
          {
            var word = words[j];
            // With >=, a wrapped line stays below 90 characters, e.g. 85 chars plus a 5-letter
            // word breaks first.
            if (outputBuffer.Length + word.Length >= maxLineLength)
            {
              // A first word of 90 or more characters still hits this branch, so an empty line is
              // emitted before it.
              buffer.AppendLine(outputBuffer.ToString());
              // The indent goes into the output, not into outputBuffer, so the width check ignores
              // it; a continuation line can show up to 96 characters (7 + 89).
              buffer.Append(' ', 7);
              outputBuffer.Remove(0, outputBuffer.Length);
            }
            if (outputBuffer.Length > 0)
              outputBuffer.Append(' ');
            outputBuffer.Append(word);
          }
          // The last partial line is never flushed inside the loop, so it is written here.
          buffer.AppendLine(outputBuffer.ToString());
        }
        else
          buffer.AppendLine(line);

      textBoxChangeLog.Text = buffer.ToString();
    }

    /// <summary>
    /// Resolved once from the assembly's location, pointing at its Resources/License subfolder.
    /// </summary>
    private static readonly string LicenseDir = Path.Combine(typeof(AboutForm).Assembly.GetPath(), Path.Combine("Resources", "License"));

    /// <summary>
    /// The version is read once, when the class is first used, and is built into the expected PDF
    /// name.
    /// </summary>
    private static readonly string ReleaseNotesPath =
      Path.Combine(TamSystemExplorer.DocumentationDir,
        "Software",
        FormattableString.Invariant($"SWNET_TamSystemExplorerReleaseNotes-{TamSystemExplorer.GetVersion()}_EP001.pdf"));

    private static readonly string ApiReleaseNotesPath =
      Path.Combine(TamSystemExplorer.DocumentationDir,
        "Software",
        FormattableString.Invariant($"SWNET_TamApiReleaseNotes-{TamSystemExplorer.GetVersion()}_EP001.pdf"));

    public string VersionText
    {
      get => versionTextBox.Text;
      set => versionTextBox.Text = value;
    }

    private void OnNotesButtonClick(object sender, EventArgs e) => TamSystemExplorer.OpenWorkspaceAsset(this, ReleaseNotesPath);
    private void OnApiNotesButtonClick(object sender, EventArgs e) => TamSystemExplorer.OpenWorkspaceAsset(this, ApiReleaseNotesPath);
    private void OnPartsButtonClick(object sender, EventArgs e) => TamSystemExplorer.OpenWorkspaceAsset(this, LicenseDir);

    private void OnOkButtonClick(object sender, EventArgs e) => Close();

    private void OnCopyButtonClick(object sender, EventArgs e) => Clipboard.SetText(typeof(TamSystem).Assembly.FullName + Environment.NewLine + VersionText);

    protected override void OnLoad(EventArgs e) => base.OnLoad(e);

    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
      // The change log uses a fixed-width font so the 7-space indent of wrapped lines lines up.
      textBoxChangeLog.ScaleFont(new System.Drawing.FontFamily("Consolas"), 1, System.Drawing.FontStyle.Regular);
      headerLabel.ScaleFont(2.25f, System.Drawing.FontStyle.Bold);
    }
  }
}
