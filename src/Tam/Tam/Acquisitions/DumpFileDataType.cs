using System;

namespace Melbenex.Tam.Acquisitions;

/// <summary>
/// Describes the data type of values in a dump file.
/// </summary>
[Flags]
internal enum DumpFileDataType {
  /// <summary>The value is signed.</summary>
  Signed = 1,
  /// <summary>The value is a floating point number.</summary>
  FloatingPoint = 2,
  /// <summary>The value has 64 bits.</summary>
  Wide = 4,
  /// <summary>Unsigned 32 bit integer.</summary>
  UInt32 = 0,
  /// <summary>Signed 32 bit integer.</summary>
  Int32 = Signed,
  /// <summary>Single precision floating point number.</summary>
  Float = FloatingPoint,
  /// <summary>Unsigned 64 bit integer.</summary>
  UInt64 = Wide,
  /// <summary>Signed 64 bit integer.</summary>
  Int64 = Wide | Signed,
  /// <summary>Double precision floating point number.</summary>
  Double = Wide | FloatingPoint,
}
