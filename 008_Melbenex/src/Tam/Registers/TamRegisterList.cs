using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {
  /// <summary>
  /// Represents a list of Tam registers.
  /// </summary>
  internal sealed partial class TamRegisterList : ReadOnlyCollection<ITamRegister>, ITamRegisterList {
    public int GetResultIndex(ITamRegister register) {
      return getInnerResultIndex(register, ITamRegisterExtension.ReadOrWritable);
    }

    public int GetWriteIndex(ITamRegister register) {
      return getInnerWriteIndex(register);
    }

    /// <exception cref="InvalidOperationException">A no-singular register was found that does not know its length as it is not composed on the hardware.</exception>
    /// <exception cref="InvalidOperationException">Some registers could not be read.</exception>
    public TamValue32[] Read() {
      return innerRead();
    }

    /// <exception cref="InvalidOperationException">A no-singular register was found that does not know its length as it is not composed on the hardware.</exception>
    /// <exception cref="InvalidOperationException">An unknown singular register was found.</exception>
    /// <exception cref="InvalidOperationException">Some registers could not be read.</exception>
    public TamValue32[] CreateWriteBuffer() {
      return innerCreateWriteBuffer();
    }

    /// <summary>
    /// The values are copied so later changes to the caller's array cannot affect the write.
    /// </summary>
    public void Write(params TamValue32[] values) {
      // input may be temporary object
      innerWrite((TamValue32[])values.Clone());
    }

    public void Write(params string[] values) {
      innerWrite(values);
    }
  }
}
