namespace Melbenex.Windows.Forms
{
	partial class AddingOpenFileDialog
	{
		#region Private Fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.RadioButton _replaceRadioButton;

		private System.Windows.Forms.RadioButton _addRadioButton;

		#endregion Private Fields

		#region Protected Methods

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

		#endregion Protected Methods

		#region Private Functions

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this._replaceRadioButton = new System.Windows.Forms.RadioButton();
			this._addRadioButton = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// _replaceRadioButton
			// 
			this._replaceRadioButton.AutoSize = true;
			this._replaceRadioButton.Location = new System.Drawing.Point(303, 0);
			this._replaceRadioButton.Name = "_replaceRadioButton";
			this._replaceRadioButton.Size = new System.Drawing.Size(89, 17);
			this._replaceRadioButton.TabIndex = 1;
			this._replaceRadioButton.Text = "&Replace data";
			this._replaceRadioButton.UseVisualStyleBackColor = true;
			this._replaceRadioButton.Click += new System.EventHandler(this.OnRadioButtonClick);
			// 
			// _addRadioButton
			// 
			this._addRadioButton.AutoSize = true;
			this._addRadioButton.Checked = true;
			this._addRadioButton.Location = new System.Drawing.Point(195, 0);
			this._addRadioButton.Name = "_addRadioButton";
			this._addRadioButton.Size = new System.Drawing.Size(86, 17);
			this._addRadioButton.TabIndex = 1;
			this._addRadioButton.TabStop = true;
			this._addRadioButton.Text = "&Append data";
			this._addRadioButton.UseVisualStyleBackColor = true;
			this._addRadioButton.Click += new System.EventHandler(this.OnRadioButtonClick);
			// 
			// AddingOpenFileDialog
			// 
			this.AutoUpgradeEnabled = false;
			this.Controls.Add(this._addRadioButton);
			this.Controls.Add(this._replaceRadioButton);
			this.FileDlgCaption = "Open Bode Measurement(s)";
			this.FileDlgStartLocation = FileDialogExtenders.AddonWindowLocation.Bottom;
			this.Name = "AddingOpenFileDialog";
			this.Size = new System.Drawing.Size(401, 20);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Private Functions
	}
}
