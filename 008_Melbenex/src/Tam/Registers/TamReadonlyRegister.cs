/*
 * Read-only register built through an internal factory. It is never persistent, and Revert
 * refreshes it from its shadow register.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Registers {

  /// <summary>
  /// Represents a read-only 32-bit wide register.
  /// </summary>
  public sealed partial class TamReadonlyRegister<T> : TamRegisterBase<T>
    where T : struct, IConvertible {

    #region Factory

    /// <summary>
    /// Forwards every argument to the constructor unchanged.
    /// </summary>
    internal static TamReadonlyRegister<T> CreateTamReadonlyRegister(
      RegisterComposite parent, ITamReadonlyRegister<T> shadow, bool needsShadow, uint offset, RegisterAccess access,
      EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      return new TamReadonlyRegister<T>(parent, shadow, needsShadow, offset, access, browsableState, name, unit, description, tags);
    }

    #endregion Factory

    // computed register are never persistent
    [Browsable(false)]
    public override bool IsPersistent { get { return false; } }

    public override void Revert() {
      // A local copy makes the null check and the Update call act on the same instance.
      TamReadonlyElementShadow<T> localShadow = ShadowRegister;
      // Without a shadow there is no state to revert to, so InvalidOperationException is raised.
      if (localShadow == null)
        throw new InvalidOperationException(Strings.OwnerHasNoState + " " + Strings.TamRegisterHasNoShadow.Enquote().Sentence());
      // Unlike the writable register, nothing is written back to the device after the update.
      localShadow.Update();
    }
  }
}
