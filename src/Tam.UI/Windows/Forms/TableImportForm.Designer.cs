namespace Melbenex.Windows.Forms {
	partial class TableImportForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (this.components != null)
					this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableImportForm));
			this.label1 = new System.Windows.Forms.Label();
			this.fileSelectionButton = new System.Windows.Forms.Button();
			this.fileTextBox = new System.Windows.Forms.TextBox();
			this.encodingGroupBox = new System.Windows.Forms.GroupBox();
			this.encodingComboBox = new System.Windows.Forms.ComboBox();
			this.encodingRadioButton = new System.Windows.Forms.RadioButton();
			this.defaultEncodingRadioButton = new System.Windows.Forms.RadioButton();
			this.columnDelimitersGroupBox = new System.Windows.Forms.GroupBox();
			this.joinDelimitersCheckBox = new System.Windows.Forms.CheckBox();
			this.otherDelimiterTextBox = new System.Windows.Forms.TextBox();
			this.otherDelimiterCheckBox = new System.Windows.Forms.CheckBox();
			this.spaceDelimiterCheckBox = new System.Windows.Forms.CheckBox();
			this.commaDelimiterCheckBox = new System.Windows.Forms.CheckBox();
			this.semicolonDelimiterCheckBox = new System.Windows.Forms.CheckBox();
			this.tabDelimiterCheckBox = new System.Windows.Forms.CheckBox();
			this.separatorsGroupBox = new System.Windows.Forms.GroupBox();
			this.thousandsSeparatorComboBox = new System.Windows.Forms.ComboBox();
			this.decimalSeparatorComboBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.rangesGroupBox = new System.Windows.Forms.GroupBox();
			this.richTextBox2 = new System.Windows.Forms.RichTextBox();
			this.columnRangeTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.rowRangeTextBox = new System.Windows.Forms.TextBox();
			this.rowsLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.importButton = new System.Windows.Forms.Button();
			this.rowRangesErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.columnRangesErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.encodingGroupBox.SuspendLayout();
			this.columnDelimitersGroupBox.SuspendLayout();
			this.separatorsGroupBox.SuspendLayout();
			this.rangesGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rowRangesErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnRangesErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(23, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "File";
			// 
			// fileSelectionButton
			// 
			this.fileSelectionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fileSelectionButton.Location = new System.Drawing.Point(253, 13);
			this.fileSelectionButton.Name = "fileSelectionButton";
			this.fileSelectionButton.Size = new System.Drawing.Size(27, 23);
			this.fileSelectionButton.TabIndex = 1;
			this.fileSelectionButton.Text = "...";
			this.fileSelectionButton.UseVisualStyleBackColor = true;
			this.fileSelectionButton.Click += new System.EventHandler(this.OnFileSelectionButtonClick);
			// 
			// fileTextBox
			// 
			this.fileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fileTextBox.Location = new System.Drawing.Point(43, 15);
			this.fileTextBox.Name = "fileTextBox";
			this.fileTextBox.Size = new System.Drawing.Size(204, 20);
			this.fileTextBox.TabIndex = 0;
			this.fileTextBox.Leave += new System.EventHandler(this.OnFileTextBoxLeave);
			// 
			// encodingGroupBox
			// 
			this.encodingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.encodingGroupBox.Controls.Add(this.encodingComboBox);
			this.encodingGroupBox.Controls.Add(this.encodingRadioButton);
			this.encodingGroupBox.Controls.Add(this.defaultEncodingRadioButton);
			this.encodingGroupBox.Location = new System.Drawing.Point(15, 41);
			this.encodingGroupBox.Name = "encodingGroupBox";
			this.encodingGroupBox.Size = new System.Drawing.Size(265, 75);
			this.encodingGroupBox.TabIndex = 2;
			this.encodingGroupBox.TabStop = false;
			this.encodingGroupBox.Text = "Encoding";
			// 
			// encodingComboBox
			// 
			this.encodingComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.encodingComboBox.Enabled = false;
			this.encodingComboBox.FormattingEnabled = true;
			this.encodingComboBox.Location = new System.Drawing.Point(58, 42);
			this.encodingComboBox.Name = "encodingComboBox";
			this.encodingComboBox.Size = new System.Drawing.Size(190, 21);
			this.encodingComboBox.TabIndex = 2;
			this.encodingComboBox.SelectedIndexChanged += new System.EventHandler(this.OnEncodingComboBoxSelectedIndexChanged);
			// 
			// encodingRadioButton
			// 
			this.encodingRadioButton.AutoSize = true;
			this.encodingRadioButton.Location = new System.Drawing.Point(6, 43);
			this.encodingRadioButton.Name = "encodingRadioButton";
			this.encodingRadioButton.Size = new System.Drawing.Size(44, 17);
			this.encodingRadioButton.TabIndex = 1;
			this.encodingRadioButton.TabStop = true;
			this.encodingRadioButton.Text = "&Use";
			this.encodingRadioButton.UseVisualStyleBackColor = true;
			this.encodingRadioButton.CheckedChanged += new System.EventHandler(this.OnEncodingRadioButtonCheckedChanged);
			// 
			// defaultEncodingRadioButton
			// 
			this.defaultEncodingRadioButton.AutoSize = true;
			this.defaultEncodingRadioButton.Checked = true;
			this.defaultEncodingRadioButton.Location = new System.Drawing.Point(6, 19);
			this.defaultEncodingRadioButton.Name = "defaultEncodingRadioButton";
			this.defaultEncodingRadioButton.Size = new System.Drawing.Size(59, 17);
			this.defaultEncodingRadioButton.TabIndex = 0;
			this.defaultEncodingRadioButton.TabStop = true;
			this.defaultEncodingRadioButton.Text = "&Default";
			this.defaultEncodingRadioButton.UseVisualStyleBackColor = true;
			this.defaultEncodingRadioButton.CheckedChanged += new System.EventHandler(this.OnDefaultEncodingRadioButtonCheckedChanged);
			// 
			// columnDelimitersGroupBox
			// 
			this.columnDelimitersGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.columnDelimitersGroupBox.Controls.Add(this.joinDelimitersCheckBox);
			this.columnDelimitersGroupBox.Controls.Add(this.otherDelimiterTextBox);
			this.columnDelimitersGroupBox.Controls.Add(this.otherDelimiterCheckBox);
			this.columnDelimitersGroupBox.Controls.Add(this.spaceDelimiterCheckBox);
			this.columnDelimitersGroupBox.Controls.Add(this.commaDelimiterCheckBox);
			this.columnDelimitersGroupBox.Controls.Add(this.semicolonDelimiterCheckBox);
			this.columnDelimitersGroupBox.Controls.Add(this.tabDelimiterCheckBox);
			this.columnDelimitersGroupBox.Location = new System.Drawing.Point(15, 122);
			this.columnDelimitersGroupBox.Name = "columnDelimitersGroupBox";
			this.columnDelimitersGroupBox.Size = new System.Drawing.Size(265, 91);
			this.columnDelimitersGroupBox.TabIndex = 3;
			this.columnDelimitersGroupBox.TabStop = false;
			this.columnDelimitersGroupBox.Text = "Column delimiters";
			// 
			// joinDelimitersCheckBox
			// 
			this.joinDelimitersCheckBox.AutoSize = true;
			this.joinDelimitersCheckBox.Location = new System.Drawing.Point(6, 68);
			this.joinDelimitersCheckBox.Name = "joinDelimitersCheckBox";
			this.joinDelimitersCheckBox.Size = new System.Drawing.Size(193, 17);
			this.joinDelimitersCheckBox.TabIndex = 6;
			this.joinDelimitersCheckBox.Text = "T&reat consecutive delimiters as one";
			this.joinDelimitersCheckBox.UseVisualStyleBackColor = true;
			this.joinDelimitersCheckBox.CheckedChanged += new System.EventHandler(this.OnJoinDelimitersCheckBoxCheckedChanged);
			// 
			// otherDelimiterTextBox
			// 
			this.otherDelimiterTextBox.Location = new System.Drawing.Point(130, 42);
			this.otherDelimiterTextBox.Name = "otherDelimiterTextBox";
			this.otherDelimiterTextBox.Size = new System.Drawing.Size(40, 20);
			this.otherDelimiterTextBox.TabIndex = 5;
			this.otherDelimiterTextBox.TextChanged += new System.EventHandler(this.OnDelimiterChanged);
			// 
			// otherDelimiterCheckBox
			// 
			this.otherDelimiterCheckBox.AutoSize = true;
			this.otherDelimiterCheckBox.Location = new System.Drawing.Point(69, 44);
			this.otherDelimiterCheckBox.Name = "otherDelimiterCheckBox";
			this.otherDelimiterCheckBox.Size = new System.Drawing.Size(55, 17);
			this.otherDelimiterCheckBox.TabIndex = 4;
			this.otherDelimiterCheckBox.Text = "&Other:";
			this.otherDelimiterCheckBox.UseVisualStyleBackColor = true;
			this.otherDelimiterCheckBox.CheckedChanged += new System.EventHandler(this.OnDelimiterChanged);
			// 
			// spaceDelimiterCheckBox
			// 
			this.spaceDelimiterCheckBox.AutoSize = true;
			this.spaceDelimiterCheckBox.Location = new System.Drawing.Point(6, 44);
			this.spaceDelimiterCheckBox.Name = "spaceDelimiterCheckBox";
			this.spaceDelimiterCheckBox.Size = new System.Drawing.Size(57, 17);
			this.spaceDelimiterCheckBox.TabIndex = 3;
			this.spaceDelimiterCheckBox.Text = "&Space";
			this.spaceDelimiterCheckBox.UseVisualStyleBackColor = true;
			this.spaceDelimiterCheckBox.CheckedChanged += new System.EventHandler(this.OnDelimiterChanged);
			// 
			// commaDelimiterCheckBox
			// 
			this.commaDelimiterCheckBox.AutoSize = true;
			this.commaDelimiterCheckBox.Location = new System.Drawing.Point(150, 19);
			this.commaDelimiterCheckBox.Name = "commaDelimiterCheckBox";
			this.commaDelimiterCheckBox.Size = new System.Drawing.Size(61, 17);
			this.commaDelimiterCheckBox.TabIndex = 2;
			this.commaDelimiterCheckBox.Text = "&Comma";
			this.commaDelimiterCheckBox.UseVisualStyleBackColor = true;
			this.commaDelimiterCheckBox.CheckedChanged += new System.EventHandler(this.OnDelimiterChanged);
			// 
			// semicolonDelimiterCheckBox
			// 
			this.semicolonDelimiterCheckBox.AutoSize = true;
			this.semicolonDelimiterCheckBox.Location = new System.Drawing.Point(69, 19);
			this.semicolonDelimiterCheckBox.Name = "semicolonDelimiterCheckBox";
			this.semicolonDelimiterCheckBox.Size = new System.Drawing.Size(75, 17);
			this.semicolonDelimiterCheckBox.TabIndex = 1;
			this.semicolonDelimiterCheckBox.Text = "Se&micolon";
			this.semicolonDelimiterCheckBox.UseVisualStyleBackColor = true;
			this.semicolonDelimiterCheckBox.CheckedChanged += new System.EventHandler(this.OnDelimiterChanged);
			// 
			// tabDelimiterCheckBox
			// 
			this.tabDelimiterCheckBox.AutoSize = true;
			this.tabDelimiterCheckBox.Location = new System.Drawing.Point(6, 19);
			this.tabDelimiterCheckBox.Name = "tabDelimiterCheckBox";
			this.tabDelimiterCheckBox.Size = new System.Drawing.Size(45, 17);
			this.tabDelimiterCheckBox.TabIndex = 0;
			this.tabDelimiterCheckBox.Text = "&Tab";
			this.tabDelimiterCheckBox.UseVisualStyleBackColor = true;
			this.tabDelimiterCheckBox.CheckedChanged += new System.EventHandler(this.OnDelimiterChanged);
			// 
			// separatorsGroupBox
			// 
			this.separatorsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.separatorsGroupBox.Controls.Add(this.thousandsSeparatorComboBox);
			this.separatorsGroupBox.Controls.Add(this.decimalSeparatorComboBox);
			this.separatorsGroupBox.Controls.Add(this.label3);
			this.separatorsGroupBox.Controls.Add(this.label2);
			this.separatorsGroupBox.Location = new System.Drawing.Point(15, 219);
			this.separatorsGroupBox.Name = "separatorsGroupBox";
			this.separatorsGroupBox.Size = new System.Drawing.Size(265, 78);
			this.separatorsGroupBox.TabIndex = 4;
			this.separatorsGroupBox.TabStop = false;
			this.separatorsGroupBox.Text = "Separators";
			// 
			// thousandsSeparatorComboBox
			// 
			this.thousandsSeparatorComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.thousandsSeparatorComboBox.FormattingEnabled = true;
			this.thousandsSeparatorComboBox.Location = new System.Drawing.Point(130, 46);
			this.thousandsSeparatorComboBox.Name = "thousandsSeparatorComboBox";
			this.thousandsSeparatorComboBox.Size = new System.Drawing.Size(118, 21);
			this.thousandsSeparatorComboBox.TabIndex = 1;
			this.thousandsSeparatorComboBox.SelectedIndexChanged += new System.EventHandler(this.OnThousandsSeparatorComboBoxSelectedIndexChanged);
			// 
			// decimalSeparatorComboBox
			// 
			this.decimalSeparatorComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.decimalSeparatorComboBox.FormattingEnabled = true;
			this.decimalSeparatorComboBox.Location = new System.Drawing.Point(130, 19);
			this.decimalSeparatorComboBox.Name = "decimalSeparatorComboBox";
			this.decimalSeparatorComboBox.Size = new System.Drawing.Size(118, 21);
			this.decimalSeparatorComboBox.TabIndex = 0;
			this.decimalSeparatorComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDecimalSeparatorComboBoxSelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(107, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Thousands separator";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Decimal separator";
			// 
			// rangesGroupBox
			// 
			this.rangesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rangesGroupBox.Controls.Add(this.richTextBox2);
			this.rangesGroupBox.Controls.Add(this.columnRangeTextBox);
			this.rangesGroupBox.Controls.Add(this.label4);
			this.rangesGroupBox.Controls.Add(this.richTextBox1);
			this.rangesGroupBox.Controls.Add(this.rowRangeTextBox);
			this.rangesGroupBox.Controls.Add(this.rowsLabel);
			this.rangesGroupBox.Location = new System.Drawing.Point(15, 303);
			this.rangesGroupBox.Name = "rangesGroupBox";
			this.rangesGroupBox.Size = new System.Drawing.Size(265, 143);
			this.rangesGroupBox.TabIndex = 5;
			this.rangesGroupBox.TabStop = false;
			this.rangesGroupBox.Text = "Ranges";
			// 
			// richTextBox2
			// 
			this.richTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBox2.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox2.Location = new System.Drawing.Point(69, 108);
			this.richTextBox2.Name = "richTextBox2";
			this.richTextBox2.ReadOnly = true;
			this.richTextBox2.Size = new System.Drawing.Size(190, 30);
			this.richTextBox2.TabIndex = 0;
			this.richTextBox2.TabStop = false;
			this.richTextBox2.Text = "Enter column numbers and/or ranges.\nFor example, 2;4;7-9";
			// 
			// columnRangeTextBox
			// 
			this.columnRangeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.columnRangeTextBox.Location = new System.Drawing.Point(69, 82);
			this.columnRangeTextBox.Name = "columnRangeTextBox";
			this.columnRangeTextBox.Size = new System.Drawing.Size(179, 20);
			this.columnRangeTextBox.TabIndex = 1;
			this.columnRangeTextBox.Validated += new System.EventHandler(this.OnColumnRangeTextBoxValidated);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 85);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(50, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Columns:";
			// 
			// richTextBox1
			// 
			this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Location = new System.Drawing.Point(69, 45);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(190, 31);
			this.richTextBox1.TabIndex = 0;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "Enter row numbers and/or ranges.\nFor example, 5;7-10;12;16-";
			// 
			// rowRangeTextBox
			// 
			this.rowRangeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rowRangeTextBox.Location = new System.Drawing.Point(69, 19);
			this.rowRangeTextBox.Name = "rowRangeTextBox";
			this.rowRangeTextBox.Size = new System.Drawing.Size(179, 20);
			this.rowRangeTextBox.TabIndex = 0;
			this.rowRangeTextBox.Validated += new System.EventHandler(this.OnRowRangeTextBoxValidated);
			// 
			// rowsLabel
			// 
			this.rowsLabel.AutoSize = true;
			this.rowsLabel.Location = new System.Drawing.Point(6, 22);
			this.rowsLabel.Name = "rowsLabel";
			this.rowsLabel.Size = new System.Drawing.Size(37, 13);
			this.rowsLabel.TabIndex = 0;
			this.rowsLabel.Text = "Rows:";
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(124, 452);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "C&ancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.OnCancelButtonClick);
			// 
			// importButton
			// 
			this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.importButton.Enabled = false;
			this.importButton.Location = new System.Drawing.Point(205, 452);
			this.importButton.Name = "importButton";
			this.importButton.Size = new System.Drawing.Size(75, 23);
			this.importButton.TabIndex = 7;
			this.importButton.Text = "&Import";
			this.importButton.UseVisualStyleBackColor = true;
			this.importButton.Click += new System.EventHandler(this.OnImportButtonClick);
			// 
			// rowRangesErrorProvider
			// 
			this.rowRangesErrorProvider.ContainerControl = this;
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Text files (*.txt)|*.txt|Table files (*.csv)|*.csv|All files (*.*)|*.*";
			this.openFileDialog.RestoreDirectory = true;
			this.openFileDialog.Title = "Open Table File";
			// 
			// columnRangesErrorProvider
			// 
			this.columnRangesErrorProvider.ContainerControl = this;
			// 
			// TableImportForm
			// 
			this.AcceptButton = this.importButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(292, 483);
			this.Controls.Add(this.importButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.rangesGroupBox);
			this.Controls.Add(this.separatorsGroupBox);
			this.Controls.Add(this.columnDelimitersGroupBox);
			this.Controls.Add(this.encodingGroupBox);
			this.Controls.Add(this.fileTextBox);
			this.Controls.Add(this.fileSelectionButton);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TableImportForm";
			this.Text = "Table Import Wizard";
			this.UseSystemFont = true;
			this.encodingGroupBox.ResumeLayout(false);
			this.encodingGroupBox.PerformLayout();
			this.columnDelimitersGroupBox.ResumeLayout(false);
			this.columnDelimitersGroupBox.PerformLayout();
			this.separatorsGroupBox.ResumeLayout(false);
			this.separatorsGroupBox.PerformLayout();
			this.rangesGroupBox.ResumeLayout(false);
			this.rangesGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rowRangesErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnRangesErrorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button fileSelectionButton;
		private System.Windows.Forms.GroupBox encodingGroupBox;
		private System.Windows.Forms.ComboBox encodingComboBox;
		private System.Windows.Forms.RadioButton encodingRadioButton;
		private System.Windows.Forms.RadioButton defaultEncodingRadioButton;
		private System.Windows.Forms.GroupBox columnDelimitersGroupBox;
		private System.Windows.Forms.CheckBox tabDelimiterCheckBox;
		private System.Windows.Forms.CheckBox semicolonDelimiterCheckBox;
		private System.Windows.Forms.TextBox otherDelimiterTextBox;
		private System.Windows.Forms.CheckBox otherDelimiterCheckBox;
		private System.Windows.Forms.CheckBox spaceDelimiterCheckBox;
		private System.Windows.Forms.CheckBox commaDelimiterCheckBox;
		private System.Windows.Forms.CheckBox joinDelimitersCheckBox;
		private System.Windows.Forms.GroupBox separatorsGroupBox;
		private System.Windows.Forms.ComboBox thousandsSeparatorComboBox;
		private System.Windows.Forms.ComboBox decimalSeparatorComboBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox rangesGroupBox;
		private System.Windows.Forms.TextBox rowRangeTextBox;
		private System.Windows.Forms.Label rowsLabel;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.RichTextBox richTextBox2;
		private System.Windows.Forms.TextBox columnRangeTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button importButton;
		private System.Windows.Forms.ErrorProvider rowRangesErrorProvider;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.TextBox fileTextBox;
		private System.Windows.Forms.ErrorProvider columnRangesErrorProvider;
	}
}
