namespace Melbenex.IO;

/// <summary>Defines which byte should be first, the high or the low byte.</summary>
public enum Endianness {
  /// <summary>The lower order byte must be put first.</summary>
  Little,
  /// <summary>The higher order byte must be put first.</summary>
  Big
}
