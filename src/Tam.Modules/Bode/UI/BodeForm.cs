using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ookii.Dialogs.WinForms;

namespace Melbenex.Bode.UI {
    /// <summary>
    /// Window that measures the Bode plot of an axis with a <see cref="BodeControl"/> driven by a
    /// <see cref="BodeLogic"/>.
    /// </summary>
    sealed class BodeForm : ExtendedForm {
        readonly IContainer components;
        readonly BodeControl _bodeControl;

        /// <summary>
        /// Creates the form; the axis is assigned through <see cref="Axis"/>.
        /// </summary>
        public BodeForm() {
            components = new Container();
            _bodeControl = new BodeControl {
                BusinessLogic = new BodeLogic(components),
                Dock = DockStyle.Fill,
                Name = "bodeControl",
            };
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = _bodeControl.Size;
            MinimumSize = SizeFromClientSize(_bodeControl.MinimumSize);
            Controls.Add(_bodeControl);
            Name = "BodeForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Bode Plot";
            ResumeLayout(false);
        }

        /// <summary>
        /// Gets or sets the axis to measure.
        /// </summary>
        public IBodeAxis Axis {
            get => _bodeControl.Axis;
            set => _bodeControl.Axis = value;
        }

        /// <summary>
        /// Disposes the Bode logic with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
