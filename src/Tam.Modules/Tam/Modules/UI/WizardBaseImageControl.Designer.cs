using System.Windows.Forms;
using System.Drawing;

namespace Melbenex.Tam.Modules.UI {
  partial class WizardBaseImageControl {

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    protected System.Windows.Forms.Label labelDescription;
    protected System.Windows.Forms.Panel panelImage;
    private System.Windows.Forms.Panel panelDescription;
    protected NavigatorControl navigatorControl;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.panelDescription = new System.Windows.Forms.Panel();
      this.labelDescription = new System.Windows.Forms.Label();
      this.panelImage = new System.Windows.Forms.Panel();
      this.navigatorControl = new NavigatorControl();
      this.panelDescription.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelDescription
      // 
      this.panelDescription.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panelDescription.Controls.Add(this.labelDescription);
      this.panelDescription.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelDescription.Location = new System.Drawing.Point(0, 0);
      this.panelDescription.Name = "panelDescription";
      this.panelDescription.Size = new System.Drawing.Size(495, 48);
      this.panelDescription.TabIndex = 12;
      // 
      // labelDescription
      // 
      this.labelDescription.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelDescription.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (51)))), ((int) (((byte) (153)))));
      this.labelDescription.Location = new System.Drawing.Point(0, 0);
      this.labelDescription.Name = "labelDescription";
      this.labelDescription.Size = new System.Drawing.Size(491, 44);
      this.labelDescription.TabIndex = 20;
      this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.labelDescription.Text = "Select ...";
      // 
      // panelImage
      // 
      this.panelImage.BackgroundImage = global::Melbenex.Tam.Modules.Properties.Resources.Brand_Logo_63x64;
      this.panelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.panelImage.Dock = System.Windows.Forms.DockStyle.Left;
      this.panelImage.Location = new System.Drawing.Point(0, 48);
      this.panelImage.Name = "panelImage";
      this.panelImage.Size = new System.Drawing.Size(126, 279);
      this.panelImage.TabIndex = 16;
      // 
      // navigatorControl
      // 
      this.navigatorControl.BackColor = SystemColors.InactiveCaptionText;
      this.navigatorControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.navigatorControl.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.navigatorControl.Location = new System.Drawing.Point(0, 327);
      this.navigatorControl.Name = "navigatorControl";
      this.navigatorControl.Size = new System.Drawing.Size(495, 33);
      this.navigatorControl.TabIndex = 13;
      // 
      // WizardBaseImageControl
      // 
      this.BackColor = Color.Transparent;
      this.Controls.Add(this.panelImage);
      this.Controls.Add(this.navigatorControl);
      this.Controls.Add(this.panelDescription);
      this.Name = "WizardBaseImageControl";
      this.Size = new System.Drawing.Size(495, 360);
      this.panelDescription.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
