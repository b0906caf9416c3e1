namespace Melbenex.Tam.UI
{
	partial class PeripheryAccessDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PeripheryAccessDialog));
			this.groupBoxAccessMode = new System.Windows.Forms.GroupBox();
			this.radioButtonFloatView = new System.Windows.Forms.RadioButton();
			this.radioButtonIntView = new System.Windows.Forms.RadioButton();
			this.radioButtonHexView = new System.Windows.Forms.RadioButton();
			this.checkBoxTimer = new System.Windows.Forms.CheckBox();
			this.labelArrow1 = new System.Windows.Forms.Label();
			this.labelArrow2 = new System.Windows.Forms.Label();
			this.buttonWrite = new System.Windows.Forms.Button();
			this.buttonRead = new System.Windows.Forms.Button();
			this.textBoxDataValueRead = new System.Windows.Forms.TextBox();
			this.textBoxDataValueToWrite = new System.Windows.Forms.TextBox();
			this.textBoxRegisterAddress = new System.Windows.Forms.TextBox();
			this.labelAddress = new System.Windows.Forms.Label();
			this.labelDevice = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.comboBoxDevice = new System.Windows.Forms.ComboBox();
			this.checkBoxHexAddress = new System.Windows.Forms.CheckBox();
			this.groupBoxRegister = new System.Windows.Forms.GroupBox();
			this.textBoxStation = new System.Windows.Forms.TextBox();
			this.timerForUpdate = new System.Windows.Forms.Timer(this.components);
			this.groupBoxAccessMode.SuspendLayout();
			this.groupBoxRegister.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxAccessMode
			// 
			this.groupBoxAccessMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxAccessMode.Controls.Add(this.radioButtonFloatView);
			this.groupBoxAccessMode.Controls.Add(this.radioButtonIntView);
			this.groupBoxAccessMode.Controls.Add(this.radioButtonHexView);
			this.groupBoxAccessMode.Controls.Add(this.checkBoxTimer);
			this.groupBoxAccessMode.Controls.Add(this.labelArrow1);
			this.groupBoxAccessMode.Controls.Add(this.labelArrow2);
			this.groupBoxAccessMode.Controls.Add(this.buttonWrite);
			this.groupBoxAccessMode.Controls.Add(this.buttonRead);
			this.groupBoxAccessMode.Controls.Add(this.textBoxDataValueRead);
			this.groupBoxAccessMode.Controls.Add(this.textBoxDataValueToWrite);
			this.groupBoxAccessMode.Location = new System.Drawing.Point(12, 116);
			this.groupBoxAccessMode.Name = "groupBoxAccessMode";
			this.groupBoxAccessMode.Size = new System.Drawing.Size(205, 121);
			this.groupBoxAccessMode.TabIndex = 2;
			this.groupBoxAccessMode.TabStop = false;
			this.groupBoxAccessMode.Text = "Access ";
			// 
			// radioButtonFloatView
			// 
			this.radioButtonFloatView.AutoSize = true;
			this.radioButtonFloatView.Location = new System.Drawing.Point(100, 19);
			this.radioButtonFloatView.Name = "radioButtonFloatView";
			this.radioButtonFloatView.Size = new System.Drawing.Size(83, 17);
			this.radioButtonFloatView.TabIndex = 2;
			this.radioButtonFloatView.Text = "Float Format";
			this.radioButtonFloatView.UseVisualStyleBackColor = true;
			// 
			// radioButtonIntView
			// 
			this.radioButtonIntView.AutoSize = true;
			this.radioButtonIntView.Location = new System.Drawing.Point(56, 19);
			this.radioButtonIntView.Name = "radioButtonIntView";
			this.radioButtonIntView.Size = new System.Drawing.Size(37, 17);
			this.radioButtonIntView.TabIndex = 1;
			this.radioButtonIntView.Text = "Int";
			this.radioButtonIntView.UseVisualStyleBackColor = true;
			// 
			// radioButtonHexView
			// 
			this.radioButtonHexView.AutoSize = true;
			this.radioButtonHexView.Checked = true;
			this.radioButtonHexView.Location = new System.Drawing.Point(6, 19);
			this.radioButtonHexView.Name = "radioButtonHexView";
			this.radioButtonHexView.Size = new System.Drawing.Size(44, 17);
			this.radioButtonHexView.TabIndex = 0;
			this.radioButtonHexView.TabStop = true;
			this.radioButtonHexView.Text = "Hex";
			this.radioButtonHexView.UseVisualStyleBackColor = true;
			// 
			// checkBoxTimer
			// 
			this.checkBoxTimer.AutoSize = true;
			this.checkBoxTimer.Location = new System.Drawing.Point(4, 71);
			this.checkBoxTimer.Name = "checkBoxTimer";
			this.checkBoxTimer.Size = new System.Drawing.Size(82, 17);
			this.checkBoxTimer.TabIndex = 6;
			this.checkBoxTimer.Text = "Read cyclic";
			this.checkBoxTimer.UseVisualStyleBackColor = true;
			this.checkBoxTimer.CheckedChanged += new System.EventHandler(this.OnCheckBoxTimerCheckedChanged);
			// 
			// labelArrow1
			// 
			this.labelArrow1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelArrow1.AutoSize = true;
			this.labelArrow1.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.labelArrow1.Location = new System.Drawing.Point(93, 47);
			this.labelArrow1.Name = "labelArrow1";
			this.labelArrow1.Size = new System.Drawing.Size(18, 13);
			this.labelArrow1.TabIndex = 4;
			this.labelArrow1.Text = "®";
			// 
			// labelArrow2
			// 
			this.labelArrow2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelArrow2.AutoSize = true;
			this.labelArrow2.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.labelArrow2.Location = new System.Drawing.Point(93, 97);
			this.labelArrow2.Name = "labelArrow2";
			this.labelArrow2.Size = new System.Drawing.Size(18, 13);
			this.labelArrow2.TabIndex = 8;
			this.labelArrow2.Text = "®";
			// 
			// buttonWrite
			// 
			this.buttonWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonWrite.Location = new System.Drawing.Point(118, 92);
			this.buttonWrite.Name = "buttonWrite";
			this.buttonWrite.Size = new System.Drawing.Size(81, 23);
			this.buttonWrite.TabIndex = 9;
			this.buttonWrite.Text = "&Write";
			this.toolTip.SetToolTip(this.buttonWrite, "Write the data word of specified devices and address");
			this.buttonWrite.UseVisualStyleBackColor = true;
			this.buttonWrite.Click += new System.EventHandler(this.OnButtonWriteClick);
			// 
			// buttonRead
			// 
			this.buttonRead.Location = new System.Drawing.Point(6, 42);
			this.buttonRead.Name = "buttonRead";
			this.buttonRead.Size = new System.Drawing.Size(81, 23);
			this.buttonRead.TabIndex = 3;
			this.buttonRead.Text = "&Read";
			this.toolTip.SetToolTip(this.buttonRead, "Read the data word of specified devices and address");
			this.buttonRead.UseVisualStyleBackColor = true;
			this.buttonRead.Click += new System.EventHandler(this.OnButtonReadClick);
			// 
			// textBoxDataValueRead
			// 
			this.textBoxDataValueRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDataValueRead.Location = new System.Drawing.Point(118, 44);
			this.textBoxDataValueRead.Name = "textBoxDataValueRead";
			this.textBoxDataValueRead.ReadOnly = true;
			this.textBoxDataValueRead.Size = new System.Drawing.Size(81, 20);
			this.textBoxDataValueRead.TabIndex = 5;
			this.textBoxDataValueRead.TabStop = false;
			// 
			// textBoxDataValueToWrite
			// 
			this.textBoxDataValueToWrite.Location = new System.Drawing.Point(6, 94);
			this.textBoxDataValueToWrite.Name = "textBoxDataValueToWrite";
			this.textBoxDataValueToWrite.Size = new System.Drawing.Size(81, 20);
			this.textBoxDataValueToWrite.TabIndex = 7;
			this.toolTip.SetToolTip(this.textBoxDataValueToWrite, "Data to read or write");
			// 
			// textBoxRegisterAddress
			// 
			this.textBoxRegisterAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxRegisterAddress.Location = new System.Drawing.Point(60, 46);
			this.textBoxRegisterAddress.Name = "textBoxRegisterAddress";
			this.textBoxRegisterAddress.Size = new System.Drawing.Size(88, 20);
			this.textBoxRegisterAddress.TabIndex = 3;
			this.toolTip.SetToolTip(this.textBoxRegisterAddress, "Subaddress of Device to access");
			// 
			// labelAddress
			// 
			this.labelAddress.AutoSize = true;
			this.labelAddress.Location = new System.Drawing.Point(6, 49);
			this.labelAddress.Name = "labelAddress";
			this.labelAddress.Size = new System.Drawing.Size(48, 13);
			this.labelAddress.TabIndex = 2;
			this.labelAddress.Text = "Address:";
			// 
			// labelDevice
			// 
			this.labelDevice.AutoSize = true;
			this.labelDevice.Location = new System.Drawing.Point(6, 22);
			this.labelDevice.Name = "labelDevice";
			this.labelDevice.Size = new System.Drawing.Size(44, 13);
			this.labelDevice.TabIndex = 0;
			this.labelDevice.Text = "Device:";
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(72, 243);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(82, 24);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "&Close";
			this.toolTip.SetToolTip(this.buttonClose, "Close the Periphery access dialog");
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.OnButtonCloseClick);
			// 
			// comboBoxDevice
			// 
			this.comboBoxDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxDevice.DisplayMember = "Name";
			this.comboBoxDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxDevice.FormattingEnabled = true;
			this.comboBoxDevice.Location = new System.Drawing.Point(55, 19);
			this.comboBoxDevice.Name = "comboBoxDevice";
			this.comboBoxDevice.Size = new System.Drawing.Size(138, 21);
			this.comboBoxDevice.TabIndex = 1;
			this.toolTip.SetToolTip(this.comboBoxDevice, "Device to access");
			// 
			// checkBoxHexAddress
			// 
			this.checkBoxHexAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.checkBoxHexAddress.AutoSize = true;
			this.checkBoxHexAddress.Checked = true;
			this.checkBoxHexAddress.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxHexAddress.Location = new System.Drawing.Point(154, 48);
			this.checkBoxHexAddress.Name = "checkBoxHexAddress";
			this.checkBoxHexAddress.Size = new System.Drawing.Size(45, 17);
			this.checkBoxHexAddress.TabIndex = 4;
			this.checkBoxHexAddress.Text = "Hex";
			this.toolTip.SetToolTip(this.checkBoxHexAddress, "Select the format of the access address");
			this.checkBoxHexAddress.UseVisualStyleBackColor = true;
			// 
			// groupBoxRegister
			// 
			this.groupBoxRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxRegister.Controls.Add(this.checkBoxHexAddress);
			this.groupBoxRegister.Controls.Add(this.comboBoxDevice);
			this.groupBoxRegister.Controls.Add(this.labelDevice);
			this.groupBoxRegister.Controls.Add(this.textBoxRegisterAddress);
			this.groupBoxRegister.Controls.Add(this.labelAddress);
			this.groupBoxRegister.Location = new System.Drawing.Point(12, 38);
			this.groupBoxRegister.Name = "groupBoxRegister";
			this.groupBoxRegister.Size = new System.Drawing.Size(205, 72);
			this.groupBoxRegister.TabIndex = 1;
			this.groupBoxRegister.TabStop = false;
			this.groupBoxRegister.Text = "Register ";
			// 
			// textBoxStation
			// 
			this.textBoxStation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxStation.ForeColor = System.Drawing.Color.DarkRed;
			this.textBoxStation.Location = new System.Drawing.Point(12, 12);
			this.textBoxStation.Name = "textBoxStation";
			this.textBoxStation.ReadOnly = true;
			this.textBoxStation.Size = new System.Drawing.Size(205, 20);
			this.textBoxStation.TabIndex = 0;
			this.textBoxStation.TabStop = false;
			// 
			// timerForUpdate
			// 
			this.timerForUpdate.Interval = 300;
			this.timerForUpdate.Tick += new System.EventHandler(this.OnTimerForUpdateTick);
			// 
			// PeripheryAccessDialog
			// 
			this.AcceptButton = this.buttonRead;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(229, 279);
			this.Controls.Add(this.textBoxStation);
			this.Controls.Add(this.groupBoxRegister);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.groupBoxAccessMode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PeripheryAccessDialog";
			this.ShowInTaskbar = false;
			this.Text = "Periphery Register Access";
			this.UseSystemFont = true;
			this.Load += new System.EventHandler(this.OnPeripheryAccessDialogLoad);
			this.groupBoxAccessMode.ResumeLayout(false);
			this.groupBoxAccessMode.PerformLayout();
			this.groupBoxRegister.ResumeLayout(false);
			this.groupBoxRegister.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBoxAccessMode;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonRead;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.TextBox textBoxRegisterAddress;
		private System.Windows.Forms.Label labelAddress;
		private System.Windows.Forms.Label labelDevice;
		private System.Windows.Forms.ComboBox comboBoxDevice;
		private System.Windows.Forms.GroupBox groupBoxRegister;
		private System.Windows.Forms.Button buttonWrite;
		private System.Windows.Forms.TextBox textBoxDataValueToWrite;
		private System.Windows.Forms.Label labelArrow1;
		private System.Windows.Forms.Label labelArrow2;
		private System.Windows.Forms.TextBox textBoxDataValueRead;
		private System.Windows.Forms.CheckBox checkBoxHexAddress;
		private System.Windows.Forms.TextBox textBoxStation;
		private System.Windows.Forms.Timer timerForUpdate;
		private System.Windows.Forms.CheckBox checkBoxTimer;
		private System.Windows.Forms.RadioButton radioButtonFloatView;
		private System.Windows.Forms.RadioButton radioButtonIntView;
		private System.Windows.Forms.RadioButton radioButtonHexView;
	}
}
