/*
 * Loads a configuration file through a modal progress dialog in three event-driven stages:
 * deserialize the file, match the loaded result against the configured instance (resolving
 * mismatches on a background worker when needed), then apply the match result. After each stage
 * completes the dialog is suspended. Its Start event then picks the next stage from which of
 * _loadResult and _matchResult still exist, so a retry restarts at the first stage whose result
 * was discarded. _result carries the outcome out of the handlers: LoadInternal, blocked in
 * ShowDialog meanwhile, rethrows a TamException found there or returns false for the cancel flag.
 * Warning trace output reaches the dialog for the surveyor's lifetime.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.Security;
using System.Resources;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Configuration;
using Melbenex.Configuration.Resolving;
using Melbenex.Tam.Configuration;
using Melbenex.Tam.UI.Properties;
using Melbenex.Windows.Forms;

namespace Melbenex.Tam.UI {
	/// <summary>
	/// The resolvers are registered in a non-generic base's static constructor, so registration
	/// runs once, before the first surveyor of any configuration type is built, rather than once
	/// per closed generic type.
	/// </summary>
	class LoadSurveyorBase {
		static LoadSurveyorBase() {
			ConfigurationResolver.Register(new MissingChildResolver());
			ConfigurationResolver.Register(new TamaResolver());
		}
	}
	sealed class LoadSurveyor<TConfiguration> : LoadSurveyorBase, IDisposable where TConfiguration : class, IApplicableConfiguration, new() {
		/// <summary>
		/// Sentinel placed in _result when the user cancels while no matching or application is
		/// running; LoadInternal returns false only for this value.
		/// </summary>
		const string CancelFlag = "cancel";
		/// <summary>
		/// Progress bar split: matching fills 0 to 10 percent, the bar jumps to 55 when resolving
		/// finishes, and application fills 55 to 100; matching at 50 shows 50 * 10 / 100 = 5.
		/// </summary>
		private const int MatchPercentage = 10;
		/// <summary>
		/// Application at 40 percent shows 55 + 40 * 45 / 100 = 73.
		/// </summary>
		private const int ResolvePercentage = 55;
		private readonly Deserializer<TConfiguration> _deserializer;
		private readonly ProgressDialog _progressDialog;
		private readonly TraceListener _warningTraceListener;
		private readonly string _path;
		private readonly object _configuredInstance;
		private readonly Form _mainForm;
		private LoadResult _loadResult;
		private MatchResult _matchResult;
		/// <summary>
		/// Outcome set by the handlers: null, the exception that ended a stage, or CancelFlag.
		/// </summary>
		private object _result;
		/// <summary>
		/// One-shot guard: a second LoadInternal call throws.
		/// </summary>
		private bool _loadCalled;
		/// <summary>
		/// The caller's auto-apply choice, turned off once resolving has changed the configuration.
		/// </summary>
		private bool _autoApply;
		private bool _disposed;

		public LoadSurveyor(string path, object configuredInstance, Form mainForm) {
			_path = path;
			// A null configured instance is rejected before any dialog or trace listener is
			// created, so nothing needs disposing.
			_configuredInstance = configuredInstance ?? throw new ArgumentNullException(nameof(configuredInstance));
			_mainForm = mainForm;
			// When built off the main form's thread, the dialog is created on that form's thread
			// through Invoke, so its window belongs to the UI thread.
			_progressDialog = _mainForm != null && _mainForm.InvokeRequired
				? (ProgressDialog)_mainForm.Invoke((Func<ProgressDialog>)(() => new ProgressDialog()))
				: new ProgressDialog();
			// Types implementing ITamConfigurationNode get the TAM deserializer with the
			// configured instance as reference, which is null when the instance is not an
			// ITamNode.
			if (typeof(ITamConfigurationNode).IsAssignableFrom(typeof(TConfiguration))) {
				var tamDeserializer = new TamDeserializer<TConfiguration>();
				tamDeserializer.TamReference = configuredInstance as ITamNode;
				_deserializer = tamDeserializer;
			} else {
				_deserializer = new Deserializer<TConfiguration>();
			}
			_warningTraceListener = new ProgressDialogTraceListener(_progressDialog, "Warning", TraceEventType.Warning);
			// Trace.Listeners is global, so warnings traced by any code during the load reach this
			// dialog until Dispose removes the listener.
			Trace.Listeners.Add(_warningTraceListener);
		}

		#region IDisposable Members

		public void Dispose() {
			// Guarded so the Dispose on LoadInternal's throw path and the caller's using block do
			// not release everything twice.
			if (!_disposed) {
				_disposed = true;
				Trace.Listeners.Remove(_warningTraceListener);
				_warningTraceListener.Dispose();
				// The dialog is disposed on the thread that owns it.
				if (_progressDialog.InvokeRequired)
					_progressDialog.Invoke((Action)_progressDialog.Dispose);
				else
					_progressDialog.Dispose();
				_deserializer.Dispose();
				if (_loadResult != null) {
					_loadResult.Dispose();
					_loadResult = null;
				}
				if (_matchResult != null) {
					_matchResult.Dispose();
					_matchResult = null;
				}
			}
		}

		#endregion

		public bool ForceOverride { get; set; }

		/// <summary>
		/// Wraps the combined mismatches in a TamException that LoadInternal rethrows after the
		/// dialog closes, and drops the load result so a retry reads the file again.
		/// </summary>
		private void OnMatchFailure(MatchCompletedEventArgs args) {
			var exception = new TamException("Mismatches encountered.", args.Result.Mismatches.Combine());
			_result = exception;
			string matchResultMessage = args.Result.ToString();
			if (_loadResult != null) {
				_loadResult.Dispose();
				_loadResult = null;
			}
			_progressDialog.Log(matchResultMessage, TraceEventType.Error);
			_progressDialog.Fail();
		}

		private void OnMatchSuccess(MatchCompletedEventArgs args) {
			_matchResult = args.Result;
			_progressDialog.Log(_matchResult.ToString(), TraceEventType.Stop);
			foreach (var exception in _matchResult.Warnings)
				_progressDialog.Log("Warning: " + exception.FullMessage(), TraceEventType.Warning);
			// Resolving in either the load or the match turns auto-apply off; with ForceOverride
			// the original file is first copied to a free backup name and the resolved
			// configuration is then saved over it.
			if (_loadResult.ResolvingOccurred || args.Result.ResolvingOccurred) {
				_autoApply = false;
				if (ForceOverride) {
					// Backup names are tried in order: for a.xml, a.xml.bak, then a.xml.1.bak,
					// a.xml.2.bak and so on until one does not exist.
					string tmp = _path + ".bak";
					int i = 0;
					while (File.Exists(tmp))
						tmp = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.bak", _path, ++i);
					// Copy runs before Save, so a failed backup leaves the file untouched; errors
					// here are only logged and the load carries on.
					try {
						File.Copy(_path, tmp);
						Serializer.Save(_path, _deserializer.Configuration);
						_progressDialog.Log(
							string.Format(CultureInfo.CurrentCulture, "Resolved configuration saved. Original configuration kept as {0}.", tmp),
							TraceEventType.Information
							);
					} catch (Exception exception) when (
						exception is UnauthorizedAccessException ||
						exception is IOException ||
						exception is SecurityException
						) {
						_progressDialog.Log(
							"Could not back up configuration. " + exception.Message,
							TraceEventType.Error
							);
					} catch (ConfigurationException exception) {
						_progressDialog.Log(
							"Could not persist resolution. " + exception.FullMessage(),
							TraceEventType.Error
							);
					}
				}
			}
			// Any match warning also blocks automatic application, so the user must press Start.
			var autoApply = _autoApply && _matchResult.Warnings.Count == 0;
			if (!autoApply)
				_progressDialog.Log("Press start to apply.", TraceEventType.Start);
			// With these handlers attached and the dialog suspended, the next Start applies the
			// result once _matchResult reports Success.
			_matchResult.ApplicationProgressChanged += OnApplicationProgressChanged;
			_matchResult.ApplicationCompleted += OnApplicationCompleted;
			_progressDialog.AllowCancelation = true;
			_progressDialog.AutoStart = autoApply;
			_progressDialog.Suspend();
		}

		/// <summary>
		/// Runs Resolve on a BackgroundWorker while a second listener forwards Resolve-category
		/// trace lines; the completion handler removes that listener, sets progress to 55, and
		/// routes an error to Fail, true to OnMatchSuccess and false to OnMatchFailure.
		/// </summary>
		private void BeginResolve(MatchCompletedEventArgs args) {
			_progressDialog.Log("Mismatches encountered, trying to resolve.", TraceEventType.Warning);
			using (var resolveTraceListener = new ProgressDialogTraceListener(_progressDialog, "Resolve", TraceEventType.Information)) {
				Trace.Listeners.Add(resolveTraceListener);
				using (var worker = new BackgroundWorker()) {
					worker.DoWork += (_, e) => e.Result = args.Result.Resolve();
					worker.RunWorkerCompleted += (_, e) => {
						_progressDialog.ProgressPercentage = LoadSurveyor<TConfiguration>.ResolvePercentage;
						Trace.Listeners.Remove(resolveTraceListener);
						if (e.Error != null) {
							_result = e.Error;
							_progressDialog.Log(e.Error.FullMessage(), TraceEventType.Error);
							_progressDialog.Fail();
						} else if ((bool)e.Result)
							OnMatchSuccess(args);
						else
							OnMatchFailure(args);
					};
					worker.RunWorkerAsync();
				}
			}
		}

		#region Events Handling for the Progress Dialog

		/// <summary>
		/// Chooses the stage from current state: no load result, or one with errors, reloads the
		/// file; no successful match reruns matching; otherwise the match result is applied.
		/// </summary>
		void OnProgressDialogStartEvent(object s, EventArgs a) {
			_progressDialog.StartOrRetry();
			if (_loadResult == null || _loadResult.Errors != null) {
				_deserializer.LoadAsync(_path);
			} else if (_matchResult == null || !_matchResult.Success) {
				_loadResult.MatchAsync(_configuredInstance);
			} else {
				_matchResult.ApplyAsync();
			}
		}

		/// <summary>
		/// Cancels whichever of matching or application is running; outside those only the cancel
		/// flag is recorded for LoadInternal.
		/// </summary>
		void OnProgressDialogCancelEvent(object s, EventArgs a) {
			if (_loadResult != null && _loadResult.IsMatching) {
				_loadResult.CancelMatchAsync();
				_progressDialog.Cancel();
			} else if (_matchResult != null && _matchResult.IsApplying) {
				_matchResult.CancelApplicationAsync();
				_progressDialog.Cancel();
			} else {
				_result = CancelFlag;
			}
		}

		/// <summary>
		/// The first deserialization starts when the dialog is shown; later ones start from the
		/// Start handler.
		/// </summary>
		void OnProgressDialogShown(object o, EventArgs a) {
			_deserializer.LoadAsync(_path);
		}

		#endregion

		#region Deserialization

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		void OnDeserializerLoadCompleted(object s, LoadCompletedEventArgs args) {
			if (_loadResult != null) {
				_loadResult.Dispose();
				_loadResult = null;
			}
			if (args.Cancelled) {
				_result = null;
				_progressDialog.Fail();
			} else if (args.Error != null) {
				_result = null;
				_progressDialog.Log(args.Error.FullMessage(), TraceEventType.Error);
				_progressDialog.Fail();
			} else if (args.Result == null) {
				var exception = new TamException("Loading failed.");
				_result = exception;
				_progressDialog.Log("Loading failed.", TraceEventType.Error);
				_progressDialog.Fail();
			} else if (args.Result.Errors != null) {
				_result = new TamException("Loading failed.", args.Result.Errors.Combine());
				_progressDialog.Log(args.Result.ToString(), TraceEventType.Error);
				_progressDialog.Fail();
			} else {
				if (args.Result.Warnings == null) {
					_progressDialog.AutoStart = true;
				} else {
					_progressDialog.Log(args.Result.ToString(), TraceEventType.Warning);
					_progressDialog.AutoStart = false;
				}
				_loadResult = args.Result;
				_result = null;
				if (_matchResult != null)
					_matchResult.Dispose();
				// Match events are wired to this load result and the dialog suspended; Start then
				// calls MatchAsync.
				_loadResult.MatchProgressChanged += OnMatchProgressChanged;
				_loadResult.MatchCompleted += OnMatchCompleted;
				_progressDialog.AllowCancelation = true;
				_progressDialog.Suspend();
			}
		}

		void OnMatchProgressChanged(object sender, ProgressChangedEventArgs args) {
			if (args.UserState != null)
				_progressDialog.Log(args.UserState.ToString(), TraceEventType.Information);
			// Scales matching progress into 0 to 10 percent, so 100 becomes 10.
			_progressDialog.ProgressPercentage = args.ProgressPercentage * MatchPercentage / 100;
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		void OnMatchCompleted(object sender, MatchCompletedEventArgs args) {
			_result = args.Error;
			if (_matchResult != null) {
				_matchResult.Dispose();
				_matchResult = null;
			}
			_progressDialog.Log(string.Empty, TraceEventType.Information);
			if (args.Cancelled) {
				if (_loadResult != null) {
					_loadResult.Dispose();
					_loadResult = null;
				}
				_progressDialog.Fail();
			} else if (args.Error != null) {
				if (_loadResult != null) {
					_loadResult.Dispose();
					_loadResult = null;
				}
				_progressDialog.Log(args.Error.FullMessage(), TraceEventType.Error);
				_progressDialog.Fail();
			} else {
				var matchResult = args.Result;
				if (matchResult.NeedsResolving) {
					BeginResolve(args);
				} else {
					OnMatchSuccess(args);
				}
			}
		}

		#endregion

		#region Application

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		void OnApplicationProgressChanged(object sender, ProgressChangedEventArgs args) {
			if (args.UserState != null)
				_progressDialog.Log(args.UserState.ToString(), TraceEventType.Information);
			// Maps application progress onto 55 to 100 percent.
			_progressDialog.ProgressPercentage = ResolvePercentage + args.ProgressPercentage * (100 - ResolvePercentage) / 100;
		}

		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		void OnApplicationCompleted(object se, ApplicationCompletedEventArgs args) {
			_result = args.Error;
			if (args.Cancelled) {
				if (_loadResult != null) {
					_loadResult.Dispose();
					_loadResult = null;
				}
				if (_matchResult != null) {
					_matchResult.Dispose();
					_matchResult = null;
				}
				_progressDialog.Fail();
			} else if (args.Error != null) {
				if (_loadResult != null) {
					_loadResult.Dispose();
					_loadResult = null;
				}
				if (_matchResult != null) {
					_matchResult.Dispose();
					_matchResult = null;
				}
				_progressDialog.Log(args.Error.FullMessage(), TraceEventType.Error);
				var baseException = args.Error.GetBaseException();
				if (
					!(baseException is ConfigurationException) &&
					!(baseException is TamException) &&
					!(baseException is IOException)
					)
					_progressDialog.Log(baseException.StackTrace, TraceEventType.Error);
				_progressDialog.Fail();
			} else {
				Melbenex.Diagnostics.Log.Inform("Loaded {0} from {1}.", typeof(TConfiguration).Name, _path);
				_progressDialog.Done(false);
			}
		}

		#endregion

		/// <summary>
		/// Runs the whole load modally and returns its outcome; a call from another thread is
		/// re-invoked on the main form's thread, and _loadCalled is set only after that hand-off so
		/// the re-invoked call is not rejected.
		/// </summary>
		internal bool LoadInternal(bool autoApply, bool autoComplete) {
			if (_loadCalled)
				throw new InvalidOperationException(
					"This method has already been called on this LoadSurveyor"
					);
			if (_mainForm != null && _mainForm.InvokeRequired) {
				return (bool)_mainForm.InvokeCorrectly(new Func<bool, bool, bool>(LoadInternal), autoApply, autoComplete);
			}
			_loadCalled = true;
			// A null path returns false without showing the dialog.
			if (_path != null) {
				_autoApply = autoApply;
				_progressDialog.Text = "Load configuration";
				_progressDialog.AllowCancelation = false;
				_progressDialog.AllowRetry = true;
				_progressDialog.AutoStart = true;
				_progressDialog.AutoComplete = autoComplete;
				_progressDialog.StartEvent += OnProgressDialogStartEvent;
				_progressDialog.CancelEvent += OnProgressDialogCancelEvent;
				_progressDialog.StartOrRetry();
				_progressDialog.Log("Reading XML file " + _path, TraceEventType.Start);
				// Handlers are attached before ShowDialog because Shown starts deserialization;
				// ShowDialog blocks until the dialog closes, with every stage running through
				// these events meanwhile.
				_deserializer.LoadCompleted += OnDeserializerLoadCompleted;
				_progressDialog.Shown += OnProgressDialogShown;
				_progressDialog.ShowDialog(_mainForm);
				if (_matchResult != null) {
					_matchResult.Dispose();
					_matchResult = null;
				}
				if (_loadResult != null) {
					_loadResult.Dispose();
					_loadResult = null;
				}
				// A TamException outcome is rethrown after disposing; any other outcome returns
				// true unless it is the cancel flag.
				if (_result is TamException exception) {
					Dispose();
					throw exception;
				}
				return !CancelFlag.Equals(_result);
			} else return false;
		}

		[Obsolete("The autoComplete argument was removed, true is always used.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool Load(bool autoApply, bool autoComplete) {
			return LoadInternal(autoApply, autoComplete);
		}

		/// <summary>
		/// Always passes true for autoComplete.
		/// </summary>
		public bool Load(bool autoApply) {
			return LoadInternal(autoApply, true);
		}
	}
}
