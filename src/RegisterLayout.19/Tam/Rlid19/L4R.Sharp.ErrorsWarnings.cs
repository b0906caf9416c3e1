/*
 * Exposes three read-only 64-bit registers, two for errors and one for warnings, as a single
 * record composite whose values are shown through a hex converter. Instances come only from the
 * static factory. When a shadow is requested and none is supplied, the factory first builds a
 * read-only shadow at the given offset and places the main instance directly after it. The main
 * instance then links each of its registers to the matching register of the shadow, which it finds
 * through the shadow's name-based properties. So the shadow must be fully built before the main
 * instance.
 */
namespace Melbenex.Tam.Rlid19 {
  
  
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
  public sealed class GeneralActiveMessages : global::Melbenex.Tam.Registers.RegisterComposite {
    
    /// <summary>
    /// Holds the separate shadow instance, or this instance itself when none was supplied;
    /// ShadowOffset and IsCommittable both depend on which one it is.
    /// </summary>
    private GeneralActiveMessages shadow;
    
    private GeneralActiveMessages(global::Melbenex.Tam.Registers.RegisterComposite parent, GeneralActiveMessages shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
        base(parent, offset, access, browsableState, name, unit, description, tags) {
      this.IsRecord = true;
      // A null shadow means this instance has no separate shadow (it may be a shadow itself).
      // Every register below is then added with no source register and needsShadow false, and the
      // field points back at this.
      bool needsShadow = (shadow != null);
      this.shadow = (needsShadow ? shadow : this);
      // Each child gets the record's access masked to Read, so any write bits passed in are
      // dropped. The source register comes from the shadow's property, which finds the child by
      // name, so the names given here must match the ones used in the getters.
      global::Melbenex.Tam.Registers.TamReadonlyRegister<ulong> ErrorsDevice6912Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<ulong>)(needsShadow ? shadow.ErrorsDevice6912 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "ErrorsDevice6912", "1", "messages starting at 6912");
      // The converter is attached only when the add call returned a register.
      if ((ErrorsDevice6912Reg != null)) {
        ErrorsDevice6912Reg.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter<ulong>(ErrorsDevice6912Reg);
      }
      global::Melbenex.Tam.Registers.TamReadonlyRegister<ulong> ErrorsDevice6976Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<ulong>)(needsShadow ? shadow.ErrorsDevice6976 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "ErrorsDevice6976", "1", "messages starting at 6976");
      if ((ErrorsDevice6976Reg != null)) {
        ErrorsDevice6976Reg.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter<ulong>(ErrorsDevice6976Reg);
      }
      global::Melbenex.Tam.Registers.TamReadonlyRegister<ulong> WarningsDevice4864Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<ulong>)(needsShadow ? shadow.WarningsDevice4864 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "WarningsDevice4864", "1", "messages starting at 4864");
      if ((WarningsDevice4864Reg != null)) {
        WarningsDevice4864Reg.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter<ulong>(WarningsDevice4864Reg);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("messages starting at 6912 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<ulong> ErrorsDevice6912 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        // Uses the same name the constructor registered. The bool result is ignored; the as cast
        // yields null unless a TamReadonlyRegister<ulong> is found.
        this.TryGetNode("ErrorsDevice6912", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<ulong>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("messages starting at 6976 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<ulong> ErrorsDevice6976 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("ErrorsDevice6976", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<ulong>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("messages starting at 4864 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<ulong> WarningsDevice4864 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("WarningsDevice4864", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<ulong>);
      }
    }
    
    public override uint ShadowOffset {
      get {
        // For an instance without a separate shadow, this is its own offset.
        global::Melbenex.Tam.Registers.IRegisterComponent shadowFQ = this.shadow;
        return shadowFQ.Offset;
      }
    }
    
    public override bool IsCommittable {
      get {
        // True only when a separate shadow exists; a shadow itself, or an instance built without
        // one, reports false.
        return !(this == this.shadow);
      }
    }

    internal static GeneralActiveMessages CreateGeneralActiveMessages(global::Melbenex.Tam.Registers.RegisterComposite parent, GeneralActiveMessages shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      // Builds a shadow only when none is given and one is needed. For example, offset 100 with a
      // shadow whose SingleSize is 24 puts the shadow at 100 and the returned instance at 124. A
      // supplied shadow is reused as it is, the offset is not moved, and needsShadow is not
      // consulted.
      if (((shadow == null) 
                  && needsShadow)) {
        // The shadow is built with no shadow of its own, read-only access and the description
        // "<Shadow>", so its registers have no source and it reports IsCommittable false.
        shadow = new GeneralActiveMessages(parent, null, offset, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
        offset = (offset + shadow.SingleSize);
      }
      return new GeneralActiveMessages(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
  }
}
