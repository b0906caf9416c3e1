using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace Melbenex.Tam.UI
{
    internal sealed partial class TamaResolverForm 
    {
        private IContainer components;
        private TextBox _textBoxExplanation;
        private OpenFileDialog _openFileDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var buttonChoose = new Button();
            _textBoxExplanation = new TextBox();
            var buttonCancel = new Button();
            var buttonRemove = new Button();
            _openFileDialog = new OpenFileDialog();
            SuspendLayout();
            // 
            // buttonChoose
            // 
            buttonChoose.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) 
                | AnchorStyles.Right);
            buttonChoose.Location = new System.Drawing.Point(93, 161);
            buttonChoose.Name = "buttonChoose";
            buttonChoose.Size = new System.Drawing.Size(352, 24);
            buttonChoose.TabIndex = 2;
            buttonChoose.Text = "Ch&oose...";
            buttonChoose.UseVisualStyleBackColor = true;
            buttonChoose.Click += new System.EventHandler(this.OnButtonChooseClick);
            // 
            // _textBoxExplanation
            // 
            _textBoxExplanation.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right)));
            _textBoxExplanation.BorderStyle = BorderStyle.None;
            _textBoxExplanation.Location = new System.Drawing.Point(12, 9);
            _textBoxExplanation.Multiline = true;
            _textBoxExplanation.Name = "_textBoxExplanation";
            _textBoxExplanation.ReadOnly = true;
            _textBoxExplanation.ScrollBars = ScrollBars.Vertical;
            _textBoxExplanation.ShortcutsEnabled = false;
            _textBoxExplanation.Size = new System.Drawing.Size(514, 149);
            _textBoxExplanation.TabIndex = 0;
            _textBoxExplanation.Text = "\r\n\r\nPress Choose...:\tTo define another Tama binary.\r\nPress Cancel:\tTo cancel loading the configuration.\r\nPress Remove:\tTo remove the Tama binary from the configuration.";
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(12, 161);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 24);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "&Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonRemove
            // 
            buttonRemove.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            buttonRemove.DialogResult = DialogResult.OK;
            buttonRemove.Location = new System.Drawing.Point(451, 161);
            buttonRemove.Name = "buttonRemove";
            buttonRemove.Size = new System.Drawing.Size(75, 24);
            buttonRemove.TabIndex = 1;
            buttonRemove.Text = "&Remove";
            buttonRemove.UseVisualStyleBackColor = true;
            buttonRemove.Click += new System.EventHandler(this.OnButtonRemoveClick);
            // 
            // TamaResolverForm
            // 
            AcceptButton = buttonChoose;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(538, 197);
            Controls.Add(buttonRemove);
            Controls.Add(_textBoxExplanation);
            Controls.Add(buttonCancel);
            Controls.Add(buttonChoose);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(408, 174);
            Name = "TamaResolverForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Resolve Tama Binary";
            UseSystemFont = true;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
