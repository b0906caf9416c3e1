namespace Melbenex.Tam.Rlid19
{
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using Melbenex.Tam.Registers;

  /// <summary>
  /// ChannelPublisherParameters class.
  /// </summary>
  [GeneratedCodeAttribute("RegistersToCsharp.xsl", "41676")]
  public sealed class ChannelPublisherParameters : RegisterComposite
  {
    /// <summary>
    ///  Initializes a new instance of the <see cref="ChannelPublisherParameters"/> class.
    /// </summary>
    /// <devdoc>
    ///   <para>The constructor is private to assert that it is
    ///   called only from the factory method.</para>
    /// </devdoc>
    ChannelPublisherParameters(RegisterComposite parent, ChannelPublisherParameters shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
        : base(parent, offset, access, browsableState, name, unit, description, tags)
    {
       IsRecord = true;
       Boolean needsShadow = shadow != null;
       this.shadow = needsShadow ? shadow : this;
       
       var channel = AddTamRegister<Melbenex.Tam.Rlid19.Channel>(needsShadow ? shadow.Channel : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Channel", "-", "Specify to which channel the data should be published");
       var uri1 = AddTamRegister<UInt32>(needsShadow ? shadow.Uri1 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri1", "-", "The address of the source register");
       if (uri1 != null) { uri1.Converter = new HexRegisterValueConverter<UInt32>(uri1); }
       var uri2 = AddTamRegister<UInt32>(needsShadow ? shadow.Uri2 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri2", "-", "The address of the source register");
       if (uri2 != null) { uri2.Converter = new HexRegisterValueConverter<UInt32>(uri2); }
       var uri3 = AddTamRegister<UInt32>(needsShadow ? shadow.Uri3 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri3", "-", "The address of the source register");
       if (uri3 != null) { uri3.Converter = new HexRegisterValueConverter<UInt32>(uri3); }
       var uri4 = AddTamRegister<UInt32>(needsShadow ? shadow.Uri4 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri4", "-", "The address of the source register");
       if (uri4 != null) { uri4.Converter = new HexRegisterValueConverter<UInt32>(uri4); }
       var uri5 = AddTamRegister<UInt32>(needsShadow ? shadow.Uri5 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri5", "-", "The address of the source register");
       if (uri5 != null) { uri5.Converter = new HexRegisterValueConverter<UInt32>(uri5); }
       var uri6 = AddTamRegister<UInt32>(needsShadow ? shadow.Uri6 : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Uri6", "-", "The address of the source register");
       if (uri6 != null) { uri6.Converter = new HexRegisterValueConverter<UInt32>(uri6); }
       var pad = AddTamRegister<Int32>(needsShadow ? shadow.Pad : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Never, "Pad", "-", "uri address");
       if (pad != null) { pad.Converter = new HexRegisterValueConverter(pad); }
    }

    internal static ChannelPublisherParameters CreateChannelPublisherParameters(RegisterComposite parent, ChannelPublisherParameters shadow, Boolean needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    {
      if (shadow == null && needsShadow)
      {
        shadow = new ChannelPublisherParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new ChannelPublisherParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

  #region ITamRegisters

    /// <summary>
    ///   Specify to which channel the data should be published 
    /// </summary>
    [Description("Specify to which channel the data should be published")]
    [Browsable(false)]
    public ITamRegister<Melbenex.Tam.Rlid19.Channel> Channel
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Channel", out result);
        return result as ITamRegister<Melbenex.Tam.Rlid19.Channel>;
      }
    }

    /// <summary>
    ///   The address of the source register 
    /// </summary>
    [Description("The address of the source register")]
    [Browsable(false)]
    public ITamRegister<UInt32> Uri1
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Uri1", out result);
        return result as ITamRegister<UInt32>;
      }
    }

    /// <summary>
    ///   The address of the source register 
    /// </summary>
    [Description("The address of the source register")]
    [Browsable(false)]
    public ITamRegister<UInt32> Uri2
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Uri2", out result);
        return result as ITamRegister<UInt32>;
      }
    }

    /// <summary>
    ///   The address of the source register 
    /// </summary>
    [Description("The address of the source register")]
    [Browsable(false)]
    public ITamRegister<UInt32> Uri3
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Uri3", out result);
        return result as ITamRegister<UInt32>;
      }
    }

    /// <summary>
    ///   The address of the source register 
    /// </summary>
    [Description("The address of the source register")]
    [Browsable(false)]
    public ITamRegister<UInt32> Uri4
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Uri4", out result);
        return result as ITamRegister<UInt32>;
      }
    }

    /// <summary>
    ///   The address of the source register 
    /// </summary>
    [Description("The address of the source register")]
    [Browsable(false)]
    public ITamRegister<UInt32> Uri5
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Uri5", out result);
        return result as ITamRegister<UInt32>;
      }
    }

    /// <summary>
    ///   The address of the source register 
    /// </summary>
    [Description("The address of the source register")]
    [Browsable(false)]
    public ITamRegister<UInt32> Uri6
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Uri6", out result);
        return result as ITamRegister<UInt32>;
      }
    }

    /// <summary>
    ///   uri address 
    /// </summary>
    [Description("uri address")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    public ITamRegister<Int32> Pad
    {
      get
      {
        IRegisterComponent result;
        this.TryGetNode("Pad", out result);
        return result as ITamRegister<Int32>;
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
    ChannelPublisherParameters shadow;

    #endregion IRegister Members
  }
}
