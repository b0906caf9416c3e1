using System;
using System.Diagnostics;
using System.Windows.Forms;
using Ookii.Dialogs.WinForms;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI {
	/// <summary>
	/// Displays progress information.
	/// </summary>
	/// <remarks>
	/// Above operation is always run on one thread.
	/// </remarks>
	internal partial class ProgressDialog : ExtendedForm {

		/// <summary>
		/// Key for the handler in the Events list; CancelEvent is raised from OnButtonCancelClick
		/// only while busy.
		/// </summary>
		static readonly object CancelEventKey = new object();

		/// <summary>
		/// This state reflects the user interaction state of this form.
		/// Explaining it helps following the logic of this <see cref="ProgressDialog"/> class.
		/// </summary>
		public enum State {
			/// <summary>
			/// Waiting for the user to start the longrunning operation.
			/// </summary>
			Initial,
			/// <summary>
			/// Busy performing the longrunning operation.
			/// </summary>
			Busy,
			/// <summary>
			/// Busy performing the longrunning operation after success. Retry.
			/// </summary>
			BusyAfterSuccess,
			/// <summary>
			/// Canceling the longrunning operation and therefore serving retry.
			/// </summary>
			Canceling,
			/// <summary>
			/// Canceling the longrunning operation and therefore serving retry; running the operation at least once before.
			/// </summary>
			CancelingAfterSuccess,
			/// <summary>
			/// Waiting for the user to retry or successfully close the dialog.
			/// </summary>
			Finished,
			/// <summary>
			/// Indicating that aborting the longrunning operation.
			/// </summary>
			Aborted
		}

		/// <summary>
		/// Fires when the <see cref="_buttonStart"/> is clicked.
		/// </summary>
		public event EventHandler StartEvent {
			add {
				_buttonStart.Click += value;
			}
			remove {
				_buttonStart.Click -= value;
			}
		}

		/// <summary>
		/// Fires when the <see cref="_buttonCancel"/> is clicked.
		/// </summary>
		public event EventHandler CancelEvent {
			add {
				// A few odd lines since event handlers are not allowed in inheriting classes.
				Events.AddHandler(CancelEventKey, value);
			}
			remove {
				Events.RemoveHandler(CancelEventKey, value);
			}
		}

		#region Construction

		public ProgressDialog() {
			InitializeComponent();
			AllowCancelation = true;
			AllowRetry = true;
			ClearTextOnVisibleChanged = true;
		}

		#endregion

		public SourceSwitch Switch { get; } = new SourceSwitch("ProgressDialog", nameof(SourceLevels.All));

		bool IsBusy {
			// Canceling counts as busy, so closing stays blocked and Done, Fail and Suspend still
			// accept the call until the operation really stops.
			get { return InteractionState == State.Busy || InteractionState == State.BusyAfterSuccess || IsCanceling; }
		}

		bool IsCanceling {
			get { return InteractionState == State.Canceling || InteractionState == State.CancelingAfterSuccess; }
		}

		bool IsFirstTry {
			// True only while the operation has not yet succeeded in this showing; Fail and
			// Suspend use it to return to Initial instead of Finished.
			get { return InteractionState == State.Busy || InteractionState == State.Canceling; }
		}

		/// <summary>
		/// Gets or sets the progress percentage accountable to the long running operation.
		/// </summary>
		public int ProgressPercentage {
			get { return _progressBar.Value; }
			// The progress bar accepts only values from its Minimum to its Maximum (0 to 100 by
			// default) and throws ArgumentOutOfRangeException otherwise.
			set { _progressBar.Value = value; }
		}

		/// <summary>
		/// Gets the current interaction state.
		/// </summary>
		public State InteractionState { get; private set;}

		/// <summary>
		/// Gets or sets value indicating whether the dialog should start the long running operation after the dialog is shown.
		/// </summary>
		public bool AutoStart { get; set; }

		/// <summary>
		/// Gets or sets value indicating whether the dialog automatically proceeds after the long running operation is <see cref="Done"/>.
		/// </summary>
		public bool AutoComplete { get; set; }

		/// <summary>
		/// Gets or sets value indicating whether the user is allowed to retry long running operation.
		/// </summary>
		public bool AllowRetry { get; set; }

		/// <summary>
		/// Gets or sets value indicating whether the user is allowed to cancel the long running operation.
		/// </summary>
		public bool AllowCancelation { get; set; }

		/// <summary>
		/// Gets or sets value indicating whether the dialog shall clear the output text
		/// when it becomes invisible.
		/// </summary>
		public bool ClearTextOnVisibleChanged { get; set; }

		#region Private Methods
		void AppendFormattedText(string text, System.Drawing.Color color, System.Drawing.FontStyle fontStyle) {
			_richTextBox.Focus();
			_richTextBox.AppendText(text + Environment.NewLine, color, fontStyle);
		}

		/// <summary>
		/// Updates the state of the dialog (enabled/disabled etc.) respectively.
		/// </summary>
		/// <remarks>
		/// Leave this function consistent with the <see cref="ProgressDialog"/> state description.
		/// </remarks>
		void UpdateInteractionState(State state) {
			InteractionState = state;
			// Canceling leaves AcceptButton, CancelButton and the start and close buttons as the
			// busy state set them.
			switch (state) {
				case State.Initial: {
						_buttonStart.Enabled = true;
						_buttonStart.Text = "&Start";
						_buttonCancel.Enabled = true;
						_buttonClose.Enabled = false;
						CancelButton = _buttonCancel;
						AcceptButton = _buttonStart;
						break;
					}
				case State.Busy:
				case State.BusyAfterSuccess: {
						_buttonStart.Enabled = false;
						_buttonCancel.Enabled = AllowCancelation;
						_buttonClose.Enabled = false;

						// Neither escape nor the cancel button's dialog result may close (cancel) the dialog while busy.
						CancelButton = null;

						// The designer gives the cancel button DialogResult.Cancel, which would
						// end a modal dialog on click. While busy it must only raise CancelEvent,
						// so the result is cleared here.
						_buttonCancel.DialogResult = DialogResult.None;

						AcceptButton = _buttonCancel;
						break;
					}
				case State.Canceling:
				case State.CancelingAfterSuccess:
					// Only the cancel button changes; the other buttons keep the settings of the
					// busy state, so none of them can close the dialog.
					_buttonCancel.Enabled = false;
					break;
				case State.Finished: {
						_buttonStart.Enabled = AllowRetry;
						_buttonStart.Text = "Re&start";
						_buttonCancel.Enabled = false;
						_buttonClose.Enabled = true;
						CancelButton = _buttonClose;
						AcceptButton = _buttonClose;
						break;
					}
				case State.Aborted: {
						_buttonStart.Enabled = false;
						_buttonCancel.Enabled = false;
						_buttonClose.Enabled = true;
						CancelButton = _buttonClose;
						AcceptButton = _buttonClose;
						break;
					}
			}
		}

		void OnButtonCancelClick(object sender, EventArgs e) {
			// While busy the click only asks for cancellation; otherwise it closes the dialog with
			// the button's DialogResult.
			if (IsBusy) {
				// Invoke the user defined cancel EventHandler if we are busy.
				if (Events[CancelEventKey] is EventHandler cancelEventHandler) {
					cancelEventHandler(sender, e);
				}
			} else {
				Close();
			}
		}

		void OnButtonCloseClick(object sender, EventArgs e) {
			if (!IsBusy) {
				// Clicks while busy are ignored, so the dialog stays open until the operation
				// ends.
				Close();
			}
		}
		#endregion

		#region Public Methods

		public void Log(string text, TraceEventType type) {
			bool log;
			if (Switch.ShouldTrace(type)) {
				System.Drawing.Color color;
				switch (type) {
					case TraceEventType.Critical:
					case TraceEventType.Error:
						color = System.Drawing.Color.Red;
						log = true;
						break;
					case TraceEventType.Warning:
						color = System.Drawing.Color.Orange;
						log = true;
						break;
					case TraceEventType.Stop:
						// Stop messages are shown in green but never passed to the application
						// log.
						log = false;
						color = System.Drawing.Color.Green;
						break;
					case TraceEventType.Information:
						log = true;
						// Information is shown in the current colour but passed to the application
						// log as Verbose.
						type = TraceEventType.Verbose;
						color = _richTextBox.SelectionColor;
						break;
					default:
						log = false;
						color = _richTextBox.SelectionColor;
						break;
				}
				AppendFormattedText(text, color, System.Drawing.FontStyle.Regular);

			} else {
				// When the switch filters a message out, it is not shown, but it is still passed
				// to the application log whatever its type.
				log = true;
			}
			// Empty or null text is never passed to the application log, although it still adds an
			// empty line to the text box.
			if (!string.IsNullOrEmpty(text) && log) {
				Melbenex.Diagnostics.Log.Talk(type, text);
			}
		}

		/// <summary>
		/// Starts the long running operation.
		/// This function corresponds to clicking the <see cref="_buttonStart"/>.
		/// </summary>
		public void StartOrRetry() {
			if (IsBusy) {
				throw new InvalidOperationException("The progress dialog is already in the busy state");
			}
			if (InteractionState == State.Finished && !AllowRetry) {
				throw new InvalidOperationException("No retry allowed");
			}
			if (InteractionState == State.Finished) {
				// Only a retry resets the bar; a first start keeps the value it already has.
				_progressBar.Value = 0;
				UpdateInteractionState(State.BusyAfterSuccess);
			} else {
				UpdateInteractionState(State.Busy);
			}
		}

		/// <summary>
		/// Leaves progress dialog in the busy state.
		/// Probably necessary for resource releasing.
		/// After this the <see cref="CancelEvent"/> is not fired.
		/// Dont forget to call <see cref="Done(bool)"/> to release the progress dialog and to allow
		/// the user to serve the <see cref="_buttonClose"/>.
		/// </summary>
		public void Suspend() {
			if (!IsBusy) {
				throw new InvalidOperationException("Not busy");
			}
			if (IsCanceling) {
				throw new InvalidOperationException("The operation is canceled and thus cannot succeed");
			}
			if (IsFirstTry) {
				// We have not succeeded before.
				UpdateInteractionState(State.Initial);
			} else {
				// We have succeeded before.
				UpdateInteractionState(State.Finished);
			}
			if (AutoStart) {
				// With AutoStart, a suspended operation is started again at once through the start
				// button.
				_buttonStart.PerformClick();
			}
		}

		/// <summary>
		/// This function corresponds to clicking the <see cref="_buttonCancel"/> button; while busy.
		/// </summary>
		public async void Cancel() {
			// The check comes first, so with cancellation disallowed this throws even when not
			// busy.
			if (!AllowCancelation) {
				throw new InvalidOperationException("No cancellation supported");
			}
			if (IsBusy) {
				if (InteractionState == State.Busy) {
					UpdateInteractionState(State.Canceling);
				} else {
					UpdateInteractionState(State.CancelingAfterSuccess);
				}

				// 1.5 seconds later we might have completed successfully.
				await System.Threading.Tasks.Task.Delay(1500).ConfigureAwait(true);
				// Checked again after the delay because Fail, Done or Suspend may already have
				// left the canceling state; the notice appears only if cancelling is still
				// pending.
				if (InteractionState == State.Canceling || InteractionState == State.CancelingAfterSuccess) {
					AppendFormattedText(Environment.NewLine + "Cancellation requested. Please wait a moment.",
						System.Drawing.Color.Orange, System.Drawing.FontStyle.Bold);
				}
			}
		}

		/// <summary>
		/// This function corresponds to clicking the <see cref="_buttonCancel"/> button; while not busy.
		/// </summary>
		/// <param name="omitFinalUpdate">Ommits the final progress update.</param>
		public void Done(bool omitFinalUpdate = false) {
			if (!IsBusy) {
				throw new InvalidOperationException("Not busy");
			}
			if (IsCanceling) {
				throw new InvalidOperationException("The operation is canceled and thus cannot succeed");
			}
			if (!omitFinalUpdate) {
				AppendFormattedText(Environment.NewLine + "The operation succeeded." + Environment.NewLine, System.Drawing.Color.Green, System.Drawing.FontStyle.Bold);
				ProgressPercentage = 100;
			}
			UpdateInteractionState(State.Finished);
			if (AutoComplete) {
				// The close button carries DialogResult.OK, so with AutoComplete a modal dialog
				// ends with OK right after success.
				_buttonClose.PerformClick();
			}
		}

		/// <summary>
		/// Indicates that the operation has failed.
		/// </summary>
		/// <remarks>
		/// Logging IS not done by this method.
		/// </remarks>
		public void Fail() {
			if (!IsBusy) {
				throw new InvalidOperationException("Not busy");
			}
			if (IsCanceling) {
				AppendFormattedText(Environment.NewLine + "The operation was canceled." + Environment.NewLine, System.Drawing.Color.Orange, System.Drawing.FontStyle.Bold);
			} else {
				AppendFormattedText(Environment.NewLine + "The operation failed." + Environment.NewLine, System.Drawing.Color.Red, System.Drawing.FontStyle.Bold);
			}
			if (IsFirstTry) {
				// We have not succeeded before.
				UpdateInteractionState(State.Initial);
			} else {
				// We have succeeded before.
				UpdateInteractionState(State.Finished);
			}
		}

		/// <summary>
		/// Starts the operation. In essence it corresponds to clicking the start button
		/// and is therefore the same as <see cref="StartOrRetry()"/>
		/// </summary>
		public void Start() {
			// Goes through the button so that StartEvent handlers run exactly as on a user click.
			_buttonStart.PerformClick();
		}

		/// <summary>
		/// Aborts the operation.
		/// </summary>
		public void Abort() {
			// Allowed in any state; afterwards only the close button is enabled.
			UpdateInteractionState(State.Aborted);
			AppendFormattedText(Environment.NewLine + "Aborted the operation." + Environment.NewLine, System.Drawing.Color.Red, System.Drawing.FontStyle.Bold);
		}

		#endregion

		#region Protected Methods

		protected override void OnFormClosing(FormClosingEventArgs e) {
			// Only a user close is refused while busy; other close reasons, such as the
			// application exiting, go ahead.
			if (!e.Cancel && !IsDisposed && IsHandleCreated && IsBusy) {
				if (e.CloseReason == CloseReason.UserClosing) {
					e.Cancel = true;
					MessageBox.Show( this, "The operation has not yet completed. Press cancel to interrupt.",
						"Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
				}
			}
			base.OnFormClosing(e);
		}

		protected override void OnVisibleChanged(EventArgs e) {
			if (!Visible) {
				// Hiding the dialog resets it to Initial so that the next showing starts with a
				// fresh state, an empty bar and, if configured, empty text.
				UpdateInteractionState(State.Initial);
				if (ClearTextOnVisibleChanged) {
					_richTextBox.Text = string.Empty;
				}
				_progressBar.Value = 0;
			}
			base.OnVisibleChanged(e);
		}

		protected override void OnShown(EventArgs e) {
			base.OnShown(e);
			// base.OnShown runs first so that the Shown handlers see the dialog before the
			// operation starts.
			if (AutoStart) {
				_buttonStart.PerformClick();
			}
		}

		#endregion
	}
}
