/*
 * Parses a dump file into its header and a list of rows of unsigned 32-bit words, one word per
 * header column. Read(path) opens the file and hands it to Read(stream), which parses through a
 * BinaryReader that leaves the stream open.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Melbenex.Tam.Acquisitions {

	/// <summary>
	/// Represents the file structure of a Melbenex dump file.
	/// </summary>
	/// <seealso cref="DumpFile"/>
	internal sealed class RawDumpFile {

		private RawDumpFile(BinaryReader reader) {
			Header = new RawDumpFileHeader(reader);
			var rows = new List<uint[]>();
			Rows = rows;

			var columnCount = Header.ColumnInfo.Count;

			var stream = reader.BaseStream;
			// A non-seekable stream has no length to compare against, so reading continues until
			// end of stream is hit at the start of a row.
			var assumePartialFirstRow = !stream.CanSeek;
			while (assumePartialFirstRow || stream.Position != stream.Length) {
				var row = new uint[columnCount];
				for (int i = 0; i < columnCount; i++) {
					try {
						row[i] = reader.ReadUInt32();
					} catch (EndOfStreamException e) {
						// With three columns, 36 data bytes give three rows and then stop; 40
						// bytes end mid-row and throw.
						if (i == 0) {
							return; // partial row: ignore rest of file
						} else {
							throw new System.NotSupportedException("Incomplete row.", e);
						}
					}
				}
				rows.Add(row);
			}
		}

		public static RawDumpFile Read(Stream stream) {
			using (var reader = new BinaryReader(stream, Encoding.Default, true)) {
				return new RawDumpFile(reader);
			}
		}

		public static bool IsSupported(Stream stream) => RawDumpFileHeader.IsSupported(stream);

		public static RawDumpFile Read(string path) {
			using (var file = File.OpenRead(path)) {
				return Read(file);
			}
		}

		public static bool IsSupported(string path) {
			using (var file = File.OpenRead(path))
				try {
					return IsSupported(file);
				} catch (IOException) {
					return false;
				}
		}

		public RawDumpFileHeader Header { get; }

		public IReadOnlyList<uint[]> Rows { get; }
	}
}
