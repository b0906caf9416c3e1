using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Melbenex.TriaLink;
using Melbenex.Tam.Modules;

namespace Melbenex.Tam.Registers {
  /// <summary>
  /// Represents a Tam register vector.
  /// </summary>
  public sealed partial class TamReadonlyArray<T> : TamRegisterArrayBase<T> where T : struct, IConvertible {
    #region Factory

    internal static TamReadonlyArray<T> CreateTamReadonlyArray(RegisterComposite parent, TamReadonlyArray<T> shadow, bool needsShadow, uint offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      return new TamReadonlyArray<T>(parent, shadow, needsShadow, offset, length, access, browsableState, name, unit, description, tags);
    }

    #endregion Factory

    #region Elements

    /// <summary>
    /// Gets the register element at the given <paramref name="index"/>.
    /// </summary>
    public ITamReadonlyRegister<T> this[int index] {
      get {
        return (ITamReadonlyRegister<T>)Elements[index];
      }
    }

    #endregion Elements

    #region RegisterVectorComponent

    /// <summary>
    /// Elements are created lazily from their shadow for the requested index.
    /// </summary>
    protected override IRegisterComponent CreateElement(uint index) {
      return spawnElementShadow(index);
    }

    /// <summary>
    /// Gets the bus address of the shadow at which this register may be read before it has been committed.
    /// </summary>
    public override uint ShadowOffset { get { return base.ShadowOffset; } }

    /// <summary>
    /// Gets a <see cref="bool"/> value indicating whether this component must be committed before its value gets pulled to the device.
    /// </summary>
    public sealed override bool IsCommittable { get { return NeedsShadow; } }

    // tam registers are always persistent
    [Browsable(false)]
    public override bool IsPersistent { get { return true; } }

    #endregion RegisterVectorComponent
  }
}
