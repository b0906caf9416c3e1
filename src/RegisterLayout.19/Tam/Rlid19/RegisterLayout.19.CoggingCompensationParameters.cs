namespace Melbenex.Tam.Rlid19
{
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using Melbenex.Tam.Registers;

  /// <summary>
  /// CoggingCompensationParameters class.
  /// </summary>
  [GeneratedCodeAttribute("RegistersToCsharp.xsl", "41676")]
  public sealed class CoggingCompensationParameters : RegisterComposite
  {
    /// <summary>
    ///  Initializes a new instance of the <see cref="CoggingCompensationParameters"/> class.
    /// </summary>
    /// <devdoc>
    ///   <para>The constructor is private to assert that it is
    ///   called only from the factory method.</para>
    /// </devdoc>
    CoggingCompensationParameters(RegisterComposite parent, CoggingCompensationParameters shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
        : base(parent, offset, access, browsableState, name, unit, description, tags)
    {
       Boolean needsShadow = shadow != null;
       this.shadow = needsShadow ? shadow : this;
       
       var table = AddTamRegister<Melbenex.Tam.Rlid19.SourceTable>(needsShadow ? shadow.Table : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Table", "-", "The table to be used for the cogging compensation.");
       var source = AddTamRegister<Melbenex.Tam.Rlid19.CoggingSource>(needsShadow ? shadow.Source : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Source", "-", "The source for cogging compensation.");
       var directionDependent = AddTamRegister<Boolean>(needsShadow ? shadow.DirectionDependent : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "DirectionDependent", "-", "Direction dependent compensation.");
       var velocityThreshold = AddTamRegister<Single>(needsShadow ? shadow.VelocityThreshold : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "VelocityThreshold", "-", "The velocity threshold used for direction dependent compensation.");
    }

    internal static CoggingCompensationParameters CreateCoggingCompensationParameters(RegisterComposite parent, CoggingCompensationParameters shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    {
      if (shadow == null && needsShadow)
      {
        shadow = new CoggingCompensationParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new CoggingCompensationParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

  #region ITamRegisters

    /// <summary>
    ///   The table to be used for the cogging compensation 
    /// </summary>
    [Description("The table to be used for the cogging compensation")]
    [Browsable(false)]
    public ITamRegister<Melbenex.Tam.Rlid19.SourceTable> Table
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Table", out result);
        return result as ITamRegister<Melbenex.Tam.Rlid19.SourceTable>;
      }
    }

    /// <summary>
    ///   The source for cogging compensation 
    /// </summary>
    [Description("The source for cogging compensation")]
    [Browsable(false)]
    public ITamRegister<Melbenex.Tam.Rlid19.CoggingSource> Source
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Source", out result);
        return result as ITamRegister<Melbenex.Tam.Rlid19.CoggingSource>;
      }
    }

    /// <summary>
    ///   Direction dependent compensation 
    /// </summary>
    [Description("Direction dependent compensation")]
    [Browsable(false)]
    public ITamRegister<Boolean> DirectionDependent
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("DirectionDependent", out result);
        return result as ITamRegister<Boolean>;
      }
    }

    /// <summary>
    ///   The velocity threshold used for direction dependent compensation 
    /// </summary>
    [Description("The velocity threshold used for direction dependent compensation")]
    [Browsable(false)]
    public ITamRegister<Single> VelocityThreshold
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("VelocityThreshold", out result);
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
    CoggingCompensationParameters shadow;

    #endregion IRegister Members
  }
}
