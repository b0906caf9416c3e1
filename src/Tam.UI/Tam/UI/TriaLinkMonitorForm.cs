/*
 * Shows a TriaLinkMonitor control in a window tied to one link. The constructor subscribes to the
 * link's Disposed event, loading hands the link to the control, and closing unsubscribes, so
 * disposing the link closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ookii.Dialogs.WinForms;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI {
	internal sealed class TriaLinkMonitorForm : ExtendedForm {
		private readonly TamLink _link;
		private IContainer components;

		public TriaLinkMonitorForm(TamLink link) {
			_link = link ?? throw new ArgumentNullException(nameof(link));
			_link.Disposed += OnLinkDisposed;

			InitializeComponent();
			FormsExtensions.PerformAutoScaleDpiAware(this);

			Icon = Properties.Resources.TriaLink;
		}

		private void OnLinkDisposed(object sender, EventArgs e) {
			if (InvokeRequired) {
				// Disposed may be raised off the UI thread; BeginInvoke re-runs this handler on
				// the form's thread without blocking the caller.
				BeginInvoke((EventHandler)OnLinkDisposed, sender, e);
			} else {
				Close();
			}
		}

		protected override async void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// Controls[0] is the TriaLinkMonitor added in InitializeComponent, the only control on
			// the form.
			await ((TriaLinkMonitor)Controls[0]).AssignLink(_link).ConfigureAwait(false);
		}

		protected override void OnClosed(EventArgs e) {
			_link.Disposed -= OnLinkDisposed;
			base.OnClosed(e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			var content = new TriaLinkMonitor();
			SuspendLayout();
			// 
			// content
			// 
			content.Dock = DockStyle.Fill;
			content.Location = new System.Drawing.Point(0, 0);
			content.Name = "content";
			content.Size = new System.Drawing.Size(950, 269);
			content.TabIndex = 0;
			// 
			// TriaLinkMonitorForm
			// 
			ClientSize = new System.Drawing.Size(950, 269);
			Controls.Add(content);
			Name = "TriaLinkMonitorForm";
			Text = "Tria-Link Monitor";
			UseSystemFont = true;
			ResumeLayout(false);
		}
	}
}
