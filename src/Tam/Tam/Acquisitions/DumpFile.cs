using System;
using System.Collections.Generic;
using System.IO;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Acquisitions {
	/// <summary>
	/// Provides access to the contents of a Melbenex dump file.
	/// </summary>
	public sealed class DumpFile {
		private const long TicksPerMicroSecond = 10;

		/// <summary>
		/// File extension for Melbenex dump files, including leading separator character.
		/// </summary>
		public const string Extension = ".TAMdmp";

		private DumpFile(RawDumpFile raw) {
			var header = raw.Header;
			TriggerTime = new EtherCatTime(header.TriggerTimeEtherCat).ToDateTime();
			SamplingTime = new TimeSpan(header.SamplingTimeMicroSeconds * TicksPerMicroSecond);
			StartTime = new TimeSpan(header.StartTimeMicroSeconds * TicksPerMicroSecond);
			var columnInfos = header.ColumnInfo;
			var columnCount = columnInfos.Count;
			var signals = new List<DumpSignal>(columnCount);
			for (var i = 0; i < columnCount; i++) {
				var columnInfo = columnInfos[i];
				signals.Add(new DumpSignal(this, columnInfos[i], i));
				i += columnInfo.ByteSize / 4 - 1;
			}

			var rawRows = raw.Rows;
			var rowCount = rawRows.Count;
			var rows = new Melbenex.TriaLink.TamValue32[rowCount][];
			for (var j = 0; j < raw.Rows.Count; j++) {
				var row = rawRows[j];
				var typedRow = new TriaLink.TamValue32[columnCount];
				for (int i = 0; i < columnCount; i++) {
					typedRow[i] = (TriaLink.TamValue32)row[i];
				}
				rows[j] = typedRow;
			}
			Rows = new System.Collections.ObjectModel.ReadOnlyCollection<Melbenex.TriaLink.TamValue32[]>(rows);
			Signals = signals.AsReadOnly();
		}

		/// <summary>
		/// Tells whether <c>TAM</c> can read the file at a given path.
		/// </summary>
		/// <param name="path">Path to the file.</param>
		/// <returns><see langword="true"/> if <c>TAM</c> can read this file as a dump filed; <see langword="false"/> otherwise.</returns>
		public static bool IsSupported(string path) => RawDumpFile.IsSupported(path);

		/// <summary>
		/// Tells whether <c>TAM</c> can read the file from a given stream.
		/// </summary>
		/// <param name="stream">Stream for the file.</param>
		/// <returns><see langword="true"/> if <c>TAM</c> can read this file as a dump file; <see langword="false"/> otherwise.</returns>
		public static bool IsSupported(Stream stream) => RawDumpFile.IsSupported(stream);

		/// <summary>
		/// Opens a stream on a dump file.
		/// </summary>
		/// <param name="stream">Stream on the dump file.</param>
		/// <returns>An instance of <see cref="DumpFile"/> that provides access to the contents of the dump file.</returns>
		/// <seealso cref="IsSupported(Stream)"/>
		public static DumpFile Read(Stream stream) =>
			new DumpFile(RawDumpFile.Read(stream));

		/// <summary>
		/// Loads the dump file at a given path.
		/// </summary>
		/// <param name="path">Path to the dump file to read from.</param>
		/// <returns>An instance of <see cref="DumpFile"/> that provides access to the contents of the dump file.</returns>
		/// <seealso cref="IsSupported(string)"/>
		public static DumpFile Read(string path) =>
			new DumpFile(RawDumpFile.Read(path));

		/// <summary>
		/// Time of trigger (UTC).
		/// </summary>
		public DateTime TriggerTime { get; }

		/// <summary>
		/// Time interval betweenTAM memory samples.
		/// </summary>
		public TimeSpan SamplingTime { get; }

		/// <summary>
		/// Time elapsed from trigger to sampling start.
		/// </summary>
		/// <remarks>
		/// May be negative, which means sampling started <i>before</i> the trigger.
		/// </remarks>
		public TimeSpan StartTime { get; }

		/// <summary>
		/// List of sampled TAM memory values.
		/// </summary>
		/// <remarks>
		/// The array list corresponds to sampling tics and the arrays correspond to signals (<see cref="Signals"/>).
		/// </remarks>
		public IReadOnlyList<Melbenex.TriaLink.TamValue32[]> Rows { get; }

		/// <summary>
		/// Signals sampled in the dump file.
		/// </summary>
		/// <remarks>
		/// The array indices correspond to <see cref="Rows"/>.
		/// </remarks>
		public IReadOnlyList<DumpSignal> Signals { get; }
	}

	/// <summary>
	/// Captures the TAM source and data type of a dump file sample.
	/// </summary>
	public sealed class DumpSignal {
		internal DumpSignal(DumpFile dump, DumpFileColumnInfo info, int index) {
			Dump = dump;
			Source = info.Source;
			switch (info.DataTypeCode) {
				case DumpFileDataType.Signed:
					DataType = TypeCode.Int32;
					break;
				case DumpFileDataType.UInt32:
					DataType = TypeCode.UInt32;
					break;
				case DumpFileDataType.Int64:
					DataType = TypeCode.Int64;
					break;
				case DumpFileDataType.Wide:
					DataType = TypeCode.UInt64;
					break;
				case DumpFileDataType.FloatingPoint:
					DataType = TypeCode.Single;
					break;
				case DumpFileDataType.Double:
					DataType = TypeCode.Double;
					break;
				default:
					DataType = TypeCode.Object;
					break;
			}
			Index = index;
		}

		internal DumpFile Dump { get; }

		/// <summary>
		/// Source in TAM memory being recorded.
		/// </summary>
		/// <remarks>
		/// The data type is determined by bit 30 and 31 of the <i>source</i>. For a list of sources refer to <c>TamRegisters</c>
		/// in the <i>C++</i> source code.
		/// </remarks>
		public uint Source { get; }

		/// <summary>
		/// Gets the data type of the <see cref="Source"/>.
		/// </summary>
		/// <value>For example the type is <see cref="TypeCode.UInt32"/> when bit 30 and 31 of <see cref="Source"/> are clear.</value>
		public TypeCode DataType { get; }

		/// <summary>
		/// Index of the data in a sample row (<see cref="DumpFile.Rows"/>).
		/// </summary>
		/// <value>Index of the data in a sample row (<see cref="DumpFile.Rows"/>).</value>
		/// <remarks>
		/// For data aferging two TAM memory words, <see cref="Index"/> is the index of the least significant word.
		/// </remarks>
		public int Index { get; }
	}
}
