/*
 * Disables a form's direct child controls if an operation is still running 300 ms after Enter.
 * Dispose sets a flag and re-enables those controls, so an operation that finishes sooner never
 * disables them.
 */
using System;
using System.Windows.Forms;
using static System.Threading.Tasks.Task;

namespace Melbenex.Windows.Forms {
	internal sealed class FormDisableScope : IDisposable {
		private readonly Form _form;
		private bool _disposed;

		public FormDisableScope(Control control) {
			_form = control.FindForm();
		}

		public async void Enter() {
			await Delay(TimeSpan.FromMilliseconds(300)).ConfigureAwait(true);
			if (!_disposed) {
				foreach (Control control in _form.Controls) {
					control.Enabled = false;
				}
			}
		}

		public void Dispose() {
			_disposed = true;
			foreach (Control control in _form.Controls) {
				control.Enabled = true;
			}
		}
	}
}
