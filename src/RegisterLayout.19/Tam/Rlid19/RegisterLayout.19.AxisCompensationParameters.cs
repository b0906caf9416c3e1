namespace Melbenex.Tam.Rlid19
{
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using Melbenex.Tam.Registers;

  /// <summary>
  /// AxisCompensationParameters class.
  /// </summary>
  [GeneratedCodeAttribute("RegistersToCsharp.xsl", "41676")]
  public sealed class AxisCompensationParameters : RegisterComposite
  {
    /// <summary>
    ///  Initializes a new instance of the <see cref="AxisCompensationParameters"/> class.
    /// </summary>
    /// <devdoc>
    ///   <para>The constructor is private to assert that it is
    ///   called only from the factory method.</para>
    /// </devdoc>
    AxisCompensationParameters(RegisterComposite parent, AxisCompensationParameters shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
        : base(parent, offset, access, browsableState, name, unit, description, tags)
    {
       Boolean needsShadow = shadow != null;
       this.shadow = needsShadow ? shadow : this;
       
       var table = AddTamRegister<Melbenex.Tam.Rlid19.SourceTable>(needsShadow ? shadow.Table : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Table", "-", "The table to be used for the axis compensation");
       var dim1source = AddTamRegister<UInt32>(needsShadow ? shadow.Dim1Source : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Dim1Source", "-", "The uri address of the source register for dimension 1");
       if (dim1source != null) { dim1source.Converter = new HexRegisterValueConverter<UInt32>(dim1source); }
       var dim2source = AddTamRegister<UInt32>(needsShadow ? shadow.Dim2Source : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Dim2Source", "-", "The uri address of the source register for dimension 2");
       if (dim2source != null) { dim2source.Converter = new HexRegisterValueConverter<UInt32>(dim2source); }
       var dim3source = AddTamRegister<UInt32>(needsShadow ? shadow.Dim3Source : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Dim3Source", "-", "The uri address of the source register for dimension 3");
       if (dim3source != null) { dim3source.Converter = new HexRegisterValueConverter<UInt32>(dim3source); }
    }

    internal static AxisCompensationParameters CreateAxisCompensationParameters(RegisterComposite parent, AxisCompensationParameters shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    {
      if (shadow == null && needsShadow)
      {
        shadow = new AxisCompensationParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new AxisCompensationParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

  #region ITamRegisters

    /// <summary>
    ///   The table to be used for the axis compensation 
    /// </summary>
    [Description("The table to be used for the axis compensation")]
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
    ///   The uri address of the source register for dimension 1 
    /// </summary>
    [Description("The uri address of the source register for dimension 1")]
    [Browsable(false)]
    public ITamRegister<UInt32> Dim1Source
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Dim1Source", out result);
        return result as ITamRegister<UInt32>;
      }
    }

    /// <summary>
    ///   The uri address of the source register for dimension 2 
    /// </summary>
    [Description("The uri address of the source register for dimension 2")]
    [Browsable(false)]
    public ITamRegister<UInt32> Dim2Source
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Dim2Source", out result);
        return result as ITamRegister<UInt32>;
      }
    }

    /// <summary>
    ///   The uri address of the source register for dimension 3 
    /// </summary>
    [Description("The uri address of the source register for dimension 3")]
    [Browsable(false)]
    public ITamRegister<UInt32> Dim3Source
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Dim3Source", out result);
        return result as ITamRegister<UInt32>;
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
    AxisCompensationParameters shadow;

    #endregion IRegister Members
  }
}
