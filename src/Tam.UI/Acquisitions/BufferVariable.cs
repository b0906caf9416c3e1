namespace Melbenex.Acquisitions {
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// A variable that holds its values in memory, one array per segment, so that it keeps them when the
	/// variable they were copied from moves on to new data.
	/// </summary>
	internal sealed class BufferVariable<T>: IVariable<T> {
		private readonly List<BufferSegment<T>> _segments = new List<BufferSegment<T>>();

		/// <summary>
		/// Creates an empty buffer; <see cref="Fill"/> gives it data, timing and info.
		/// </summary>
		public BufferVariable()
			: this(VariableInfo.Empty, TimeSpan.Zero) { }

		/// <summary>
		/// Creates an empty buffer with the given info and sampling time; <see cref="Append"/> adds data.
		/// </summary>
		public BufferVariable(IVariableInfo info, TimeSpan samplingTime) {
			this.Info = info ?? VariableInfo.Empty;
			this.SamplingTime = samplingTime;
		}

		/// <summary>
		/// Copies the info, sampling time and current segments of <paramref name="variable"/>, replacing what
		/// this buffer held.
		/// </summary>
		public void Fill(IVariable<T> variable) {
			if (variable == null)
				throw new ArgumentNullException(nameof(variable));
			this.Info = variable.Info;
			this.SamplingTime = ((IVariableSegment)variable).SamplingTime;
			this.EmptyStartTime = ((IVariableSegment)variable).StartTime;
			this._segments.Clear();
			foreach (var segment in variable.Segments)
				this.Append(segment.StartTime, segment);
		}

		/// <summary>
		/// Adds the values of one segment whose first value was sampled at <paramref name="startTime"/>.
		/// Empty segments are dropped.
		/// </summary>
		public void Append(DateTime startTime, IEnumerable<T> values) {
			var array = values.ToArray();
			if (array.Length > 0)
				this._segments.Add(new BufferSegment<T>(startTime, this.SamplingTime, array));
		}

		/// <summary>
		/// The start time reported while the buffer holds no values.
		/// </summary>
		private DateTime EmptyStartTime { get; set; }

		/// <summary>
		/// Regular when the segments follow each other without gaps.
		/// </summary>
		public bool IsRegular {
			get {
				for (var i = 1; i < this._segments.Count; i++) {
					if (this._segments[i].StartTime != this._segments[i - 1].SubsequentTime())
						return false;
				}
				return true;
			}
		}

		public IEnumerable<IVariableSegment<T>> Segments => this._segments.Count > 0 ? this._segments : (IEnumerable<IVariableSegment<T>>)new IVariableSegment<T>[] { new BufferSegment<T>(this.StartTime, this.SamplingTime, new T[0]) };
		public IVariableInfo Info { get; private set; }
		public TimeSpan SamplingTime { get; private set; }
		public DateTime StartTime => this._segments.Count > 0 ? this._segments[0].StartTime : this.EmptyStartTime;
		public int Count => this._segments.Sum(segment => segment.Count);

		public IEnumerator<T> GetEnumerator() => this._segments.SelectMany(segment => segment).GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
	}

	/// <summary>
	/// A segment of a <see cref="BufferVariable{T}"/>: an array of values sampled regularly from a start time.
	/// </summary>
	internal sealed class BufferSegment<T>: IVariableSegment<T> {
		private readonly T[] _values;

		public BufferSegment(DateTime startTime, TimeSpan samplingTime, T[] values) {
			this.StartTime = startTime;
			this.SamplingTime = samplingTime;
			this._values = values ?? throw new ArgumentNullException(nameof(values));
		}

		public DateTime StartTime { get; }
		public TimeSpan SamplingTime { get; }
		public int Count => this._values.Length;

		public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)this._values).GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();
	}
}
