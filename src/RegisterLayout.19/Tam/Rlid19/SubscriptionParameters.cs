namespace Melbenex.Tam.Rlid19 {
  using System;
  using System.CodeDom.Compiler;
  using System.ComponentModel;
  using Melbenex.Tam.Registers;

  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  public sealed class SubscriptionParameters : RegisterComposite {

    private SubscriptionParameters shadow;

    private SubscriptionParameters(RegisterComposite parent, SubscriptionParameters shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
      var hasShadow = shadow != null;
      this.shadow = hasShadow ? shadow : this;
      this.AddTamReadonlyRegister(hasShadow ? shadow.SubscriptionId : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SubscriptionId", "1", "Identification of the subscription", new RegisterTagAttribute("InternalTags.Subscription", "Id"));
      this.AddTamReadonlyRegister(hasShadow ? shadow.SubscriptionOwner : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "SubscriptionOwner", "1", "Address of the subscription owner", new RegisterTagAttribute("InternalTags.Subscription", "Owner"));
      var pRegisterTimestamp = this.AddTamReadonlyRegister(hasShadow ? shadow.PRegisterTimestamp : null, hasShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegisterTimestamp", "bytes", "Register address word offset of the timestamp value", new RegisterTagAttribute("InternalTags.Subscription", "TimestampOffset"));
      if (pRegisterTimestamp != null)
        pRegisterTimestamp.Converter = new HexRegisterValueConverter(pRegisterTimestamp);
      var pRegister = this.AddTamReadonlyArray(hasShadow ? shadow.PRegister : null, hasShadow, 5, access & RegisterAccess.Read, EditorBrowsableState.Always, "PRegister", "bytes", "Register address word offset of the subscription values 1..k", new RegisterTagAttribute("InternalTags.Subscription", "Registers", RegisterTagInheritance.Inherit));
      if (pRegister != null)
        pRegister.ElementConverterFactory = element => new HexRegisterValueConverter(element);
    }

    internal static SubscriptionParameters CreateSubscriptionParameters(RegisterComposite parent, SubscriptionParameters shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new SubscriptionParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new SubscriptionParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    [Browsable(false), Description("Identification of the subscription [1]")]
    public TamReadonlyRegister<System.Int32> SubscriptionId { get {
      IRegisterComponent result; TryGetNode("SubscriptionId", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Address of the subscription owner [1]")]
    public TamReadonlyRegister<System.Int32> SubscriptionOwner { get {
      IRegisterComponent result; TryGetNode("SubscriptionOwner", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Register address word offset of the timestamp value [bytes]")]
    public TamReadonlyRegister<System.Int32> PRegisterTimestamp { get {
      IRegisterComponent result; TryGetNode("PRegisterTimestamp", out result);
      return (result as TamReadonlyRegister<System.Int32>);
    }}

    [Browsable(false), Description("Register address word offset of the subscription values 1..k [bytes]")]
    public TamReadonlyArray<System.Int32> PRegister { get {
      IRegisterComponent result; TryGetNode("PRegister", out result);
      return (result as TamReadonlyArray<System.Int32>);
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
