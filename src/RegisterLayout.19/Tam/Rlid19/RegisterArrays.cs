using System;
using System.CodeDom.Compiler;                  // GeneratedCodeAttribute
using System.ComponentModel;                    // category, description
using Melbenex.Tam.Registers;                    // TAM Registers
namespace Melbenex.Tam.Rlid19 {
  /// <summary>
  /// Declares array EncoderSignalsArray
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "37655")]
  public sealed class EncoderSignalsArray: RegisterComposite {
    private EncoderSignalsArray shadow;
    private EncoderSignalsArray(RegisterComposite parent, EncoderSignalsArray shadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = !ReferenceEquals(shadow, null);
      this.shadow = needsShadow ? shadow : this;
      for (var index = 0; index < length; index++)
        AddComponent(EncoderSignals.CreateEncoderSignals(this, needsShadow ? shadow[index] : null, needsShadow, this.ComponentOffset, access, browsableState, name + '[' + index + ']', unit, description));
    }
    internal static EncoderSignalsArray CreateEncoderSignalsArray(RegisterComposite parent, EncoderSignalsArray shadow, bool needsShadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (ReferenceEquals(shadow, null) && needsShadow) {
        shadow = new EncoderSignalsArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new EncoderSignalsArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// The number of elements in the register array
    /// </summary>
    [Category("Register"), Description("The number of elements in the register array")]
    public Int32 Length { get { return Count; } }
    public override Boolean IsArray { get { return true; } }
    public override UInt32 ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
    public override Boolean IsCommittable { get { return !ReferenceEquals(this, shadow); } }
    /// <summary>
    /// Direct Access the components of the array.
    /// </summary>
    public new EncoderSignals this[Int32 index] { get { return base[index] as EncoderSignals; } }
    [Browsable(false)]
    public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
  }
  /// <summary>
  /// Declares array PositionControllerBranchOutputArray
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "37655")]
  public sealed class PositionControllerBranchOutputArray: RegisterComposite {
    private PositionControllerBranchOutputArray shadow;
    private PositionControllerBranchOutputArray(RegisterComposite parent, PositionControllerBranchOutputArray shadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = !ReferenceEquals(shadow, null);
      this.shadow = needsShadow ? shadow : this;
      for (var index = 0; index < length; index++)
        AddComponent(PositionControllerBranchOutput.CreatePositionControllerBranchOutput(this, needsShadow ? shadow[index] : null, needsShadow, this.ComponentOffset, access, browsableState, name + '[' + index + ']', unit, description));
    }
    internal static PositionControllerBranchOutputArray CreatePositionControllerBranchOutputArray(RegisterComposite parent, PositionControllerBranchOutputArray shadow, bool needsShadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (ReferenceEquals(shadow, null) && needsShadow) {
        shadow = new PositionControllerBranchOutputArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new PositionControllerBranchOutputArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// The number of elements in the register array
    /// </summary>
    [Category("Register"), Description("The number of elements in the register array")]
    public Int32 Length { get { return Count; } }
    public override Boolean IsArray { get { return true; } }
    public override UInt32 ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
    public override Boolean IsCommittable { get { return !ReferenceEquals(this, shadow); } }
    /// <summary>
    /// Direct Access the components of the array.
    /// </summary>
    public new PositionControllerBranchOutput this[Int32 index] { get { return base[index] as PositionControllerBranchOutput; } }
    [Browsable(false)]
    public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
  }
  /// <summary>
  /// Declares array EthernetConnectionArray
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "37655")]
  public sealed class EthernetConnectionArray: RegisterComposite {
    private EthernetConnectionArray shadow;
    private EthernetConnectionArray(RegisterComposite parent, EthernetConnectionArray shadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = !ReferenceEquals(shadow, null);
      this.shadow = needsShadow ? shadow : this;
      for (var index = 0; index < length; index++)
        AddComponent(EthernetConnection.CreateEthernetConnection(this, needsShadow ? shadow[index] : null, needsShadow, this.ComponentOffset, access, browsableState, name + '[' + index + ']', unit, description));
    }
    internal static EthernetConnectionArray CreateEthernetConnectionArray(RegisterComposite parent, EthernetConnectionArray shadow, bool needsShadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (ReferenceEquals(shadow, null) && needsShadow) {
        shadow = new EthernetConnectionArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new EthernetConnectionArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// The number of elements in the register array
    /// </summary>
    [Category("Register"), Description("The number of elements in the register array")]
    public Int32 Length { get { return Count; } }
    public override Boolean IsArray { get { return true; } }
    public override UInt32 ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
    public override Boolean IsCommittable { get { return !ReferenceEquals(this, shadow); } }
    /// <summary>
    /// Direct Access the components of the array.
    /// </summary>
    public new EthernetConnection this[Int32 index] { get { return base[index] as EthernetConnection; } }
    [Browsable(false)]
    public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
  }
  /// <summary>
  /// Declares array PublicationConfigurationArray
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "37655")]
  public sealed class PublicationConfigurationArray: RegisterComposite {
    private PublicationConfigurationArray shadow;
    private PublicationConfigurationArray(RegisterComposite parent, PublicationConfigurationArray shadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = !ReferenceEquals(shadow, null);
      this.shadow = needsShadow ? shadow : this;
      for (var index = 0; index < length; index++)
        AddComponent(PublicationConfiguration.CreatePublicationConfiguration(this, needsShadow ? shadow[index] : null, needsShadow, this.ComponentOffset, access, browsableState, name + '[' + index + ']', unit, description));
    }
    internal static PublicationConfigurationArray CreatePublicationConfigurationArray(RegisterComposite parent, PublicationConfigurationArray shadow, bool needsShadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (ReferenceEquals(shadow, null) && needsShadow) {
        shadow = new PublicationConfigurationArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new PublicationConfigurationArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// The number of elements in the register array
    /// </summary>
    [Category("Register"), Description("The number of elements in the register array")]
    public Int32 Length { get { return Count; } }
    public override Boolean IsArray { get { return true; } }
    public override UInt32 ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
    public override Boolean IsCommittable { get { return !ReferenceEquals(this, shadow); } }
    /// <summary>
    /// Direct Access the components of the array.
    /// </summary>
    public new PublicationConfiguration this[Int32 index] { get { return base[index] as PublicationConfiguration; } }
    [Browsable(false)]
    public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
  }
  /// <summary>
  /// Declares array SubscriptionConfigurationArray
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "37655")]
  public sealed class SubscriptionConfigurationArray: RegisterComposite {
    private SubscriptionConfigurationArray shadow;
    private SubscriptionConfigurationArray(RegisterComposite parent, SubscriptionConfigurationArray shadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = !ReferenceEquals(shadow, null);
      this.shadow = needsShadow ? shadow : this;
      for (var index = 0; index < length; index++)
        AddComponent(SubscriptionConfiguration.CreateSubscriptionConfiguration(this, needsShadow ? shadow[index] : null, needsShadow, this.ComponentOffset, access, browsableState, name + '[' + index + ']', unit, description));
    }
    internal static SubscriptionConfigurationArray CreateSubscriptionConfigurationArray(RegisterComposite parent, SubscriptionConfigurationArray shadow, bool needsShadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (ReferenceEquals(shadow, null) && needsShadow) {
        shadow = new SubscriptionConfigurationArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new SubscriptionConfigurationArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// The number of elements in the register array
    /// </summary>
    [Category("Register"), Description("The number of elements in the register array")]
    public Int32 Length { get { return Count; } }
    public override Boolean IsArray { get { return true; } }
    public override UInt32 ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
    public override Boolean IsCommittable { get { return !ReferenceEquals(this, shadow); } }
    /// <summary>
    /// Direct Access the components of the array.
    /// </summary>
    public new SubscriptionConfiguration this[Int32 index] { get { return base[index] as SubscriptionConfiguration; } }
    [Browsable(false)]
    public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
  }
  /// <summary>
  /// Declares array ExtensionDefinitionArray
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "37655")]
  public sealed class ExtensionDefinitionArray: RegisterComposite {
    private ExtensionDefinitionArray shadow;
    private ExtensionDefinitionArray(RegisterComposite parent, ExtensionDefinitionArray shadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = !ReferenceEquals(shadow, null);
      this.shadow = needsShadow ? shadow : this;
      for (var index = 0; index < length; index++)
        AddComponent(ExtensionDefinition.CreateExtensionDefinition(this, needsShadow ? shadow[index] : null, needsShadow, this.ComponentOffset, access, browsableState, name + '[' + index + ']', unit, description));
    }
    internal static ExtensionDefinitionArray CreateExtensionDefinitionArray(RegisterComposite parent, ExtensionDefinitionArray shadow, bool needsShadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (ReferenceEquals(shadow, null) && needsShadow) {
        shadow = new ExtensionDefinitionArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new ExtensionDefinitionArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// The number of elements in the register array
    /// </summary>
    [Category("Register"), Description("The number of elements in the register array")]
    public Int32 Length { get { return Count; } }
    public override Boolean IsArray { get { return true; } }
    public override UInt32 ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
    public override Boolean IsCommittable { get { return !ReferenceEquals(this, shadow); } }
    /// <summary>
    /// Direct Access the components of the array.
    /// </summary>
    public new ExtensionDefinition this[Int32 index] { get { return base[index] as ExtensionDefinition; } }
    [Browsable(false)]
    public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
  }
  /// <summary>
  /// Declares array SignalProcessorSignalsArray
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "37655")]
  public sealed class SignalProcessorSignalsArray: RegisterComposite {
    private SignalProcessorSignalsArray shadow;
    private SignalProcessorSignalsArray(RegisterComposite parent, SignalProcessorSignalsArray shadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = !ReferenceEquals(shadow, null);
      this.shadow = needsShadow ? shadow : this;
      for (var index = 0; index < length; index++)
        AddComponent(SignalProcessorSignals.CreateSignalProcessorSignals(this, needsShadow ? shadow[index] : null, needsShadow, this.ComponentOffset, access, browsableState, name + '[' + index + ']', unit, description));
    }
    internal static SignalProcessorSignalsArray CreateSignalProcessorSignalsArray(RegisterComposite parent, SignalProcessorSignalsArray shadow, bool needsShadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (ReferenceEquals(shadow, null) && needsShadow) {
        shadow = new SignalProcessorSignalsArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new SignalProcessorSignalsArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// The number of elements in the register array
    /// </summary>
    [Category("Register"), Description("The number of elements in the register array")]
    public Int32 Length { get { return Count; } }
    public override Boolean IsArray { get { return true; } }
    public override UInt32 ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
    public override Boolean IsCommittable { get { return !ReferenceEquals(this, shadow); } }
    /// <summary>
    /// Direct Access the components of the array.
    /// </summary>
    public new SignalProcessorSignals this[Int32 index] { get { return base[index] as SignalProcessorSignals; } }
    [Browsable(false)]
    public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
  }
  /// <summary>
  /// Declares array BiquadFilterArray
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "37655")]
  public sealed class BiquadFilterArray: RegisterComposite {
    private BiquadFilterArray shadow;
    private BiquadFilterArray(RegisterComposite parent, BiquadFilterArray shadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = !ReferenceEquals(shadow, null);
      this.shadow = needsShadow ? shadow : this;
      for (var index = 0; index < length; index++)
        AddComponent(BiquadFilter.CreateBiquadFilter(this, needsShadow ? shadow[index] : null, needsShadow, this.ComponentOffset, access, browsableState, name + '[' + index + ']', unit, description));
    }
    internal static BiquadFilterArray CreateBiquadFilterArray(RegisterComposite parent, BiquadFilterArray shadow, bool needsShadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (ReferenceEquals(shadow, null) && needsShadow) {
        shadow = new BiquadFilterArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new BiquadFilterArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// The number of elements in the register array
    /// </summary>
    [Category("Register"), Description("The number of elements in the register array")]
    public Int32 Length { get { return Count; } }
    public override Boolean IsArray { get { return true; } }
    public override UInt32 ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
    public override Boolean IsCommittable { get { return !ReferenceEquals(this, shadow); } }
    /// <summary>
    /// Direct Access the components of the array.
    /// </summary>
    public new BiquadFilter this[Int32 index] { get { return base[index] as BiquadFilter; } }
    [Browsable(false)]
    public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
  }
  /// <summary>
  /// Declares array EncoderParametersArray
  /// </summary>
  [GeneratedCode("RegistersToCsharp.xsl", "37655")]
  public sealed class EncoderParametersArray: RegisterComposite {
    private EncoderParametersArray shadow;
    private EncoderParametersArray(RegisterComposite parent, EncoderParametersArray shadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags)
    : base(parent, offset, access, browsableState, name, unit, description, tags) {
      var needsShadow = !ReferenceEquals(shadow, null);
      this.shadow = needsShadow ? shadow : this;
      for (var index = 0; index < length; index++)
        AddComponent(EncoderParameters.CreateEncoderParameters(this, needsShadow ? shadow[index] : null, needsShadow, this.ComponentOffset, access, browsableState, name + '[' + index + ']', unit, description));
    }
    internal static EncoderParametersArray CreateEncoderParametersArray(RegisterComposite parent, EncoderParametersArray shadow, bool needsShadow, UInt32 offset, Int32 length, RegisterAccess access, EditorBrowsableState browsableState, String name, String unit, String description, params RegisterTagAttribute[] tags) {
      if (ReferenceEquals(shadow, null) && needsShadow) {
        shadow = new EncoderParametersArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new EncoderParametersArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
    }
    /// <summary>
    /// The number of elements in the register array
    /// </summary>
    [Category("Register"), Description("The number of elements in the register array")]
    public Int32 Length { get { return Count; } }
    public override Boolean IsArray { get { return true; } }
    public override UInt32 ShadowOffset { get { return ((IRegisterComponent)shadow).Offset; } }
    public override Boolean IsCommittable { get { return !ReferenceEquals(this, shadow); } }
    /// <summary>
    /// Direct Access the components of the array.
    /// </summary>
    public new EncoderParameters this[Int32 index] { get { return base[index] as EncoderParameters; } }
    [Browsable(false)]
    public override TamNodeImage PredefinedImage { get { return TamNodeImage.RegisterComponentArray; } }
  }
}
