using System.Collections.Generic;

namespace Melbenex.IO.Srec;

/// <summary>Represents a SREc block.</summary>
public interface ISRecordBlock : IEnumerable<SRecord> {
  /// <summary>Gets the ideal number of hex characters required to address this block.</summary>
  int AddressWidth { get; }

  /// <summary>
  /// Inserts the record into the record block. If the data type equals <see cref="SRecordTypes.Data"/>
  /// the items will be merged if contiguous.
  /// </summary>
  /// <param name="record">The record to insert.</param>
  void AddRecord(SRecord record);
}
