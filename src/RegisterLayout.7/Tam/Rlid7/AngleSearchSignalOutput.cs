namespace Melbenex.Tam.Rlid7 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

  /// <summary>
  /// Holds the outputs of the angle search signal generator.
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  public sealed class AngleSearchSignalOutput : RegisterComposite
  {
    private AngleSearchSignalOutput shadow;

    AngleSearchSignalOutput(RegisterComposite parent, AngleSearchSignalOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags)
    { var readShadow = shadow != null;
      this.shadow = readShadow ? shadow : this;
      TamReadonlyRegister<float> signalAmplitude = AddTamReadonlyRegister<float>(readShadow ? shadow.SignalAmplitude : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SignalAmplitude", "A", "Amplitude of gererated signal");
      TamReadonlyRegister<float> signalAngle = AddTamReadonlyRegister<float>(readShadow ? shadow.SignalAngle : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SignalAngle", "rad", "Complex angle of generated signal");
    }
    /// <summary>
    /// Creates and potentially instantiates a composite.
    /// </summary>
    /// <param name="parent">The owning composite.</param>
    /// <param name="shadow">The shadow buffer underlying this composite (if applicable).</param>
    /// <param name="needsShadow"><see langword="true"/> when <paramref name="shadow"/> shall be instantiated.</param>
    /// <param name="offset">
    /// The address of this composite.
    /// </param>
    /// <param name="access">
    /// Combination of <see cref="RegisterAccess.Read"/> and <see cref="RegisterAccess.Persistent"/>.
    /// </param>
    /// <param name="browsableState">
    /// An editor browsable state.
    /// </param>
    /// <param name="name">
    /// A symbolic name, for debugging and design-time support.
    /// </param>
    /// <param name="unit">
    /// A unit.
    /// </param>
    /// <param name="description">
    /// A description, for debugging and design-time support.
    /// </param>
    /// <param name="tags"/>
    internal static AngleSearchSignalOutput CreateAngleSearchSignalOutput(RegisterComposite parent, AngleSearchSignalOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
    {
      if (shadow == null && needsShadow)
      {
        shadow = new AngleSearchSignalOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset = unchecked(offset + shadow.SingleSize);
      }
      return new AngleSearchSignalOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    #region Properties
    /// <summary>
    /// Amplitude of gererated signal [A]
    /// </summary>
    [Browsable(false), Description("Amplitude of gererated signal [A]")]
    public TamReadonlyRegister<float> SignalAmplitude => this[0] as TamReadonlyRegister<float>;

    /// <summary>
    /// Complex angle of generated signal [rad]
    /// </summary>
    [Browsable(false), Description("Complex angle of generated signal [rad]")]
    public TamReadonlyRegister<float> SignalAngle => this[1] as TamReadonlyRegister<float>;
    #endregion

    public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;
    public override bool IsCommittable => this != shadow;
  }
}
