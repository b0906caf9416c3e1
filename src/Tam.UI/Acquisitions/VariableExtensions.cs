namespace Melbenex.Acquisitions {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;

	/// <summary>
	/// Time arithmetic and views on variables and acquisitions, as the scope uses them.
	/// </summary>
	/// <remarks>
	/// A sample is taken at its start time plus its index times the sampling time. Views never copy: they read
	/// the variable they look at whenever they are enumerated.
	/// </remarks>
	internal static class VariableExtensions {
		#region TimeSpan and DateTime

		/// <summary>
		/// The number of <paramref name="divisor"/> spans needed to cover <paramref name="dividend"/>, rounded up:
		/// 25 ms by 10 ms gives 3.
		/// </summary>
		public static long DivUp(this TimeSpan dividend, TimeSpan divisor) {
			var ticks = divisor.Ticks;
			var quotient = dividend.Ticks / ticks;
			return dividend.Ticks % ticks > 0 ? quotient + 1 : quotient;
		}

		/// <summary>
		/// <paramref name="value"/> rounded up to a whole multiple of <paramref name="interval"/>: 25 ms to 10 ms
		/// gives 30 ms.
		/// </summary>
		public static TimeSpan RoundUp(this TimeSpan value, TimeSpan interval) =>
			TimeSpan.FromTicks(value.DivUp(interval) * interval.Ticks);

		/// <summary>
		/// Adds without overflow: a sum beyond the range of <see cref="DateTime"/> gives its maximum or minimum.
		/// </summary>
		public static DateTime SafeAdd(this DateTime time, TimeSpan span) {
			if (span > TimeSpan.Zero && DateTime.MaxValue - time <= span)
				return DateTime.MaxValue;
			if (span < TimeSpan.Zero && time - DateTime.MinValue <= -span)
				return DateTime.MinValue;
			return time + span;
		}

		#endregion

		#region Time of variables

		/// <summary>
		/// The time of the last sample; the start time when there is none.
		/// </summary>
		public static DateTime EndTime(this IVariableSegment variable) =>
			LastSegment(variable) is IVariableSegment last
				? last.EndTime()
				: variable.StartTime + variable.SamplingTime.Multiply(Math.Max(0, variable.Count - 1));

		/// <summary>
		/// The time a sample following the last one would have.
		/// </summary>
		public static DateTime SubsequentTime(this IVariableSegment variable) =>
			LastSegment(variable) is IVariableSegment last
				? last.SubsequentTime()
				: variable.StartTime + variable.SamplingTime.Multiply(variable.Count);

		/// <summary>
		/// The last segment with samples of an irregular variable, whose samples do not all follow its start
		/// time; otherwise <see langword="null"/>.
		/// </summary>
		private static IVariableSegment LastSegment(IVariableSegment variable) =>
			variable is ISegmentedVariable<IVariableSegment> segmented && !segmented.IsRegular
				? segmented.Segments.LastOrDefault(segment => segment.Count > 0 && segment != variable)
				: null;

		#endregion

		#region Views

		/// <summary>
		/// The samples taken at or after <paramref name="time"/>.
		/// </summary>
		public static IVariable<T> SkipTo<T>(this IVariable<T> variable, DateTime time) {
			if (time <= variable.StartTime)
				return variable;
			return new SegmentedVariable<T>(variable, () => variable.Segments
				.Where(segment => segment.SubsequentTime() > time)
				.Select(segment => segment.StartTime < time
					? new SkipSegment<T, IVariableSegment<T>>(segment, time - segment.StartTime)
					: segment));
		}

		/// <summary>
		/// The samples taken before <paramref name="time"/>.
		/// </summary>
		public static IVariable<T> Truncate<T>(this IVariable<T> variable, DateTime time) {
			if (time <= variable.StartTime)
				return Variable.Empty(variable);
			if (time >= variable.SubsequentTime() && variable.Segments.All(segment => segment.SubsequentTime() <= time))
				return variable;
			return new LimitingVariable<T>(variable, time - variable.StartTime);
		}

		/// <summary>
		/// The segments of <paramref name="first"/> followed by those of <paramref name="second"/>, with the info and
		/// sampling time of <paramref name="first"/>.
		/// </summary>
		public static IVariable<T> Concat<T>(this IVariable<T> first, IVariable<T> second) =>
			new SegmentedVariable<T>(first, () => first.Segments.Concat(second.Segments).Where(segment => segment.Count > 0));

		/// <summary>
		/// The same samples, each taken <paramref name="delay"/> later.
		/// </summary>
		public static IVariable<T> Delay<T>(this IVariable<T> variable, TimeSpan delay) =>
			delay == TimeSpan.Zero ? variable : new OverlayVariable<T>(variable, -delay);

		#endregion

		#region Acquisitions

		/// <summary>
		/// An acquisition of the given data that acquires nothing more.
		/// </summary>
		public static IProlongingAcquisition<TVariable> AsAcquisition<TVariable>(this IEnumerable<TVariable> variables)
			where TVariable : IVariable =>
			new DummyAcquisition<TVariable>(variables);

		/// <summary>
		/// Calls <paramref name="handler"/> after every acquisition step of <paramref name="acquisition"/>.
		/// </summary>
		public static IProlongingAcquisition<TVariable> AsNotifying<TVariable>(this IProlongingAcquisition<TVariable> acquisition, PropertyChangedEventHandler handler)
			where TVariable : IVariable {
			var result = new ProlongingNotifyAcquisition<TVariable>(acquisition);
			result.PropertyChanged += handler;
			return result;
		}

		/// <summary>
		/// A wrapper that may outlive the users that dispose it: by default it is not disposed with them.
		/// </summary>
		public static LongLivedAcquisition<TVariable> LongLived<TVariable>(this IProlongingAcquisition<TVariable> acquisition)
			where TVariable : IVariable =>
			new LongLivedAcquisition<TVariable>(acquisition);

		#endregion

		#region Classes

		/// <summary>
		/// A variable made of the segments a function gives on each read, with the info and sampling time of a
		/// template.
		/// </summary>
		private sealed class SegmentedVariable<T>: IVariable<T> {
			private readonly IVariable<T> _template;
			private readonly Func<IEnumerable<IVariableSegment<T>>> _segments;

			public SegmentedVariable(IVariable<T> template, Func<IEnumerable<IVariableSegment<T>>> segments) {
				this._template = template;
				this._segments = segments;
			}

			public bool IsRegular {
				get {
					var previous = default(IVariableSegment<T>);
					foreach (var segment in this._segments()) {
						if (previous != null && segment.StartTime != previous.SubsequentTime())
							return false;
						previous = segment;
					}
					return true;
				}
			}

			public IEnumerable<IVariableSegment<T>> Segments {
				get {
					var any = false;
					foreach (var segment in this._segments()) {
						any = true;
						yield return segment;
					}
					// Like an empty variable, a view without samples still shows one (empty) segment.
					if (!any)
						yield return Variable.Empty(this._template);
				}
			}

			public IVariableInfo Info => this._template.Info;
			public TimeSpan SamplingTime => this._template.SamplingTime;
			public DateTime StartTime => this._segments().FirstOrDefault()?.StartTime ?? this._template.StartTime;
			public int Count => this._segments().Sum(segment => segment.Count);

			public IEnumerator<T> GetEnumerator() => this._segments().SelectMany(segment => segment).GetEnumerator();

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
		}

		/// <summary>
		/// A variable shifted back in time by an offset, segment by segment.
		/// </summary>
		private sealed class OverlayVariable<T>: OverlaySegment<IVariable<T>, T>, IVariable<T> {
			public OverlayVariable(IVariable<T> original, TimeSpan offset)
				: base(original, offset) { }

			public bool IsRegular => this.Original.IsRegular;

			public IEnumerable<IVariableSegment<T>> Segments =>
				this.Original.Segments.Select(segment => (IVariableSegment<T>)new OverlaySegment<IVariableSegment<T>, T>(segment, this.Offset));

			public IVariableInfo Info => this.Original.Info;
		}

		#endregion
	}

	/// <summary>
	/// Passes an acquisition through, except that disabling and disposing it can be left out, so that it
	/// survives the users that stop and dispose their acquisitions after each run.
	/// </summary>
	internal sealed class LongLivedAcquisition<TVariable>: System.Collections.ObjectModel.ReadOnlyCollection<TVariable>, IProlongingAcquisition<TVariable>
		where TVariable : IVariable {
		private readonly IProlongingAcquisition<TVariable> _acquisition;

		public LongLivedAcquisition(IProlongingAcquisition<TVariable> acquisition)
			: base(acquisition.ToArray()) {
			this._acquisition = acquisition;
		}

		/// <summary>
		/// Whether <see cref="Disable"/> leaves the wrapped acquisition running; <see langword="false"/> by default.
		/// </summary>
		public bool OmitDisable { get; set; }

		/// <summary>
		/// Whether <see cref="Dispose"/> leaves the wrapped acquisition alive; <see langword="true"/> by default.
		/// </summary>
		public bool OmitDispose { get; set; } = true;

		public TimeSpan TimeLimit => this._acquisition.TimeLimit;

		public bool Acquire(TimeSpan duration) => this._acquisition.Acquire(duration);

		public void Disable() {
			if (!this.OmitDisable)
				this._acquisition.Disable();
		}

		public void Dispose() {
			if (!this.OmitDispose)
				this._acquisition.Dispose();
		}
	}
}
