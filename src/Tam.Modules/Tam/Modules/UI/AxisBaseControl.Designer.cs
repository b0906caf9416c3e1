using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Melbenex.Tam.Modules.UI {

	partial class AxisBaseControl {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            _statusStrip = new System.Windows.Forms.StatusStrip();
            _labelState = new System.Windows.Forms.ToolStripStatusLabel();
            _labelPos = new System.Windows.Forms.ToolStripStatusLabel();
            _stateReader = new Melbenex.Tam.Modules.UI.AxisStateReader(this.components);
            _statusStrip.SuspendLayout();
            SuspendLayout();
            // 
            // _statusStrip
            // 
            _statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { _labelState, _labelPos });
            _statusStrip.Location = new System.Drawing.Point(0, 357);
            _statusStrip.Name = "_statusStrip";
            _statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            _statusStrip.Size = new System.Drawing.Size(504, 22);
            _statusStrip.SizingGrip = false;
            _statusStrip.TabIndex = 12;
            // 
            // _labelState
            // 
            _labelState.Name = "_labelState";
            _labelState.Size = new System.Drawing.Size(61, 17);
            _labelState.Text = "Initializing";
            _labelState.ToolTipText = "state of the axis";
            // 
            // _labelPos
            // 
            _labelPos.Name = "_labelPos";
            _labelPos.Size = new System.Drawing.Size(428, 17);
            _labelPos.Spring = true;
            _labelPos.Text = "0.12343 m";
            _labelPos.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            _labelPos.ToolTipText = "actual position";
            // 
            // _stateReader
            // 
            _stateReader.Axis = null;
            _stateReader.Marshal = this;
            _stateReader.UpdateState += this.OnUpdateState;
            // 
            // AxisBaseControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(_statusStrip);
            Name = "AxisBaseControl";
            Size = new System.Drawing.Size(504, 379);
            _statusStrip.ResumeLayout(false);
            _statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
		}
		#endregion

		private StatusStrip _statusStrip;
		private ToolStripStatusLabel _labelState;
		private ToolStripStatusLabel _labelPos;
		private AxisStateReader _stateReader;
	}
}
