/*
 * Hosts a LinkHealthMonitor that fills the form, gives it the link when the form loads, and closes
 * the form when the link is disposed. The Disposed subscription is made in the constructor and
 * removed in OnClosed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ookii.Dialogs.WinForms;

using Melbenex.Tam.UI.Properties;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI {
	internal sealed class LinkHealthMonitorForm : ExtendedForm {
		private readonly TamLink _link;

		public LinkHealthMonitorForm(TamLink link) {
			_link = link ?? throw new ArgumentNullException(nameof(link));
			_link.Disposed += OnLinkDisposed;
			InitializeComponent();
			this.PerformAutoScaleDpiAware();
			Icon = Resources.TriaLink;
		}

		/// <summary>
		/// Disposed may be raised off the UI thread, so the handler re-posts itself through
		/// BeginInvoke and Close runs on the form's thread.
		/// </summary>
		void OnLinkDisposed(object? sender, EventArgs e) {
			if (InvokeRequired) {
				BeginInvoke(new EventHandler(OnLinkDisposed), sender, e);
				return;
			}
			Close();
		}

		protected override async void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// Controls[0] is the LinkHealthMonitor added in InitializeComponent, which is the
			// form's only control.
			await ((LinkHealthMonitor)Controls[0]).AssignLink(_link).ConfigureAwait(false);
		}

		protected override void OnClosed(EventArgs e) {
			// Unsubscribing here keeps a later disposal of the link from calling Close on a form
			// that has already closed.
			_link.Disposed -= OnLinkDisposed;
			base.OnClosed(e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;

		private void InitializeComponent() {
			LinkHealthMonitor content = new LinkHealthMonitor();
			this.SuspendLayout();
			// 
			// content
			// 
			content.Dock = DockStyle.Fill;
			content.Location = new Point(0, 0);
			content.Name = "content";
			content.Size = new Size(800, 269);
			content.TabIndex = 0;
			// 
			// LinkHealthMonitorForm
			// 
			this.ClientSize = new Size(800, 269);
			this.Controls.Add(content);
			this.Name = "LinkHealthMonitorForm";
			this.Text = "Tria-Link Health Monitor";
			this.UseSystemFont = true;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
