namespace Melbenex.Tam.Rlid7 {
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using Melbenex.Tam.Registers;

  /// <summary>
  /// Holds the outputs of the axis‘ current controller.
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  public sealed class CurrentControllerOutput : RegisterComposite
  {
    private CurrentControllerOutput shadow;

    CurrentControllerOutput(RegisterComposite parent, CurrentControllerOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags)
    { var readShadow = shadow != null;
      this.shadow = readShadow ? shadow : this;
      TamReadonlyRegister<float> actualCurrentD = AddTamReadonlyRegister<float>(readShadow ? shadow.ActualCurrentD : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentD", "A", "Actual current of the D controller", new RegisterTagAttribute("AxisSignals.CurrentControllerActualCurrentD"));
      TamReadonlyRegister<float> currentErrorD = AddTamReadonlyRegister<float>(readShadow ? shadow.CurrentErrorD : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CurrentErrorD", "A", "Current error of the D controller");
      TamReadonlyRegister<float> controlOutputVoltageD = AddTamReadonlyRegister<float>(readShadow ? shadow.ControlOutputVoltageD : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlOutputVoltageD", "V", "Control output Voltage uD", new RegisterTagAttribute("AxisSignals.CurrentControllerOutputVoltageD"));
      TamReadonlyRegister<float> actualCurrentQ = AddTamReadonlyRegister<float>(readShadow ? shadow.ActualCurrentQ : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ActualCurrentQ", "A", "Actual current of the Q controller", new RegisterTagAttribute("AxisSignals.CurrentControllerActualCurrentQ"));
      TamReadonlyRegister<float> currentErrorQ = AddTamReadonlyRegister<float>(readShadow ? shadow.CurrentErrorQ : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CurrentErrorQ", "A", "Current error of the Q controller", new RegisterTagAttribute("AxisSignals.CurrentControllerErrorQ"));
      TamReadonlyRegister<float> controllerOutputQ = AddTamReadonlyRegister<float>(readShadow ? shadow.ControllerOutputQ : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControllerOutputQ", "V", "PI-Controller output Voltage Q", new RegisterTagAttribute("CurrentControllerOutputQ"));
      TamReadonlyRegister<float> controlOutputVoltageQ = AddTamReadonlyRegister<float>(readShadow ? shadow.ControlOutputVoltageQ : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "ControlOutputVoltageQ", "V", "Control output Voltage uQ", new RegisterTagAttribute("AxisSignals.CurrentControllerOutputVoltageQ"));
      TamReadonlyRegister<float> posControlOutputCurrentQAndTestSignal = AddTamReadonlyRegister<float>(readShadow ? shadow.PosControlOutputCurrentQAndTestSignal : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PosControlOutputCurrentQAndTestSignal", "A", "Position Control output Voltage Q plus Testsignal", new RegisterTagAttribute("PosControlOutputCurrentQAndTestSignal"));
      TamReadonlyRegister<float> testSignal = AddTamReadonlyRegister<float>(readShadow ? shadow.TestSignal : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignal", "V", "Test Signal added to the current controller controlOutputVoltageQ", new RegisterTagAttribute("AxisSignals.CurrentControllerTestSignal"));
      TamReadonlyRegister<int> testSignalFrameCount = AddTamReadonlyRegister<int>(readShadow ? shadow.TestSignalFrameCount : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignalFrameCount", "1", "Actual frame count of the test signal");
      TamReadonlyRegister<int> testSignalFrameCountSampled = AddTamReadonlyRegister<int>(readShadow ? shadow.TestSignalFrameCountSampled : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TestSignalFrameCountSampled", "1", "at publish time sampled frame count of the test signal");
      TamReadonlyRegister<float> commutationAngle = AddTamReadonlyRegister<float>(readShadow ? shadow.CommutationAngle : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CommutationAngle", "rad", "The actual commutation angle");
      TamReadonlyRegister<float> cosinePhi = AddTamReadonlyRegister<float>(readShadow ? shadow.CosinePhi : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "CosinePhi", "1", "Cosine of the commutation angle");
      TamReadonlyRegister<float> sinePhi = AddTamReadonlyRegister<float>(readShadow ? shadow.SinePhi : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SinePhi", "1", "Sine of the commutation angle");
      TamReadonlyRegister<bool> enabled = AddTamReadonlyRegister<bool>(readShadow ? shadow.Enabled : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Enabled", "-", "Indicates enabled state");
      TamReadonlyRegister<bool> error = AddTamReadonlyRegister<bool>(readShadow ? shadow.Error : null, readShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Error", "-", "Indicates error state");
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
    internal static CurrentControllerOutput CreateCurrentControllerOutput(RegisterComposite parent, CurrentControllerOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
    {
      if (shadow == null && needsShadow)
      {
        shadow = new CurrentControllerOutput(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset = unchecked(offset + shadow.SingleSize);
      }
      return new CurrentControllerOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
    #region Properties
    /// <summary>
    /// Actual current of the D controller [A]
    /// </summary>
    [Browsable(false), Description("Actual current of the D controller [A]")]
    public TamReadonlyRegister<float> ActualCurrentD => this[0] as TamReadonlyRegister<float>;

    /// <summary>
    /// Current error of the D controller [A]
    /// </summary>
    [Browsable(false), Description("Current error of the D controller [A]")]
    public TamReadonlyRegister<float> CurrentErrorD => this[1] as TamReadonlyRegister<float>;

    /// <summary>
    /// Control output Voltage uD [V]
    /// </summary>
    [Browsable(false), Description("Control output Voltage uD [V]")]
    public TamReadonlyRegister<float> ControlOutputVoltageD => this[2] as TamReadonlyRegister<float>;

    /// <summary>
    /// Actual current of the Q controller [A]
    /// </summary>
    [Browsable(false), Description("Actual current of the Q controller [A]")]
    public TamReadonlyRegister<float> ActualCurrentQ => this[3] as TamReadonlyRegister<float>;

    /// <summary>
    /// Current error of the Q controller [A]
    /// </summary>
    [Browsable(false), Description("Current error of the Q controller [A]")]
    public TamReadonlyRegister<float> CurrentErrorQ => this[4] as TamReadonlyRegister<float>;

    /// <summary>
    /// PI-Controller output Voltage Q [V]
    /// </summary>
    [Browsable(false), Description("PI-Controller output Voltage Q [V]")]
    public TamReadonlyRegister<float> ControllerOutputQ => this[5] as TamReadonlyRegister<float>;

    /// <summary>
    /// Control output Voltage uQ [V]
    /// </summary>
    [Browsable(false), Description("Control output Voltage uQ [V]")]
    public TamReadonlyRegister<float> ControlOutputVoltageQ => this[6] as TamReadonlyRegister<float>;

    /// <summary>
    /// Position Control output Voltage Q plus Testsignal [A]
    /// </summary>
    [Browsable(false), Description("Position Control output Voltage Q plus Testsignal [A]")]
    public TamReadonlyRegister<float> PosControlOutputCurrentQAndTestSignal => this[7] as TamReadonlyRegister<float>;

    /// <summary>
    /// Test Signal added to the current controller controlOutputVoltageQ [V]
    /// </summary>
    [Browsable(false), Description("Test Signal added to the current controller controlOutputVoltageQ [V]")]
    public TamReadonlyRegister<float> TestSignal => this[8] as TamReadonlyRegister<float>;

    /// <summary>
    /// Actual frame count of the test signal [1]
    /// </summary>
    [Browsable(false), Description("Actual frame count of the test signal [1]")]
    public TamReadonlyRegister<int> TestSignalFrameCount => this[9] as TamReadonlyRegister<int>;

    /// <summary>
    /// at publish time sampled frame count of the test signal [1]
    /// </summary>
    [Browsable(false), Description("at publish time sampled frame count of the test signal [1]")]
    public TamReadonlyRegister<int> TestSignalFrameCountSampled => this[10] as TamReadonlyRegister<int>;

    /// <summary>
    /// The actual commutation angle [rad]
    /// </summary>
    [Browsable(false), Description("The actual commutation angle [rad]")]
    public TamReadonlyRegister<float> CommutationAngle => this[11] as TamReadonlyRegister<float>;

    /// <summary>
    /// Cosine of the commutation angle [1]
    /// </summary>
    [Browsable(false), Description("Cosine of the commutation angle [1]")]
    public TamReadonlyRegister<float> CosinePhi => this[12] as TamReadonlyRegister<float>;

    /// <summary>
    /// Sine of the commutation angle [1]
    /// </summary>
    [Browsable(false), Description("Sine of the commutation angle [1]")]
    public TamReadonlyRegister<float> SinePhi => this[13] as TamReadonlyRegister<float>;

    /// <summary>
    /// Indicates enabled state
    /// </summary>
    [Browsable(false), Description("Indicates enabled state")]
    public TamReadonlyRegister<bool> Enabled => this[14] as TamReadonlyRegister<bool>;

    /// <summary>
    /// Indicates error state
    /// </summary>
    [Browsable(false), Description("Indicates error state")]
    public TamReadonlyRegister<bool> Error => this[15] as TamReadonlyRegister<bool>;
    #endregion

    public override uint ShadowOffset => ((IRegisterComponent)shadow).Offset;
    public override bool IsCommittable => this != shadow;
  }
}
