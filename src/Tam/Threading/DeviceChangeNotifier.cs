using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CodeContract = System.Diagnostics.Contracts.Contract;

namespace Melbenex.Threading {
	/// <summary>
	/// Encapsulates the notification mechanism about changes to hardware devices.
	/// </summary>
	/// <remarks>
	/// Uses a global hidden form to receive device change messages.
	/// </remarks>
	sealed class DeviceChangeNotifier : Component {
		/// <summary>
		/// These are the WM_DEVICECHANGE message and the DBT_DEVNODES_CHANGED code.
		/// </summary>
		private const int WmDeviceChange = 0x0219;
		private const int DbtDevNodesChanged = 0x0007;

		private readonly InvisibleForm _form;
		private readonly IContainer _container;
		private Form _hostingForm;

		/// <summary>
		/// Occurs when a DeviceNotify window message is received.
		/// </summary>
		public event Action<Message> DeviceNotify {
			add => _form.DeviceNotify += value;
			remove => _form.DeviceNotify -= value;
		}

		/// <summary>
		/// Adds itself to the container so it is disposed along with it.
		/// </summary>
		public DeviceChangeNotifier(IContainer container) {
			_container = container ?? throw new ArgumentNullException(nameof(container));
			container.Add(this);

			// HACK: To make it work, we resort to some dirty tricks
			// by keeping a reference to the Control in use. When the
			// control is closed and disposed, we'll create a new one
			// for future use.

			// Then, we grab a Form, if any, to hand code the message
			// filtering on the form, not on the control, because a form
			// is the only type of control that truly goes all the way to
			// the WndProc method. Otherwise the events can be lost
			// along the way due to message preprocessing. The form
			// also provides means to make all the handlers run on a
			// known thread, the form's starting thread.

			InvisibleForm localForm = null;
			var forms = Application.OpenForms;
			if (forms.Count > 0) {
				_hostingForm = forms[0];
				// The form has to be created on the hosting form's thread, so its handle and
				// message loop belong to that thread.
				if (_hostingForm.InvokeRequired) {
					_hostingForm.Invoke(new Action(() => {
						localForm = new InvisibleForm(true);
						_hostingForm.FormClosed += OnHostingFormClosed;
					}));
					// Invoke is synchronous, so localForm is already set here.
					_form = localForm;
				} else {
					_form = new InvisibleForm(true);
					_hostingForm.FormClosed += OnHostingFormClosed;
				}
				return;
			}

			//so, no form, so create a new one
			using (AutoResetEvent formSet = new AutoResetEvent(false)) {
				// With no open form, a dedicated STA thread runs its own message loop for the
				// hidden form.
				var windowsMessageListener = new Thread(() => {
					localForm = new InvisibleForm(false);
					EventHandler onHandleCreated = null;
					onHandleCreated = (s, a) => {
						localForm.HandleCreated -= onHandleCreated;
						formSet.Set();
					};
					localForm.HandleCreated += onHandleCreated;
					Application.Run(localForm);
				}) {
					IsBackground = true,
					Name = "Device Change Listener"
				};

				windowsMessageListener.SetApartmentState(ApartmentState.STA);
				windowsMessageListener.Start();
				// Waits until the handle exists, so no messages are missed after the constructor
				// returns. If the thread fails before that, this waits forever.
				formSet.WaitOne();
				_form = localForm;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (_hostingForm == null) {
					_form.CloseSynchronously();
					// Don't bother removing FormClosed because the
					// handler already disposes of us.
				} else {
					// We must do this part on the same thread the
					// control resides to avoid cross-threading issues.
					if (_form.IsHandleCreated) {
						Action closeAlmostSynchronously = () => {
							if (!_form.IsDisposed) {
								_form.Close();
								_hostingForm.FormClosed -= OnHostingFormClosed;
							}
						};
						if (_form.InvokeRequired) {
							// BeginInvoke means closing may finish after Dispose returns.
							_form.BeginInvoke(closeAlmostSynchronously);
						} else {
							closeAlmostSynchronously();
						}
					}
				}
			}
			base.Dispose(disposing);
		}

		private void OnHostingFormClosed(object sender, FormClosedEventArgs args) {
			var hostingSender = (Form)sender;
			hostingSender.FormClosed -= OnHostingFormClosed;
			if (!_form.IsDisposed) {
				// Hands off to another open form so notification survives the current host
				// closing.
				var switchHost = Application.OpenForms.OfType<Form>().FirstOrDefault(openForm => !ReferenceEquals(openForm, hostingSender));
				if (switchHost == null) {
					if (args.CloseReason != CloseReason.WindowsShutDown &&
						args.CloseReason != CloseReason.TaskManagerClosing &&
						args.CloseReason != CloseReason.ApplicationExitCall) {

						// The form is closed even though the application does
						// not exit. Let's create a new form because we still have
						// consumers left.
						var newDeviceNotifier = new DeviceChangeNotifier(_container); // This recreates a new notifier.
						// Handing subscribers to the new form before this one is disposed keeps
						// them registered. Dispose clears the event.
						_form.CopyEvents(newDeviceNotifier._form);
						// Hold on to it until next closed so the file is not
						// disposed accidentally.
						_container.Add(newDeviceNotifier);
					}
					// We are no longer needed.
					Dispose();
					_container.Remove(this);
				} else {
					// We switch to any other open form in the application to hold
					// off the shut-down.
					switchHost.FormClosed += OnHostingFormClosed;
					_hostingForm = switchHost;
				}
			}
		}

		class InvisibleForm : Form {
			private readonly SynchronizationContext _syncContext;

			public event Action<Message> DeviceNotify;

			public InvisibleForm(bool createHandle) {
				if (createHandle) {
					// With a hosting form, the handle is created right away, on the calling
					// thread, so messages arrive before the form is shown.
					CreateHandle();
				}
				// Captured at construction time. CloseSynchronously uses it to marshal to the
				// form's own thread.
				_syncContext = SynchronizationContext.Current;
			}

			void OnDeviceNotify(object message) => DeviceNotify?.Invoke((Message)message);

			public void CloseSynchronously() {
				_syncContext.Send(_ => Close(), null);
			}

			public void CopyEvents(InvisibleForm newForm) => newForm.DeviceNotify = DeviceNotify;

			protected override void SetVisibleCore(bool value) {
				if (!IsHandleCreated) {
					CreateHandle();
				}
				// Forces the form to stay hidden even when Application.Run shows it.
				value = false;
				base.SetVisibleCore(value);
			}

			[System.Diagnostics.DebuggerNonUserCode]
			protected override void WndProc(ref Message m) {
				if (m.Msg == WmDeviceChange) {
					if (DeviceNotify != null) {
						// Handlers run on the thread pool, so the message loop is never blocked.
						// The order between messages is not guaranteed.
						ThreadPool.QueueUserWorkItem(OnDeviceNotify, m);
					}
				}
				base.WndProc(ref m);
			}

			protected override void Dispose(bool disposing) {
				if (disposing) {
					DeviceNotify = null;
				}
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// For simulating device change.
		/// </summary>
		internal void Simulate() => _form.Invoke(new Action(() => NativeMethods.PostMessage(_form.Handle, WmDeviceChange, new IntPtr(DbtDevNodesChanged), IntPtr.Zero)));
	}
}
