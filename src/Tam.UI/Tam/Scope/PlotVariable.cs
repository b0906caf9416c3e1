/*
 * Exposes the points in a plot's history as a variable split into segments, each with one x
 * increment. PlotVariable keeps a list of PlotSegment index ranges over the history. OnAppend must
 * be called after each append with the appended length, its increment, the history count before
 * the append and the number of points dropped from the front, so that these ranges stay aligned
 * with the history. Segments read their values and start times directly from the plot, while the
 * whole variable enumerates through RegularizeToNaN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using NationalInstruments;
using Melbenex.Acquisitions;

namespace Melbenex.Tam.Scope {

	internal sealed class PlotSegment : IVariableSegment<double> {
		private readonly PlotVariable _owner;

		public PlotSegment(PlotVariable owner, int startIndex, int count) {
			_owner = owner;
			StartIndex = startIndex;
			Count = count;
		}

		internal int StartIndex {
			get;
			set;
		}

		public TimeSpan SamplingTime => ((IVariableSegment)_owner).SamplingTime;

		public DateTime StartTime {
			get {
				var plot = _owner.Owner;
				if (plot.HistoryCount == 0)
					return default;
				plot.GetDataPoint(0, out var first, out _);
				plot.GetDataPoint(StartIndex, out var start, out _);
				// The x distance from the first history point to this segment's start is converted
				// to a duration and added to the variable's start time.
				return ((IVariableSegment)_owner).StartTime + plot.XAxis.GetDuration(start - first);
			}
		}

		public int Count {
			get;
			internal set;
		}

		public IEnumerator<double> GetEnumerator() {
			var length = StartIndex + Count;
			var plot = _owner.Owner;
			for (int i = StartIndex; i < length; i++) {
				plot.GetDataPoint(i, out _, out var value);
				yield return value;
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

	}

	internal sealed class PlotVariable : IVariable<double>, ISegmentedVariable<IVariableSegment<double>> {
		private readonly LinkedList<PlotSegment> _segments = new LinkedList<PlotSegment>();

		public PlotVariable(Plot owner) {
			Owner = owner;
			InitializeSegments();
		}

		public Plot Owner {
			get;
		}

		private void InitializeSegments() => _segments.AddLast(new PlotSegment(this, 0, 0));

		internal void OnAppend(int length, double increment, int preHistoryCount, int lostCount) {
			// Update segments with regard to lost entries
			int lostCountRemainder = lostCount;
			// Dropped points are taken from the oldest segments first. Example: with segments of 5
			// and 10 points and 7 lost, the first segment is removed and the second keeps 8.
			while (lostCountRemainder > 0 && _segments.Count > 0) {
				var firstSegment = _segments.First!.Value;
				var firstSegmentCount = firstSegment.Count;
				lostCountRemainder -= firstSegmentCount;
				if (lostCountRemainder >= 0) {
					// Remove lost entries
					_segments.RemoveFirst();
				} else {
					// Adjust the count
					firstSegment.Count = -lostCountRemainder;
				}
			}
			if (lostCount > 0) {
				// Adjust start indices
				foreach (var segment in _segments) {
					// The remaining start indices shift down by the number lost, clamped at zero
					// for the segment that was cut.
					segment.StartIndex -= lostCount;
					if (segment.StartIndex < 0)
						segment.StartIndex = 0;
				}
				// Update start time
				Owner.GetDataPoint(0, out var start, out _);
				var xDuration = Owner.XAxis.GetDuration(start - Owner.DefaultStart);
				var timing = Owner.DefaultTiming;
				// The start time is moved by the x distance from DefaultStart to the new first
				// point, so it tracks the oldest point still retained.
				Owner.DefaultTiming = WaveformTiming.CreateWithRegularInterval(timing.SampleInterval, timing.StartTime - timing.TimeOffset, xDuration);
			}

			// If we have lost all segments above, we must still have one
			if (_segments.Count == 0) {
				InitializeSegments();
			}

			var historyCapacity = Owner.HistoryCapacity;
			var visibleLength = Math.Min(length, historyCapacity);
			// An append with the default increment extends the last segment. Any other increment
			// opens a new segment. Either way, only up to the history capacity of the appended
			// points are counted.
			if (increment == Owner.DefaultIncrement) {
				// Complete the last segment
				var last = _segments.Last!.Value;
				last.Count += visibleLength;
			} else {
				// Audit a new segment, containing previous data for proper iteration
				_segments.AddLast(new PlotSegment(this, Math.Min(historyCapacity - visibleLength, preHistoryCount), visibleLength));
			}
		}

		public bool IsRegular => _segments.Count == 1;

		public IEnumerable<IVariableSegment<double>> Segments => _segments;

		public IVariableInfo Info => new PlotVariableInfo(Owner);

		TimeSpan IVariableSegment.SamplingTime => Owner.DefaultTiming.SampleInterval;

		DateTime IVariableSegment.StartTime => Owner.DefaultTiming.StartTime;

		public int Count {
			get {
				if (Owner.HistoryCount == 0)
					return 0;
				Owner.GetDataPoint(0, out var first, out _);
				Owner.GetDataPoint(Owner.HistoryCount - 1, out var last, out _);
				var difference = last - first;
				var samplingTime = ((IVariableSegment)this).SamplingTime;
				// Counts the regular samples spanned by the history as the x range in milliseconds
				// divided by the sampling time, plus one. Example: x from 0 to 9 ms at 1 ms gives
				// 10.
				return 1 + (int)Math.Round(difference * TimeSpan.TicksPerMillisecond / samplingTime.Ticks);
			}
		}

		IEnumerator<double> IEnumerable<double>.GetEnumerator() => this.RegularizeToNaN().GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => ((IEnumerable<double>)this).GetEnumerator();
	}

	internal sealed class PlotVariableInfo : IVariableInfo {
		private readonly Plot _owner;

		public PlotVariableInfo(Plot owner) {
			_owner = owner;
		}

		public object Name => _owner.Identity;

		public object Unit => _owner.Variable.Info.Unit;

		public Uri Address => _owner.Variable.Info.Address;

	}
}
