/*
 * Streams acquisition data that is deserialized from a stream in successive batches of variables,
 * exposing one wrapped channel per variable of the first batch. Each Acquire call empties every
 * channel and then appends the next time window taken from the current batch. When that window
 * passes the end of every variable in the batch, the next batch is read from the same stream.
 * Disable makes later windows return without appending data until Acquire is called again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using Melbenex.Acquisitions.Serialization;
using Melbenex.Tam.AcquisitionFileFormat;

namespace Melbenex.Acquisitions {
	internal class ProtobufVariableData : ReadOnlyCollection<IVariable<double>> {

		protected ProtobufVariableData() : base(new List<IVariable<double>>()) { }

		public ProtobufVariableData(IEnumerable<ProtobufVar> variables) : base(variables.Select(var => new ProtobufVariable(var)).ToArray()) { }

	}

	internal sealed class ProtobufAcquisition : ProtobufVariableData, IProlongingAcquisition<IVariable<double>> {

		private readonly Stream _stream;
		private IReadOnlyList<IVariable<double>> _data;
		private DateTime _currentTime;
		private bool _disable;
		private DateTime StartTime => _data.FirstOrDefault()?.StartTime ?? default(DateTime);
		private bool _isDisposed;

		public ProtobufAcquisition(Stream stream) {
			_stream = stream;
			_data = Protobuf.Deserialize(stream);
			foreach (var variable in _data) {
				Items.Add(new WrapperVariable<double>(variable));
			}
			_currentTime = StartTime;
		}

		public void Dispose() {
			if (!_isDisposed) {
				try {
					_stream.Dispose();
				} finally {
					_isDisposed = true;
				}
			}
		}

		/// <summary>
		/// Returns false only when the stream yields an empty batch, which signals the end of the
		/// data.
		/// </summary>
		private bool AcquireCore(TimeSpan duration) {
			Thread.MemoryBarrier();
			if (_disable)
				return true;
			var endTime = _currentTime.SafeAdd(duration);
			var newDataTime = DateTime.MaxValue;
			var dataCount = Math.Min(Count, _data.Count);
			var allDataIsUsed = true;
			for (int i = 0; i < dataCount; ++i) {
				var variable = _data[i];
				// The batch counts as used up only if the window's end passes every variable's
				// end; for example, a window ending at 11s against variables ending at 10s and 12s
				// keeps the batch.
				allDataIsUsed = allDataIsUsed && endTime > variable.EndTime();
				var newData = variable.SkipTo(_currentTime).Truncate(endTime);
				if (newData.Count > 0) {
					var subsequentTime = newData.SubsequentTime();
					if (subsequentTime < newDataTime)
						newDataTime = subsequentTime;
					((WrapperVariable<double>)this[i]).Variable = ((WrapperVariable<double>)this[i]).Variable.Concat(newData);
				}
			}
			if (allDataIsUsed) {
				_data = Protobuf.Deserialize(_stream);
				// _currentTime has not advanced here, so the recursion covers the same window
				// again over the new batch and appends its samples too.
				if (endTime > newDataTime && _data.Count > 0)
					return AcquireCore(endTime - _currentTime);
				_currentTime = endTime;
				return _data.Count > 0;
			}
			_currentTime = endTime;
			return true;

		}
		public TimeSpan TimeLimit => _data?.FirstOrDefault()?.Duration() ?? TimeSpan.Zero;

		public bool Acquire(TimeSpan duration) {
			if (_isDisposed)
				throw new ObjectDisposedException(typeof(ProtobufAcquisition).ToString());
			// Clearing the flag here means a Disable call only affects windows acquired after it.
			_disable = false;
			var count = Count;
			var dataCount = Math.Min(count, _data.Count);
			for (int i = 0; i < dataCount; ++i) {
				((WrapperVariable<double>)this[i]).Variable = Variable.Empty<double>(_data[i]);
			}
			// Channels beyond the current batch's size are emptied but receive no new data.
			for (int i = dataCount; i < count; ++i) {
				var channel = (WrapperVariable<double>)this[i];
				channel.Variable = Variable.Empty<double>(channel.Variable);
			}
			return _data.Count > 0 && AcquireCore(duration);
		}

		public void Disable() {
			_disable = true;
			Thread.MemoryBarrier();
		}
	}
}
