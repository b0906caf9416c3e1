using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using Melbenex.Configuration.Resolving;

namespace Melbenex.Configuration {
	/// <summary>
	/// Holds the outcome of matching a configuration to the instance it configures: the mismatches,
	/// the warnings and counted information. A successful match can be applied.
	/// </summary>
	public class MatchResult : IDisposable {
		private const int MaxResolveRounds = 16;
		private readonly List<MatchException> _mismatches = new List<MatchException>();
		private readonly List<Exception> _warnings = new List<Exception>();
		private readonly SortedDictionary<int, KeyValuePair<string, object>> _information = new SortedDictionary<int, KeyValuePair<string, object>>();
		private BackgroundWorker _applicationWorker;
		private int _applicationProgress;
		private bool _cancelationPending;
		private bool _disposed;

		/// <summary>
		/// Creates an empty, successful result for <paramref name="configuration"/>.
		/// </summary>
		/// <param name="configuration">The configuration that is matched.</param>
		public MatchResult(IApplicableConfiguration configuration) {
			Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
		}

		#region Properties

		/// <summary>
		/// Gets the configuration that was matched.
		/// </summary>
		public IApplicableConfiguration Configuration { get; }

		/// <summary>
		/// Gets or sets the instance the configuration was matched to; used to match again after resolving.
		/// </summary>
		internal object ConfiguredInstance { get; set; }

		/// <summary>
		/// Gets the mismatches. The match succeeded if there is none.
		/// </summary>
		public IList<MatchException> Mismatches => _mismatches;

		/// <summary>
		/// Gets the mismatches; same as <see cref="Mismatches"/>.
		/// </summary>
		public IList<MatchException> Errors => _mismatches;

		/// <summary>
		/// Gets the warnings, which do not prevent the configuration from being applied.
		/// </summary>
		public IList<Exception> Warnings => _warnings;

		/// <summary>
		/// Gets whether the configuration matched, i.e. there are no mismatches.
		/// </summary>
		public bool Success => _mismatches.Count == 0;

		/// <summary>
		/// Gets whether mismatches must be resolved before the configuration can be applied.
		/// </summary>
		public bool NeedsResolving => !Success;

		/// <summary>
		/// Gets whether resolvers changed the configuration.
		/// </summary>
		public bool ResolvingOccurred { get; private set; }

		/// <summary>
		/// Gets whether the application was asked to cancel.
		/// </summary>
		public bool CancelationPending => _cancelationPending || (_applicationWorker != null && _applicationWorker.CancellationPending);

		/// <summary>
		/// Gets whether an asynchronous application is running.
		/// </summary>
		public bool IsApplying => _applicationWorker != null && _applicationWorker.IsBusy;

		#endregion

		#region Events

		/// <summary>
		/// Occurs when the asynchronous application reports progress.
		/// </summary>
		public event ProgressChangedEventHandler ApplicationProgressChanged;

		/// <summary>
		/// Occurs when the asynchronous application has completed, failed or was canceled.
		/// </summary>
		public event EventHandler<ApplicationCompletedEventArgs> ApplicationCompleted;

		#endregion

		#region Collecting

		/// <summary>
		/// Adds a mismatch.
		/// </summary>
		public void Add(MatchException mismatch) {
			if (mismatch == null) throw new ArgumentNullException(nameof(mismatch));
			_mismatches.Add(mismatch);
		}

		/// <summary>
		/// Adds mismatches.
		/// </summary>
		public void AddRange(IEnumerable<MatchException> mismatches) {
			if (mismatches == null) throw new ArgumentNullException(nameof(mismatches));
			foreach (var mismatch in mismatches) {
				Add(mismatch);
			}
		}

		/// <summary>
		/// Adds a warning.
		/// </summary>
		public void AddWarning(Exception warning) {
			if (warning == null) throw new ArgumentNullException(nameof(warning));
			_warnings.Add(warning);
		}

		/// <summary>
		/// Adds warnings; <see langword="null"/> elements are skipped.
		/// </summary>
		public void AddWarnings(IEnumerable<Exception> warnings) {
			if (warnings == null) return;
			_warnings.AddRange(warnings.Where(warning => warning != null));
		}

		/// <summary>
		/// Sets an information item, e.g. the number of matched nodes of a kind.
		/// </summary>
		/// <param name="index">The position of the item in <see cref="ToString"/>.</param>
		/// <param name="name">The label of the item.</param>
		/// <param name="value">The value of the item.</param>
		public void Add(int index, string name, object value) {
			_information[index] = new KeyValuePair<string, object>(name, value);
		}

		/// <summary>
		/// Gets the value of the information item at <paramref name="index"/>, or <see langword="null"/>.
		/// </summary>
		public object GetInformationValue(int index) {
			return _information.TryGetValue(index, out var item) ? item.Value : null;
		}

		#endregion

		#region Resolving

		/// <summary>
		/// Tries the registered resolvers of <see cref="ConfigurationResolver"/> on every mismatch and
		/// matches again while each mismatch got resolved.
		/// </summary>
		/// <returns>Whether the configuration matches now.</returns>
		public bool Resolve() {
			for (var round = 0; round < MaxResolveRounds && !Success; round++) {
				var allResolved = true;
				foreach (var mismatch in _mismatches.ToArray()) {
					var resolved = false;
					foreach (var resolver in ConfigurationResolver.GetResolvers(mismatch)) {
						try {
							resolved = resolver.Resolve(mismatch);
						} catch (Exception exception) when (!(exception is OutOfMemoryException)) {
							Trace.WriteLine(exception.FullMessage(), "Resolve");
							resolved = false;
						}
						if (resolved) {
							break;
						}
					}
					if (resolved) {
						ResolvingOccurred = true;
					} else {
						allResolved = false;
					}
				}
				if (!allResolved) {
					return false;
				}
				Rematch();
			}
			return Success;
		}

		/// <summary>
		/// Matches the configuration again and takes over the outcome.
		/// </summary>
		private void Rematch() {
			var instance = ConfiguredInstance ?? Configuration.Target;
			if (instance == null) {
				return;
			}
			var rematch = Configuration.Match(instance);
			_mismatches.Clear();
			_mismatches.AddRange(rematch.Mismatches);
			foreach (var warning in rematch.Warnings) {
				if (!_warnings.Contains(warning)) {
					_warnings.Add(warning);
				}
			}
			_information.Clear();
			foreach (var item in rematch._information) {
				_information.Add(item.Key, item.Value);
			}
			if (!ReferenceEquals(rematch, this)) {
				rematch.Dispose();
			}
		}

		#endregion

		#region Application

		/// <summary>
		/// Applies the matched configuration.
		/// </summary>
		/// <exception cref="InvalidOperationException">There are mismatches.</exception>
		public void Apply() {
			if (_disposed) throw new ObjectDisposedException(GetType().Name);
			if (!Success) {
				throw new InvalidOperationException("A configuration with mismatches cannot be applied.");
			}
			_cancelationPending = false;
			Configuration.Apply(this);
		}

		/// <summary>
		/// Applies the matched configuration in the background; <see cref="ApplicationCompleted"/> tells the outcome.
		/// </summary>
		public void ApplyAsync() {
			if (_disposed) throw new ObjectDisposedException(GetType().Name);
			if (IsApplying) {
				throw new InvalidOperationException("The configuration is being applied already.");
			}
			_cancelationPending = false;
			_applicationProgress = 0;
			var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
			worker.DoWork += (sender, e) => {
				Apply();
				if (CancelationPending) {
					e.Cancel = true;
				}
			};
			worker.ProgressChanged += (sender, e) => ApplicationProgressChanged?.Invoke(this, e);
			worker.RunWorkerCompleted += (sender, e) => {
				var error = e.Error;
				if (error != null && !(error is ConfigurationException)) {
					error = new ConfigurationException("Applying the configuration failed.", error);
				}
				if (error == null && !e.Cancelled) {
					ApplicationProgressChanged?.Invoke(this, new ProgressChangedEventArgs(100, null));
				}
				worker.Dispose();
				ApplicationCompleted?.Invoke(this, new ApplicationCompletedEventArgs(this, error, e.Cancelled));
			};
			_applicationWorker = worker;
			worker.RunWorkerAsync();
		}

		/// <summary>
		/// Asks a running application to stop; configurations check <see cref="CancelationPending"/>.
		/// </summary>
		public void CancelApplicationAsync() {
			_cancelationPending = true;
			if (IsApplying) {
				_applicationWorker.CancelAsync();
			}
		}

		/// <summary>
		/// Reports a step of the application. Each step advances the progress a little, up to 95 %.
		/// </summary>
		/// <param name="message">The description of the step.</param>
		public void ReportProgress(string message) {
			_applicationProgress = Math.Min(95, _applicationProgress + 5);
			var worker = _applicationWorker;
			if (worker != null && worker.IsBusy) {
				worker.ReportProgress(_applicationProgress, message);
			} else {
				ApplicationProgressChanged?.Invoke(this, new ProgressChangedEventArgs(_applicationProgress, message));
			}
		}

		#endregion

		/// <summary>
		/// Lists the mismatches, the warnings and the information.
		/// </summary>
		public override string ToString() {
			var text = new StringBuilder();
			if (Success) {
				text.Append("Match succeeded.");
			} else {
				text.AppendFormat(CultureInfo.InvariantCulture, "Match failed with {0} mismatch(es):", _mismatches.Count);
				foreach (var mismatch in _mismatches) {
					text.AppendLine().Append("   ").Append(mismatch.DetailMessage);
				}
			}
			if (_warnings.Count > 0) {
				text.AppendLine().AppendFormat(CultureInfo.InvariantCulture, "{0} warning(s):", _warnings.Count);
				foreach (var warning in _warnings) {
					text.AppendLine().Append("   ").Append(warning.FullMessage());
				}
			}
			foreach (var item in _information.Values) {
				text.AppendLine().AppendFormat(CultureInfo.CurrentCulture, "{0}: {1}", item.Key, item.Value);
			}
			return text.ToString();
		}

		/// <summary>
		/// Releases the background worker.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases the background worker.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (!_disposed) {
				_disposed = true;
				if (disposing && _applicationWorker != null) {
					if (_applicationWorker.IsBusy) {
						_applicationWorker.CancelAsync();
					}
					_applicationWorker.Dispose();
				}
			}
		}
	}
}
