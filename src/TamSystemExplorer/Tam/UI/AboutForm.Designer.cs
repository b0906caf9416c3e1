namespace Melbenex.Tam.UI
{
  partial class AboutForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
      this.headerLabel = new System.Windows.Forms.Label();
      this.versionTextBox = new System.Windows.Forms.TextBox();
      this.copyrightLabel = new System.Windows.Forms.Label();
      this.textBoxChangeLog = new System.Windows.Forms.TextBox();
      System.Windows.Forms.Button okButton;
      System.Windows.Forms.Button copyButton;
      System.Windows.Forms.Label labelChangeLog;
      System.Windows.Forms.Button partsButton;
      System.Windows.Forms.Button notesButton;
      System.Windows.Forms.Button tamApiNotesButton;
      okButton = new System.Windows.Forms.Button();
      copyButton = new System.Windows.Forms.Button();
      labelChangeLog = new System.Windows.Forms.Label();
      partsButton = new System.Windows.Forms.Button();
      notesButton = new System.Windows.Forms.Button();
      tamApiNotesButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // okButton
      // 
      okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      okButton.Location = new System.Drawing.Point(563, 472);
      okButton.Name = "okButton";
      okButton.Size = new System.Drawing.Size(75, 23);
      okButton.TabIndex = 1;
      okButton.Text = "OK";
      okButton.UseVisualStyleBackColor = true;
      okButton.Click += new System.EventHandler(this.OnOkButtonClick);
      // 
      // copyButton
      // 
      copyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      copyButton.Location = new System.Drawing.Point(482, 472);
      copyButton.Name = "copyButton";
      copyButton.Size = new System.Drawing.Size(75, 23);
      copyButton.TabIndex = 2;
      copyButton.Text = "Copy Info";
      copyButton.UseVisualStyleBackColor = true;
      copyButton.Click += new System.EventHandler(this.OnCopyButtonClick);
      // 
      // labelChangeLog
      // 
      labelChangeLog.AutoSize = true;
      labelChangeLog.Location = new System.Drawing.Point(9, 93);
      labelChangeLog.Name = "labelChangeLog";
      labelChangeLog.Size = new System.Drawing.Size(68, 13);
      labelChangeLog.TabIndex = 5;
      labelChangeLog.Text = "Change Log:";
      // 
      // partsButton
      // 
      partsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      partsButton.Location = new System.Drawing.Point(344, 472);
      partsButton.Name = "partsButton";
      partsButton.Size = new System.Drawing.Size(132, 23);
      partsButton.TabIndex = 6;
      partsButton.Text = "Show Parts Licenses";
      partsButton.UseVisualStyleBackColor = true;
      partsButton.Click += new System.EventHandler(this.OnPartsButtonClick);
      // 
      // notesButton
      // 
      notesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      notesButton.Location = new System.Drawing.Point(12, 443);
      notesButton.Name = "notesButton";
      notesButton.Size = new System.Drawing.Size(220, 23);
      notesButton.TabIndex = 6;
      notesButton.Text = "Open TAM System Explorer Release Notes";
      notesButton.UseVisualStyleBackColor = true;
      notesButton.Click += new System.EventHandler(this.OnNotesButtonClick);
      // 
      // tamApiNotesButton
      // 
      tamApiNotesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      tamApiNotesButton.Location = new System.Drawing.Point(238, 443);
      tamApiNotesButton.Name = "tamApiNotesButton";
      tamApiNotesButton.Size = new System.Drawing.Size(187, 23);
      tamApiNotesButton.TabIndex = 6;
      tamApiNotesButton.Text = "Open TAM API Release Notes";
      tamApiNotesButton.UseVisualStyleBackColor = true;
      tamApiNotesButton.Click += new System.EventHandler(this.OnApiNotesButtonClick);
      // 
      // headerLabel
      // 
      this.headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.headerLabel.Location = new System.Drawing.Point(12, 13);
      this.headerLabel.Name = "headerLabel";
      this.headerLabel.Size = new System.Drawing.Size(626, 38);
      this.headerLabel.TabIndex = 0;
      this.headerLabel.Text = "TAM System Explorer";
      this.headerLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // versionTextBox
      // 
      this.versionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.versionTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.versionTextBox.Location = new System.Drawing.Point(12, 77);
      this.versionTextBox.Name = "versionTextBox";
      this.versionTextBox.ReadOnly = true;
      this.versionTextBox.Size = new System.Drawing.Size(626, 13);
      this.versionTextBox.TabIndex = 3;
      // 
      // copyrightLabel
      // 
      this.copyrightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.copyrightLabel.AutoSize = true;
      this.copyrightLabel.Location = new System.Drawing.Point(12, 477);
      this.copyrightLabel.Name = "copyrightLabel";
      this.copyrightLabel.Size = new System.Drawing.Size(99, 13);
      this.copyrightLabel.TabIndex = 3;
      this.copyrightLabel.Text = ". All rights reserved.";
      // 
      // textBoxChangeLog
      // 
      this.textBoxChangeLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxChangeLog.Location = new System.Drawing.Point(12, 109);
      this.textBoxChangeLog.Multiline = true;
      this.textBoxChangeLog.Name = "textBoxChangeLog";
      this.textBoxChangeLog.ReadOnly = true;
      this.textBoxChangeLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxChangeLog.Size = new System.Drawing.Size(626, 328);
      this.textBoxChangeLog.TabIndex = 4;
      this.textBoxChangeLog.WordWrap = false;
      // 
      // AboutForm
      // 
      this.AcceptButton = okButton;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(650, 507);
      this.Controls.Add(tamApiNotesButton);
      this.Controls.Add(notesButton);
      this.Controls.Add(partsButton);
      this.Controls.Add(labelChangeLog);
      this.Controls.Add(this.textBoxChangeLog);
      this.Controls.Add(copyButton);
      this.Controls.Add(this.copyrightLabel);
      this.Controls.Add(okButton);
      this.Controls.Add(this.versionTextBox);
      this.Controls.Add(this.headerLabel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "AboutForm";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Text = "About TAM System Explorer";
      this.UseSystemFont = true;
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.Windows.Forms.TextBox versionTextBox;
    private System.Windows.Forms.Label copyrightLabel;
    private System.Windows.Forms.TextBox textBoxChangeLog;
    private System.Windows.Forms.Label headerLabel;
  }
}
