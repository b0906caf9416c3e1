using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Melbenex.Tam.Modules.UI {
  partial class UnitConverterControl {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.TextBox textBoxValue;
    private System.Windows.Forms.ComboBox comboBoxUnit;
    private System.Windows.Forms.ErrorProvider errorProvider;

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
      this.components = new System.ComponentModel.Container();
      this.comboBoxUnit = new System.Windows.Forms.ComboBox();
      this.textBoxValue = new System.Windows.Forms.TextBox();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // comboBoxUnit
      // 
      this.comboBoxUnit.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.comboBoxUnit.AutoCompleteCustomSource.AddRange(new string[] {
            "Vs/rad",
            "V/RPM"});
      this.comboBoxUnit.FormattingEnabled = true;
      this.errorProvider.SetIconAlignment(this.comboBoxUnit, System.Windows.Forms.ErrorIconAlignment.BottomLeft);
      this.comboBoxUnit.Location = new System.Drawing.Point(81, 3);
      this.comboBoxUnit.Name = "comboBoxUnit";
      this.comboBoxUnit.Size = new System.Drawing.Size(64, 21);
      this.comboBoxUnit.TabIndex = 8;
      this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxUnitSelectedIndexChanged);
      // 
      // textBoxValue
      // 
      this.errorProvider.SetError(this.textBoxValue, "error");
      this.textBoxValue.Location = new System.Drawing.Point(3, 3);
      this.textBoxValue.MaxLength = 10;
      this.textBoxValue.Name = "textBoxValue";
      this.textBoxValue.Size = new System.Drawing.Size(74, 20);
      this.textBoxValue.TabIndex = 7;
      this.textBoxValue.Text = "0";
      this.textBoxValue.TextChanged += new System.EventHandler(this.OnTextBoxValueTextChanged);
      this.textBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextBoxValueValidating);
      this.textBoxValue.Validated += new System.EventHandler(this.OnTextBoxValueValidated);
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // UnitConverterControl
      // 
      this.Controls.Add(this.comboBoxUnit);
      this.Controls.Add(this.textBoxValue);
      this.errorProvider.SetIconAlignment(this, System.Windows.Forms.ErrorIconAlignment.BottomLeft);
      this.Name = "UnitConverterControl";
      this.Size = new System.Drawing.Size(148, 26);
      ((System.ComponentModel.ISupportInitialize) (this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }
}
