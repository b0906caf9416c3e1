using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Melbenex.Configuration {
	/// <summary>
	/// Holds the outcome of loading a configuration: the errors and warnings of reading it. A load
	/// without errors can be matched to the instance it configures.
	/// </summary>
	[Serializable]
	public class LoadResult : IDisposable {
		[NonSerialized]
		private readonly IDeserializer _deserializer;
		private readonly List<ConfigurationException> _errors = new List<ConfigurationException>();
		private readonly List<Exception> _warnings = new List<Exception>();
		[NonSerialized]
		private BackgroundWorker _matchWorker;
		private bool _disposed;

		/// <summary>
		/// Creates a result of <paramref name="deserializer"/> holding <paramref name="errors"/>.
		/// </summary>
		internal LoadResult(IDeserializer deserializer, IEnumerable<ConfigurationException> errors) {
			_deserializer = deserializer ?? throw new ArgumentNullException(nameof(deserializer));
			if (errors != null) {
				_errors.AddRange(errors.Where(error => error != null));
			}
		}

		#region Properties

		/// <summary>
		/// Gets the errors of loading, or <see langword="null"/> if the configuration was loaded.
		/// </summary>
		public IList<ConfigurationException> Errors => _errors.Count == 0 ? null : _errors;

		/// <summary>
		/// Gets the warnings of loading, or <see langword="null"/> if there are none.
		/// </summary>
		public IList<Exception> Warnings => _warnings.Count == 0 ? null : _warnings;

		/// <summary>
		/// Gets whether the loaded file was upgraded from an older version.
		/// </summary>
		public bool ResolvingOccurred { get; internal set; }

		/// <summary>
		/// Gets whether an asynchronous match is running.
		/// </summary>
		public bool IsMatching => _matchWorker != null && _matchWorker.IsBusy;

		/// <summary>
		/// Gets the worker of the running asynchronous match, or <see langword="null"/> when matching synchronously.
		/// </summary>
		protected BackgroundWorker BackgroundWorker => IsMatching ? _matchWorker : null;

		/// <summary>
		/// Gets whether the running match was asked to cancel.
		/// </summary>
		protected bool CancellationPending => _matchWorker != null && _matchWorker.CancellationPending;

		#endregion

		#region Events

		/// <summary>
		/// Occurs when the asynchronous match reports progress.
		/// </summary>
		public event ProgressChangedEventHandler MatchProgressChanged;

		/// <summary>
		/// Occurs when the asynchronous match has completed, failed or was canceled.
		/// </summary>
		public event EventHandler<MatchCompletedEventArgs> MatchCompleted;

		#endregion

		internal void AddError(ConfigurationException error) => _errors.Add(error);

		internal void AddWarning(Exception warning) => _warnings.Add(warning);

		#region Matching

		/// <summary>
		/// Matches the loaded configuration to <paramref name="configuredInstance"/>.
		/// </summary>
		/// <param name="configuredInstance">The instance to configure.</param>
		/// <returns>The result of the match, which can be resolved and applied.</returns>
		/// <exception cref="InvalidOperationException">The load failed.</exception>
		public virtual MatchResult Match(object configuredInstance) {
			if (_disposed) throw new ObjectDisposedException(GetType().Name);
			if (Errors != null) {
				throw new InvalidOperationException("A configuration that failed to load cannot be matched.");
			}
			var result = _deserializer.Match(configuredInstance);
			result.ConfiguredInstance = configuredInstance;
			return result;
		}

		/// <summary>
		/// Matches in the background; <see cref="MatchCompleted"/> tells the outcome.
		/// </summary>
		/// <param name="configuredInstance">The instance to configure.</param>
		public void MatchAsync(object configuredInstance) {
			if (_disposed) throw new ObjectDisposedException(GetType().Name);
			if (IsMatching) {
				throw new InvalidOperationException("A match is running already.");
			}
			var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
			worker.DoWork += (sender, e) => {
				e.Result = Match(configuredInstance);
				if (worker.CancellationPending) {
					e.Cancel = true;
				}
			};
			worker.ProgressChanged += (sender, e) => MatchProgressChanged?.Invoke(this, e);
			worker.RunWorkerCompleted += (sender, e) => {
				var error = e.Error;
				if (error != null && !(error is ConfigurationException)) {
					error = new ConfigurationException("Matching the configuration failed.", error);
				}
				var result = error == null && !e.Cancelled ? (MatchResult)e.Result : null;
				worker.Dispose();
				MatchCompleted?.Invoke(this, new MatchCompletedEventArgs(result, error, e.Cancelled));
			};
			_matchWorker = worker;
			worker.RunWorkerAsync();
		}

		/// <summary>
		/// Asks the running match to stop.
		/// </summary>
		public virtual void CancelMatchAsync() {
			if (IsMatching) {
				_matchWorker.CancelAsync();
			}
		}

		#endregion

		/// <summary>
		/// Lists the errors and warnings.
		/// </summary>
		public override string ToString() {
			var text = new StringBuilder();
			if (_errors.Count == 0) {
				text.Append("Loading succeeded.");
			} else {
				text.AppendFormat(CultureInfo.InvariantCulture, "Loading failed with {0} error(s):", _errors.Count);
				foreach (var error in _errors) {
					text.AppendLine().Append("   ").Append(error.FullMessage());
				}
			}
			if (_warnings.Count > 0) {
				text.AppendLine().AppendFormat(CultureInfo.InvariantCulture, "{0} warning(s):", _warnings.Count);
				foreach (var warning in _warnings) {
					text.AppendLine().Append("   ").Append(warning.FullMessage());
				}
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
				if (disposing && _matchWorker != null) {
					if (_matchWorker.IsBusy) {
						_matchWorker.CancelAsync();
					}
					_matchWorker.Dispose();
				}
			}
		}
	}
}
