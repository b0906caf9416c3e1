/*
 * Reads and checks the fixed header of a dump file: a magic word, the signal count, trigger,
 * sampling and start times, two reserved words, then all source words followed by all data-type
 * words. IsSupported checks only the magic word and puts a seekable stream back at its starting
 * position afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Melbenex.Tam.Acquisitions {

	/// <summary>
	/// Represents the serialized structure of the header of a TAM dump file.
	/// </summary>
	/// <seealso cref="DumpVariable"/>
	internal sealed class RawDumpFileHeader {
		private const UInt32 MagicWord = 0x31706D44U;

		internal RawDumpFileHeader(BinaryReader reader) {
			if (!AssertVersion(reader)) {
				throw new NotSupportedException("Unsupported format.");
			}
			var numSignals = reader.ReadInt32();
			TriggerTimeEtherCat = reader.ReadInt64();
			SamplingTimeMicroSeconds = reader.ReadUInt32();
			StartTimeMicroSeconds = reader.ReadInt32();
			reader.ReadUInt32(); // reserved
			reader.ReadUInt32(); // reserved

			// Sources and type words are stored as two separate blocks, so every source is read
			// before any type word; with 3 signals the header takes 32 + 3 * 8 = 56 bytes.
			var sources = new UInt32[numSignals];
			for (int i = 0; i < numSignals; i++) {
				sources[i] = reader.ReadUInt32();
			}
			var colInfos = new DumpFileColumnInfo[numSignals];
			for (int i = 0; i < numSignals; i++) {
				colInfos[i] = new DumpFileColumnInfo(
					sources[i],
					reader.ReadUInt32());
			}
			ColumnInfo = new System.Collections.ObjectModel.ReadOnlyCollection<DumpFileColumnInfo>(colInfos);
		}

		public Int64 TriggerTimeEtherCat { get; }

		public UInt32 SamplingTimeMicroSeconds { get; }

		public Int32 StartTimeMicroSeconds { get; }

		public IReadOnlyList<DumpFileColumnInfo> ColumnInfo { get; }

		private static bool AssertVersion(BinaryReader reader) => reader.ReadUInt32() == MagicWord;

		internal static bool IsSupported(Stream stream) {
			var seeking = stream.CanSeek;
			long? from;
			if (seeking) {
				try {
					from = stream.Position;
				} catch (IOException) {
					return false;
				}
			} else {
				from = 0L;
			}
			// EndOfStreamException is an IOException, so a stream shorter than four bytes yields
			// false.
			using (var reader = new BinaryReader(stream, Encoding.Default, /*leaveOpen:*/true))
				try {
					return AssertVersion(reader);
				} catch (IOException) {
					return false;
				} finally {
					if (seeking) {
						stream.Position = from.Value;
					}
				}
		}
	}
}
