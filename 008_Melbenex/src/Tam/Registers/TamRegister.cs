/*
 * Writable 32-bit register that accepts values as T, as an arbitrary object, or as a string, and
 * can revert to its shadow. Object writes go through the register's own value converter when it
 * has one, otherwise through RegisterValueConverter. Strings are parsed with the invariant
 * culture. Every path ends in the typed Write, which delegates to the base register.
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
  public sealed partial class TamRegister<T> : TamRegisterBase<T>, ITamRegister<T>
    where T : struct, IConvertible {

    #region Factory

    internal static TamRegister<T> CreateTamRegister(
      RegisterComposite parent, ITamRegister<T> shadow, bool needsShadow, uint offset, RegisterAccess access,
      EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      return new TamRegister<T>(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
    }

    #endregion Factory

    #region State and Parse

    internal static T ParseValue(string value, IFormatProvider provider) {
      return RegisterValueConverter.ParseValue<T>(value, provider);
    }

    /// <summary>
    /// Static, so it works for any ITamRegister&lt;T&gt;. The register's converter is tried first
    /// and generic conversion second; if neither applies, FatalTriaLinkException is thrown.
    /// </summary>
    internal static void WriteFromObject(ITamRegister<T> register, object value) {
      var converter = register.ValueConverter;
      T converted;
      if (converter != null) {
        // The converter's result is cast to T, so a result of another type throws
        // InvalidCastException.
        converted = (T)converter.ConvertToDevice(value);
      } else if (RegisterValueConverter.CanConvertTo<T>(value)) {
        converted = RegisterValueConverter.ConvertValue<T>(value);
      } else {
        throw new FatalTriaLinkException(Strings.ConversionNotSupported);
      }

      // Writes through the interface, so the receiving register's own Write implementation is
      // used.
      register.Write(converted);
    }

    public void Write(T value) {
      base.Write(value);
    }
    public void WriteFromObject(object value) {
      WriteFromObject(this, value);
    }
    public void Write(string value) {
      // Parsing uses the invariant culture; for a float register, "1.5" is read the same way
      // regardless of the thread culture.
      Write(ParseValue(value, InvariantCultureFormatProvider.Default));
    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IConvertible Parse(string value, IFormatProvider provider) {
      // Parses without writing and returns the value boxed as IConvertible.
      return ParseValue(value, provider);
    }
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IConvertible Parse(string value) {
      return Parse(value, InvariantCultureFormatProvider.Default);
    }

    #endregion State and Parse

    // tam registers are always persistent
    [Browsable(false)]
    public override bool IsPersistent { get { return true; } }

    public override void Revert() {
      // A local copy makes the check and the later calls act on the same shadow.
      TamElementShadow<T> shadow = ShadowRegister;
      if (shadow == null)
        throw new InvalidOperationException(Strings.OwnerHasNoState + " " + Strings.TamRegisterHasNoShadow.Enquote().Sentence());
      // The shadow is refreshed first, so any write that WriteShadowToDeviceIfNeeded performs
      // comes after the update.
      shadow.Update();
      WriteShadowToDeviceIfNeeded();
    }
  }
}
