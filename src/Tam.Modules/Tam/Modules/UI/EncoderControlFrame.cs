using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Melbenex.Tam.Modules.UI {
    public sealed class EncoderControlFrame : AxisBaseControl {
        public EncoderControlFrame() {
            InitializeComponent();
        }

        public override Size MinimumSize {
            get {
                // The first child is skipped; the first visible control after it decides the
                // width. For example, a visible page with a minimum width of 393 gives (393, 0).
                var control = Controls.Cast<Control>().Skip(1).FirstOrDefault(c => c.Visible);
                // Height 0 leaves the height unconstrained. With no visible page, the base minimum
                // applies.
                return control != null ? new Size(control.MinimumSize.Width, 0) : base.MinimumSize;
            }
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // EncoderControlFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "EncoderControlFrame";
            this.Size = new System.Drawing.Size(500, 375);
            this.ResumeLayout(false);

        }

        #endregion

        private IContainer components = null;
    }
}
