using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Melbenex.IO.Srec {
  /// <summary>
  /// An S-record (Motorola SREC) file read into blocks; each header record starts a new block.
  /// </summary>
  /// <remarks>
  /// The records are read when the blocks are first enumerated, so a malformed record raises an
  /// <see cref="InvalidDataException"/> from the enumeration.
  /// </remarks>
  public sealed class SRecordFile : IEnumerable<SRecordBlock> {
    readonly string _path;
    readonly Stream _stream;
    List<SRecordBlock> _blocks;

    /// <summary>
    /// Opens the S-record file at <paramref name="path"/>.
    /// </summary>
    /// <param name="path">The path of the file.</param>
    public SRecordFile(string path) {
      _path = path ?? throw new ArgumentNullException(nameof(path));
    }

    /// <summary>
    /// Opens the S-records of <paramref name="stream"/>, which are read from its beginning. The
    /// stream stays open, so it can be read again.
    /// </summary>
    /// <param name="stream">The stream holding the S-record text.</param>
    public SRecordFile(Stream stream) {
      _stream = stream ?? throw new ArgumentNullException(nameof(stream));
    }

    List<SRecordBlock> Blocks {
      get {
        if (_blocks == null) {
          if (_stream != null) {
            if (_stream.CanSeek)
              _stream.Seek(0, SeekOrigin.Begin);
            using (var reader = new StreamReader(_stream, System.Text.Encoding.ASCII, false, 4096, true))
              _blocks = Read(reader);
          } else {
            using (var reader = new StreamReader(_path))
              _blocks = Read(reader);
          }
        }
        return _blocks;
      }
    }

    static List<SRecordBlock> Read(TextReader reader) {
      var blocks = new List<SRecordBlock>();
      SRecordBlock block = null;
      var blockHasRecords = false;
      string line;
      while ((line = reader.ReadLine()) != null) {
        line = line.Trim();
        if (line.Length == 0)
          continue;
        var typeIndex = line.LastIndexOf('S');
        var isHeader = typeIndex >= 0 && typeIndex + 1 < line.Length && line[typeIndex + 1] == '0';
        // A header record opens a new block; records before the first header form a block too.
        if (block == null || isHeader && blockHasRecords) {
          block = new SRecordBlock();
          blocks.Add(block);
        }
        block.AddRecord(line);
        blockHasRecords = true;
      }
      return blocks;
    }

    /// <summary>Gets the number of blocks.</summary>
    public int Count => Blocks.Count;

    /// <inheritdoc/>
    public IEnumerator<SRecordBlock> GetEnumerator() => Blocks.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}
