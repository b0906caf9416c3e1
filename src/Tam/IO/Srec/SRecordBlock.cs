using System.Collections;
using System.Collections.Generic;

namespace Melbenex.IO.Srec {
  /// <summary>
  /// A block of S-records: a header record followed by the data, count and termination records
  /// up to the next header.
  /// </summary>
  public sealed class SRecordBlock : ISRecordBlock {
    readonly List<SRecord> _records = new List<SRecord>();

    /// <summary>
    /// Gets the number of address bytes of the code/data records of this block, or 0 while no
    /// such record has been read.
    /// </summary>
    public int AddressWidth { get; internal set; }

    /// <summary>
    /// Parses one S-record line and adds it to this block.
    /// </summary>
    /// <param name="rawData">The text of the record.</param>
    internal void AddRecord(string rawData) => AddRecord(new SRecord(this, rawData));

    /// <inheritdoc/>
    public void AddRecord(SRecord record) {
      if (record == null)
        throw new System.ArgumentNullException(nameof(record));
      // A data record that continues the previous data record is merged into it.
      var last = _records.Count > 0 ? _records[_records.Count - 1] : null;
      if (record.RecordType == SRecordTypes.Data && last != null && last.RecordType == SRecordTypes.Data
          && last.Address + last.GetData().Length == record.Address) {
        var lastData = last.GetData();
        var data = record.GetData();
        var merged = new byte[lastData.Length + data.Length];
        lastData.CopyTo(merged, 0);
        data.CopyTo(merged, lastData.Length);
        _records[_records.Count - 1] = new SRecord(SRecordTypes.Data, last.Address, merged);
      } else {
        _records.Add(record);
      }
    }

    /// <inheritdoc/>
    public IEnumerator<SRecord> GetEnumerator() => _records.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}
