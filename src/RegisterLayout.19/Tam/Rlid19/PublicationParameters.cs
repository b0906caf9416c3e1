namespace Melbenex.Tam.Rlid19 {
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using Melbenex.Tam.Registers;

  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  public sealed class PublicationParameters : RegisterComposite {

    private PublicationParameters shadow;

    private PublicationParameters(RegisterComposite parent, PublicationParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
      this.IsRecord = true;
      var hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
      this.AddTamReadonlyRegister(hasShadow ? shadow.Activation : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Activation", "-", "Activation and trigger condition of a publication", new RegisterTagAttribute("InternalTags.Publication", "Activation"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.PublicationId : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PublicationId", "1", "Identification of the publication", new RegisterTagAttribute("InternalTags.Publication", "Id"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.Header1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Header1", "1", "First header word", new RegisterTagAttribute("InternalTags.Publication", "Destination"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.PublicationDestinationPort : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Never, "PublicationDestinationPort", "-", "Destination address port of the publication", new RegisterTagAttribute("InternalTags.Publication", "DestinationPort"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.PublicationOwner : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PublicationOwner", "1", "Address of the publication owner", new RegisterTagAttribute("InternalTags.Publication", "Owner"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.DownsamplingTicks : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "DownsamplingTicks", "1", "Downsampling in Tria-Link ticks which defines the publication rate", new RegisterTagAttribute("InternalTags.Publication", "Downsampling"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.PRegister0 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister0", "bytes", "Pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "0"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.PRegister1 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister1", "bytes", "Pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "1"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.PRegister2 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister2", "bytes", "Pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "2"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.PRegister3 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister3", "bytes", "Pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "3"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.PRegister4 : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister4", "bytes", "Pointer of the publication registers", new RegisterTagAttribute("InternalTags.SubscriptionRegisters", "4"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.PRegisterExt : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegisterExt", "1", "Pointer of the trigger signal register");
      this.AddTamReadonlyRegister(hasShadow ? shadow.PRegisterTrigger : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegisterTrigger", "1", "Pointer of the trigger signal register", new RegisterTagAttribute("InternalTags.Publication", "Trigger"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.TriggerSignalDataType : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TriggerSignalDataType", "-", "Data type of the trigger signal", new RegisterTagAttribute("InternalTags.Publication", "TriggerDataType"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.TriggerLevelOrEpsilon : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "TriggerLevelOrEpsilon", "trigger level or epsilon depends on trigger signal", "Trigger level or AnyEdge Epsilon of the publication", new RegisterTagAttribute("InternalTags.Publication", "TriggerLevel"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.HighSpeed : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "HighSpeed", "-", "Selector for high speed publication", new RegisterTagAttribute("InternalTags.Publication", "Highspeed"));
    }

    internal static PublicationParameters CreatePublicationParameters(RegisterComposite parent, PublicationParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new PublicationParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new PublicationParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    [Browsable(false), Description("Activation and trigger condition of a publication")]
    public TamReadonlyRegister<Melbenex.TriaLink.PublicationCommand> Activation { get {
      IRegisterComponent result; TryGetNode("Activation", out result);
      return (result as TamReadonlyRegister<Melbenex.TriaLink.PublicationCommand>);
    }}

    [Browsable(false), Description("Identification of the publication [1]")]
    public TamReadonlyRegister<System.Int32> PublicationId { get {
      IRegisterComponent result; TryGetNode("PublicationId", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("First header word [1]")]
    public TamReadonlyRegister<System.Int32> Header1 { get {
      IRegisterComponent result; TryGetNode("Header1", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Description("Destination address port of the publication")]
    public TamReadonlyRegister<Melbenex.TriaLink.Port> PublicationDestinationPort { get {
      IRegisterComponent result; TryGetNode("PublicationDestinationPort", out result);
      return (result as TamReadonlyRegister<Melbenex.TriaLink.Port>);
    }}

    [Browsable(false), Description("Address of the publication owner [1]")]
    public TamReadonlyRegister<System.Int32> PublicationOwner { get {
      IRegisterComponent result; TryGetNode("PublicationOwner", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Downsampling in Tria-Link ticks which defines the publication rate [1]")]
    public TamReadonlyRegister<System.UInt32> DownsamplingTicks { get {
      IRegisterComponent result; TryGetNode("DownsamplingTicks", out result);
      return (result as TamReadonlyRegister<System.UInt32>);
    }}

    [Browsable(false), Description("Pointer of the publication registers [bytes]")]
    public TamReadonlyRegister<System.Int32> PRegister0 { get {
      IRegisterComponent result; TryGetNode("PRegister0", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Pointer of the publication registers [bytes]")]
    public TamReadonlyRegister<System.Int32> PRegister1 { get {
      IRegisterComponent result; TryGetNode("PRegister1", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Pointer of the publication registers [bytes]")]
    public TamReadonlyRegister<System.Int32> PRegister2 { get {
      IRegisterComponent result; TryGetNode("PRegister2", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Pointer of the publication registers [bytes]")]
    public TamReadonlyRegister<System.Int32> PRegister3 { get {
      IRegisterComponent result; TryGetNode("PRegister3", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Pointer of the publication registers [bytes]")]
    public TamReadonlyRegister<System.Int32> PRegister4 { get {
      IRegisterComponent result; TryGetNode("PRegister4", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Pointer of the trigger signal register [1]")]
    public TamReadonlyRegister<System.Int32> PRegisterExt { get {
      IRegisterComponent result; TryGetNode("PRegisterExt", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Pointer of the trigger signal register [1]")]
    public TamReadonlyRegister<System.Int32> PRegisterTrigger { get {
      IRegisterComponent result; TryGetNode("PRegisterTrigger", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Data type of the trigger signal")]
    public TamReadonlyRegister<Melbenex.TriaLink.TriggerDataType> TriggerSignalDataType { get {
      IRegisterComponent result; TryGetNode("TriggerSignalDataType", out result);
      return (result as TamReadonlyRegister<Melbenex.TriaLink.TriggerDataType>);
    }}

    [Browsable(false), Description("Trigger level or AnyEdge Epsilon of the publication [trigger level or epsilon depends on trigger signal]")]
    public TamReadonlyRegister<System.Int32> TriggerLevelOrEpsilon { get {
      IRegisterComponent result; TryGetNode("TriggerLevelOrEpsilon", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Selector for high speed publication")]
    public TamReadonlyRegister<System.UInt32> HighSpeed { get {
      IRegisterComponent result; TryGetNode("HighSpeed", out result);
      return (result as TamReadonlyRegister<System.UInt32>);
    }}

    public override uint ShadowOffset { get {
      IRegisterComponent shadowRegister = this.shadow;
      return shadowRegister.Offset;
    }}

    public override Boolean IsCommittable { get {
      return !ReferenceEquals(this, this.shadow);
    }}
  }
}
