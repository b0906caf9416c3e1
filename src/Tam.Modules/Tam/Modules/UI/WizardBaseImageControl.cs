using System;
using System.Windows.Forms;

namespace Melbenex.Tam.Modules.UI {

  internal partial class WizardBaseImageControl : UserControl {

    public WizardBaseImageControl() {
      InitializeComponent();
    }

    /// <summary>
    /// Updates the control content whenever it becomes visible.
    /// </summary>
    protected virtual void Synchronize() {
    }

    /// <summary>
    /// Sealed so subclasses refresh through Synchronize. It is skipped in the designer.
    /// </summary>
    protected sealed override void OnVisibleChanged(EventArgs e) {
      base.OnVisibleChanged(e);
      if (Visible && !DesignMode) {
        Synchronize();
      }
    }
  }
}
