namespace Melbenex.Tam.Rlid19
{
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using Melbenex.Tam.Registers;

  /// <summary>
  /// PositionErrorAnalysisParameters class.
  /// </summary>
  [GeneratedCodeAttribute("RegistersToCsharp.xsl", "41676")]
  public sealed class PositionErrorAnalysisParameters : RegisterComposite
  {
    /// <summary>
    ///  Initializes a new instance of the <see cref="PositionErrorAnalysisParameters"/> class.
    /// </summary>
    /// <devdoc>
    ///   <para>The constructor is private to assert that it is
    ///   called only from the factory method.</para>
    /// </devdoc>
    PositionErrorAnalysisParameters(RegisterComposite parent, PositionErrorAnalysisParameters shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
        : base(parent, offset, access, browsableState, name, unit, description, tags)
    {
       Boolean needsShadow = shadow != null;
       this.shadow = needsShadow ? shadow : this;
       
       this.AddTamRegister<Melbenex.Tam.Rlid19.PositionErrorAnalysisMethod>(needsShadow ? shadow.Method : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Method", "-", "The analysis method to be used");
       this.AddTamRegister<Single>(needsShadow ? shadow.Time : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Time", "s", "The characteristic time for the analysis");
       this.AddTamRegister<Single>(needsShadow ? shadow.Window : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Window", "[L]", "The tolerance symmetrical to the setpoint for the settling time analysis (error band = 2 * window)");
       this.AddTamRegister<Single>(needsShadow ? shadow.Pad3 : null, needsShadow, access & RegisterAccess.None, EditorBrowsableState.Always, "Pad3", "-", "The minimum time within the window for the settling criterion.");
    }

    internal static PositionErrorAnalysisParameters CreatePositionErrorAnalysisParameters(RegisterComposite parent, PositionErrorAnalysisParameters shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    {
      if (shadow == null && needsShadow)
      {
        shadow = new PositionErrorAnalysisParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new PositionErrorAnalysisParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

  #region ITamRegisters

    /// <summary>
    ///   The analysis method to be used 
    /// </summary>
    [Description("The analysis method to be used")]
    [Browsable(false)]
    public ITamRegister<Melbenex.Tam.Rlid19.PositionErrorAnalysisMethod> Method
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Method", out result);
        return result as ITamRegister<Melbenex.Tam.Rlid19.PositionErrorAnalysisMethod>;
      }
    }

    /// <summary>
    ///   The characteristic time for the analysis [s] 
    /// </summary>
    [Description("The characteristic time for the analysis [s]")]
    [Browsable(false)]
    public ITamRegister<Single> Time
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Time", out result);
        return result as ITamRegister<Single>;
      }
    }

    /// <summary>
    ///   The tolerance symmetrical to the setpoint for the settling time analysis (error band = 2 * window) [[L]] 
    /// </summary>
    [Description("The tolerance symmetrical to the setpoint for the settling time analysis (error band = 2 * window) [[L]]")]
    [Browsable(false)]
    public ITamRegister<Single> Window
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Window", out result);
        return result as ITamRegister<Single>;
      }
    }

    /// <summary>
    ///   pad
    /// </summary>
    ITamRegister<Single> Pad3
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Pad3", out result);
        return result as ITamRegister<Single>;
      }
    }

    #endregion ITamRegisters

    #region IRegister Members

    /// <summary>
    ///  Offset of the shadow register. This offset must correspond exactly to the physical structure of the configuration.
    /// </summary>
    public override UInt32 ShadowOffset { get { return ((IRegisterComponent)this.shadow).Offset; } }

    /// <summary>
    /// Gets a value indicating whether this instance is committable.
    /// </summary>
    /// <value><c>true</c> if this instance is committable; otherwise, <c>false</c>.</value>
    public override Boolean IsCommittable { get { return this != this.shadow; } }

    /// <summary>
    ///   register data shadow
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2213:RegisterClassesContainingDisposableMembersForDisposal", Justification = "Is disposed in composite dispose")]
    PositionErrorAnalysisParameters shadow;

    #endregion IRegister Members
  }
}
