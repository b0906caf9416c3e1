/*
 * Exposes a 32-bit register element with typed, object and string write paths plus parsing. Each
 * path delegates to the base element or to RegisterValueConverter, using the invariant-culture
 * format provider by default.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.Collections;
using Melbenex.Diagnostics;
using Melbenex.Exceptions;
using Melbenex.Tam.Subscriptions;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {
  /// <summary>
  /// Represents a 32-bit wide register.
  /// </summary>
  internal sealed class TamElement<T> : TamElementBase<T>, ITamRegister<T> where T : struct, IConvertible {
    public void Write(T value) {
      base.Write(value);
    }
    public void WriteFromObject(object value) {
      base.WriteFromObject(value);
    }
    public void Write(string value) {
      // The string is parsed with invariant culture, so "1.5" reads the same whatever the thread
      // culture; the typed Write then runs.
      Write(RegisterValueConverter.ParseValue<T>(value, InvariantCultureFormatProvider.Default));
    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IConvertible Parse(string value, IFormatProvider provider) {
      // Only converts the text; nothing is written to the register.
      return RegisterValueConverter.ParseValue<T>(value, provider);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IConvertible Parse(string value) {
      return Parse(value, InvariantCultureFormatProvider.Default);
    }

    // tam registers are always persistent
    public override bool IsPersistent { get { return true; } }
  }

}
