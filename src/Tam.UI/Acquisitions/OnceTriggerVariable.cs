using System;
using System.Collections.Generic;

namespace Melbenex.Acquisitions {
	/// <summary>
	/// A variable of a <see cref="OnceTriggerAcquisition"/>: after the triggered acquisition it shows the triggered
	/// data; in the following steps it shows the data of the base variable that follows on, without the trigger
	/// stage in between.
	/// </summary>
	internal sealed class OnceTriggerVariable : ITriggerVariable {
		private readonly TriggerVariable _triggerVariable;
		private readonly IVariable<double> _baseVariable;
		/// <summary>What this variable shows.</summary>
		private IVariable<double> _current;
		/// <summary>
		/// Data of the base variable after what was shown, kept in memory; <see langword="null"/> until the first
		/// step after the trigger.
		/// </summary>
		private IVariable<double> _pending;
		/// <summary>The time of the first sample that was not shown yet.</summary>
		private DateTime _end;
		/// <summary>Whether the variable shows the pending data followed by all data of the base variable.</summary>
		private bool _followsBase;

		public OnceTriggerVariable(TriggerVariable triggerVariable, IVariable<double> baseVariable) {
			_triggerVariable = triggerVariable ?? throw new ArgumentNullException(nameof(triggerVariable));
			_baseVariable = baseVariable ?? throw new ArgumentNullException(nameof(baseVariable));
			_current = triggerVariable;
		}

		/// <summary>
		/// Prepares the next acquisition step.
		/// </summary>
		/// <param name="triggered">
		/// <see langword="false"/> to show the triggered data again (the acquisition waits for the trigger anew);
		/// <see langword="true"/> to go on after the data shown so far.
		/// </param>
		/// <param name="duration">The duration of the step.</param>
		/// <returns>The part of <paramref name="duration"/> that the data at hand does not cover and the base
		/// acquisition still has to acquire.</returns>
		internal TimeSpan Update(bool triggered, TimeSpan duration) {
			if (!triggered) {
				_current = _triggerVariable;
				_pending = null;
				_followsBase = false;
				return TimeSpan.Zero;
			}
			if (_pending == null) {
				// The base acquisition may have delivered data beyond the triggered window.
				_end = _triggerVariable.SubsequentTime();
				_pending = Buffer(_baseVariable.SkipTo(_end));
			} else {
				if (_current.Count > 0)
					_end = _current.SubsequentTime();
				// Once the base variable was shown whole, nothing of it is left; otherwise what was not shown
				// of the pending data stays.
				_pending = _followsBase ? Variable.Empty(_baseVariable) : Buffer(_pending.SkipTo(_end));
			}
			_followsBase = false;
			var available = _pending.Count > 0 ? _pending.SubsequentTime() - _end : TimeSpan.Zero;
			_current = _pending.Truncate(_end.SafeAdd(duration));
			return available >= duration ? TimeSpan.Zero : duration - available;
		}

		/// <summary>
		/// Called before the base acquisition acquires for the step: the variable then shows the pending data
		/// followed by what the base variable gets.
		/// </summary>
		internal void OnUntriggeredAcquire() {
			_current = _pending.Concat(_baseVariable);
			_followsBase = true;
		}

		/// <summary>
		/// Copies the data, so that it stays when the base variable moves on to new data.
		/// </summary>
		private static IVariable<double> Buffer(IVariable<double> variable) {
			var buffer = new BufferVariable<double>();
			buffer.Fill(variable);
			return buffer;
		}

		public Func<double, bool> Trigger {
			get => _triggerVariable.Trigger;
			set => _triggerVariable.Trigger = value;
		}

		public IVariableInfo Info => _baseVariable.Info;
		public TimeSpan SamplingTime => _baseVariable.SamplingTime;
		public DateTime StartTime => _current.StartTime;
		public bool IsRegular => _current.IsRegular;
		public IEnumerable<IVariableSegment<double>> Segments => _current.Segments;
		public int Count => _current.Count;

		public IEnumerator<double> GetEnumerator() => _current.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
