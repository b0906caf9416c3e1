using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Melbenex.Acquisitions.Serialization;
using ProtoBuf;

namespace Melbenex.Acquisitions {
	/// <summary>
	/// Reads and writes acquisition streams (.TAMpbf): a sequence of blocks, each holding the data that all
	/// variables got in one acquisition step, as a length-prefixed protobuf list of <see cref="ProtobufVar"/>.
	/// </summary>
	internal static class Protobuf {
		/// <summary>The field number the blocks are written under.</summary>
		private const int BlockField = 1;

		/// <summary>
		/// Appends one block with the current data of <paramref name="variables"/> to <paramref name="stream"/>.
		/// </summary>
		public static void Serialize(Stream stream, IEnumerable<IVariable<double>> variables) {
			if (stream == null)
				throw new ArgumentNullException(nameof(stream));
			Serializer.SerializeWithLengthPrefix(stream, new VariableCollection(variables), PrefixStyle.Base128, BlockField);
		}

		/// <summary>
		/// Reads the next block of <paramref name="stream"/>; an empty list at the end of the stream.
		/// </summary>
		/// <exception cref="AcquisitionException">The stream holds no valid block.</exception>
		public static IReadOnlyList<IVariable<double>> Deserialize(Stream stream) {
			if (stream == null)
				throw new ArgumentNullException(nameof(stream));
			VariableCollection block;
			try {
				block = Serializer.DeserializeWithLengthPrefix<VariableCollection>(stream, PrefixStyle.Base128, BlockField);
			} catch (Exception exception) when (exception is ProtoException || exception is IOException || exception is InvalidDataException || exception is EndOfStreamException) {
				throw new AcquisitionException("The acquisition stream is corrupt.", exception);
			}
			return new ProtobufVariableData(block ?? Enumerable.Empty<ProtobufVar>());
		}

		/// <summary>
		/// An acquisition that plays <paramref name="stream"/> back, block by block, as fast as it is asked for;
		/// it owns the stream.
		/// </summary>
		/// <exception cref="AcquisitionException">The stream holds no valid block.</exception>
		public static ProtobufAcquisition Acquire(Stream stream) => new ProtobufAcquisition(stream);
	}
}

namespace Melbenex.Tam.AcquisitionFileFormat {
	using Melbenex.Acquisitions;

	/// <summary>
	/// A variable read from an acquisition stream.
	/// </summary>
	internal sealed class ProtobufVariable : IVariable<double> {
		private readonly ProtobufVar _data;

		public ProtobufVariable(ProtobufVar data) {
			_data = data ?? throw new ArgumentNullException(nameof(data));
			Info = data.Info ?? (IVariableInfo)VariableInfo.Empty;
		}

		public bool IsRegular => _data.IsRegular;

		/// <summary>
		/// A regular variable is its own single segment; the segments of an irregular one were stored apart.
		/// </summary>
		public IEnumerable<IVariableSegment<double>> Segments =>
			IsRegular || _data.Segments == null
				? new IVariableSegment<double>[] { this }
				: _data.Segments.Select(segment => (IVariableSegment<double>)new ProtobufSegment(segment));

		public IVariableInfo Info { get; }
		public TimeSpan SamplingTime => TimeSpan.FromTicks(_data.SamplingTime);
		public DateTime StartTime => ProtobufSegment.ToTime(_data.StartTime);
		public int Count => _data.Data?.Count() ?? 0;

		public IEnumerator<double> GetEnumerator() => (_data.Data ?? Enumerable.Empty<double>()).GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>
		/// A segment read from an acquisition stream.
		/// </summary>
		private sealed class ProtobufSegment : IVariableSegment<double> {
			private readonly ProtobufSeg _data;

			public ProtobufSegment(ProtobufSeg data) => _data = data;

			/// <summary>
			/// Start times are stored as UTC ticks.
			/// </summary>
			internal static DateTime ToTime(long ticks) => new DateTime(ticks, DateTimeKind.Utc);

			public TimeSpan SamplingTime => TimeSpan.FromTicks(_data.SamplingTime);
			public DateTime StartTime => ToTime(_data.StartTime);
			public int Count => _data.Data?.Count() ?? 0;

			public IEnumerator<double> GetEnumerator() => (_data.Data ?? Enumerable.Empty<double>()).GetEnumerator();

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
		}
	}
}
