/*
 * Turns item indexes into progress fractions and passes them to a reporter callback, adding a text
 * such as "50% verb…" only at chosen points. When progress first reaches 1%, the elapsed time sets
 * the step between inline texts. After that the stopwatch stays stopped and later thresholds
 * follow that step.
 */
using System;
using CodeContract = System.Diagnostics.Contracts.Contract;
using CF = System.FormattableString;
using System.Diagnostics;
using CompilerServices = System.Runtime.CompilerServices;
using System.Globalization;

namespace Melbenex.Threading {
	/// <summary>
	/// A progress reporting mechanism that formats the progress to
	/// be shown inline with the progress.
	/// </summary>
	sealed class InlineProgressReporter {
		private readonly Action<float, object> _reporter;
		private readonly int _itemCount;
		private readonly string _verb;
		private readonly Stopwatch _timeMeasurement;
		private float _previousProgress;
		private float _fractionDelta;
		private float _nextInlineReportProgress = 0.01f;

		public InlineProgressReporter(Action<float, object> reporter, int itemCount, string verb) {
			_reporter = reporter ?? throw new ArgumentNullException(nameof(reporter));
			_itemCount = itemCount;
			_verb = verb;
			_timeMeasurement = Stopwatch.StartNew();
		}

		internal void Report(int index, TimeSpan elapsedTime) {
			// Example: index 4 of 10 items gives (1 + 4) / 10 = 0.5; an equal or lower progress is
			// passed on only when inline text is due.
			var progress = (1 + index) / (float)_itemCount;
			var showInline = ShouldReportInline(progress, elapsedTime);
			if (showInline || progress > _previousProgress) {
				_reporter(progress, showInline ? (Math.Round(progress * 100).ToString(CultureInfo.InvariantCulture) + "% " + _verb + "…") : null);
			}
			_previousProgress = progress;
		}

		bool ShouldReportInline(float progress, TimeSpan elaspedTime) {
			bool showInline;
			if (progress >= _nextInlineReportProgress) {
				if (_timeMeasurement.IsRunning) {
					var totalTime = (int)elaspedTime.TotalMilliseconds;
					// Example: reaching 1% after 20000 ms gives 100 / 20000 = 0.005, raised to
					// 0.01, so every whole percent shows text. After 2000 ms the step is 0.05.
					// After 500 ms it is 0.2, and no text is ever shown. Zero ms gives infinity,
					// which also turns text off.
					_fractionDelta = 100f / totalTime;
					if (_fractionDelta <= 0.1f) {
						if (_fractionDelta <= 0.01f) {
							_fractionDelta = 0.01f;
							showInline = true;
							_nextInlineReportProgress = 0.02f;
						} else {
							showInline = false;
							_nextInlineReportProgress = _fractionDelta;
						}
					} else {
						showInline = false;
						_nextInlineReportProgress = float.MaxValue;
					}
					_timeMeasurement.Stop();
				} else {
					showInline = true;
					if (_nextInlineReportProgress < 1) {
						if (_fractionDelta == 0.01f) {
							_nextInlineReportProgress += _fractionDelta;
							// Rounding to two places keeps repeated float additions on whole
							// percents; the Min below keeps the last threshold at exactly 1, so
							// 100% is shown.
							_nextInlineReportProgress = (float)Math.Round(_nextInlineReportProgress, 2);
						} else {
							_nextInlineReportProgress = progress + _fractionDelta;
						}
						_nextInlineReportProgress = Math.Min(_nextInlineReportProgress, 1);
					} else {
						_nextInlineReportProgress = float.MaxValue;
					}
				}
			} else {
				showInline = false;
			}
			return showInline;
		}

		/// <summary>
		/// Report inline for measuring time.
		/// </summary>
		public void Report(int index) => Report(index, _timeMeasurement.Elapsed);
	}
}
