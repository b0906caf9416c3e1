/// <summary>
/// provides an easy way to switch between several controls.
/// </summary>
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Melbenex.Tam.Modules.UI
{
  public class NavigatorControl : UserControl
  {
    private IContainer components;
    private Button buttonHelp;
    private Button buttonOk;
    private Button buttonCancel;
    private Button buttonNext;
    private Button buttonPrevious;
    private ToolTip toolTip;

    public NavigatorControl()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    public Button ButtonHelp
    {
      get { return buttonHelp; }
    }

    public Button ButtonOk
    {
      get { return buttonOk; }
    }

    public Button ButtonCancel
    {
      get { return buttonCancel; }
    }

    public Button ButtonPrevious
    {
      get { return buttonPrevious; }
    }

    public Button ButtonNext
    {
      get { return buttonNext; }
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    [SuppressMessage("Microsoft.Design",
      "CA1021:AvoidOutParameters",
      Justification = "Generated code")]
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.buttonOk = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonPrevious = new System.Windows.Forms.Button();
      this.buttonNext = new System.Windows.Forms.Button();
      this.toolTip = new ToolTip(components);

      this.SuspendLayout();

      // Help
      this.buttonHelp.Location = new System.Drawing.Point(7, 5);
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Size = new System.Drawing.Size(65, 20);
      this.buttonHelp.TabIndex = 0;
      this.buttonHelp.Text = "&Help";
      this.toolTip.SetToolTip(this.buttonHelp, "provides a help dialog");
      this.buttonHelp.UseVisualStyleBackColor = true;
      this.buttonHelp.Visible = false;
      // Ok
      this.buttonOk.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.buttonOk.Location = new System.Drawing.Point(351, 5);
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(65, 20);
      this.buttonOk.TabIndex = 2;
      this.buttonOk.Text = "&Ok";
      this.toolTip.SetToolTip(this.buttonOk, "applies all parameters of this control and close it");
      this.buttonOk.UseVisualStyleBackColor = true;
      // Cancel
      this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.buttonCancel.Location = new System.Drawing.Point(422, 5);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(65, 20);
      this.buttonCancel.TabIndex = 1;
      this.buttonCancel.Text = "&Cancel";
      this.toolTip.SetToolTip(this.buttonCancel, "reverts all parameters of this control and close it");
      this.buttonCancel.UseVisualStyleBackColor = true;
      // Previous
      this.buttonPrevious.Location = new System.Drawing.Point(141, 5);
      this.buttonPrevious.Name = "buttonPrevious";
      this.buttonPrevious.Size = new System.Drawing.Size(56, 20);
      this.buttonPrevious.TabIndex = 4;
      this.buttonPrevious.Text = "&Previous";
      this.toolTip.SetToolTip(this.buttonPrevious, "navigates to the previous control");
      this.buttonPrevious.UseVisualStyleBackColor = true;
      // Next
      this.buttonNext.Location = new System.Drawing.Point(203, 5);
      this.buttonNext.Name = "buttonNext";
      this.buttonNext.Size = new System.Drawing.Size(56, 20);
      this.buttonNext.TabIndex = 3;
      this.buttonNext.Text = "&Next";
      this.toolTip.SetToolTip(this.buttonNext, "navigates to the next control");
      this.buttonNext.UseVisualStyleBackColor = true;
      // toolTip
      this.toolTip.ToolTipIcon = ToolTipIcon.Info;
      // NavigatorControl
      this.BackColor = SystemColors.InactiveCaptionText;
      this.BorderStyle = BorderStyle.FixedSingle;
      this.Controls.Add(this.buttonHelp);
      this.Controls.Add(this.buttonPrevious);
      this.Controls.Add(this.buttonOk);
      this.Controls.Add(this.buttonNext);
      this.Controls.Add(this.buttonCancel);
      this.Name = "NavigatorControl";
      this.Size = new System.Drawing.Size(494, 30);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
