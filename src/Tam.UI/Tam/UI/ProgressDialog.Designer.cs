namespace Melbenex.Tam.UI {
	partial class ProgressDialog {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		System.ComponentModel.IContainer components;

		System.Windows.Forms.Button _buttonClose;
		System.Windows.Forms.Button _buttonCancel;
		System.Windows.Forms.Button _buttonStart;
		System.Windows.Forms.ProgressBar _progressBar;
		System.Windows.Forms.RichTextBox _richTextBox;
		System.Windows.Forms.GroupBox _groupBox;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressDialog));
			this._buttonClose = new System.Windows.Forms.Button();
			this._buttonCancel = new System.Windows.Forms.Button();
			this._buttonStart = new System.Windows.Forms.Button();
			this._progressBar = new System.Windows.Forms.ProgressBar();
			this._richTextBox = new System.Windows.Forms.RichTextBox();
			this._groupBox = new System.Windows.Forms.GroupBox();
			this._groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// _buttonClose
			// 
			this._buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._buttonClose.Enabled = false;
			this._buttonClose.Location = new System.Drawing.Point(445, 225);
			this._buttonClose.Name = "_buttonClose";
			this._buttonClose.Size = new System.Drawing.Size(68, 24);
			this._buttonClose.TabIndex = 2;
			this._buttonClose.Text = "Cl&ose";
			this._buttonClose.UseVisualStyleBackColor = true;
			this._buttonClose.Click += new System.EventHandler(this.OnButtonCloseClick);
			// 
			// _buttonCancel
			// 
			this._buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._buttonCancel.Location = new System.Drawing.Point(371, 225);
			this._buttonCancel.Name = "_buttonCancel";
			this._buttonCancel.Size = new System.Drawing.Size(68, 24);
			this._buttonCancel.TabIndex = 1;
			this._buttonCancel.Text = "C&ancel";
			this._buttonCancel.UseVisualStyleBackColor = true;
			this._buttonCancel.Click += new System.EventHandler(this.OnButtonCancelClick);
			// 
			// _buttonStart
			// 
			this._buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._buttonStart.Location = new System.Drawing.Point(297, 225);
			this._buttonStart.Name = "_buttonStart";
			this._buttonStart.Size = new System.Drawing.Size(68, 24);
			this._buttonStart.TabIndex = 0;
			this._buttonStart.Text = "&Start";
			this._buttonStart.UseVisualStyleBackColor = true;
			// 
			// _progressBar
			// 
			this._progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this._progressBar.Location = new System.Drawing.Point(12, 226);
			this._progressBar.Name = "_progressBar";
			this._progressBar.Size = new System.Drawing.Size(279, 23);
			this._progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this._progressBar.TabIndex = 4;
			// 
			// _richTextBox
			// 
			this._richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._richTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._richTextBox.Location = new System.Drawing.Point(3, 16);
			this._richTextBox.Name = "_richTextBox";
			this._richTextBox.ReadOnly = true;
			this._richTextBox.Size = new System.Drawing.Size(495, 188);
			this._richTextBox.TabIndex = 0;
			this._richTextBox.Text = "";
			this._richTextBox.WordWrap = false;
			// 
			// _groupBox
			// 
			this._groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this._groupBox.Controls.Add(this._richTextBox);
			this._groupBox.Location = new System.Drawing.Point(12, 12);
			this._groupBox.Name = "_groupBox";
			this._groupBox.Size = new System.Drawing.Size(501, 207);
			this._groupBox.TabIndex = 3;
			this._groupBox.TabStop = false;
			// 
			// ProgressDialog
			// 
			this.AcceptButton = this._buttonStart;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._buttonCancel;
			this.ClientSize = new System.Drawing.Size(525, 261);
			this.Controls.Add(this._groupBox);
			this.Controls.Add(this._progressBar);
			this.Controls.Add(this._buttonStart);
			this.Controls.Add(this._buttonCancel);
			this.Controls.Add(this._buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(272, 110);
			this.Name = "ProgressDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = "Progress Dialog";
			this.UseSystemFont = true;
			this._groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
