using System;

namespace Melbenex.IO.Srec;

/// <summary>
/// Describes the types of SRecords.
/// </summary>
[Flags]
public enum SRecordTypes {
  /// <summary>Not defined.</summary>
  None = 0,
  /// <summary>Specifies that this records is a header record.</summary>
  Header = 0x1,
  /// <summary>Specifies that this records is a data record.</summary>
  Data = 0x4,
  /// <summary>Specifies that this records is a record count record.</summary>
  Count = 0x8,
  /// <summary>Specifies that this records is a termination record.</summary>
  Termination = 0x10
}
