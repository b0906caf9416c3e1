/*
 * Groups six read-only int registers into a record: FlashState, a hidden Pad, two WriteLimit
 * counters, and two flag words that display in hex. A static factory optionally creates a
 * read-only shadow record at the requested offset and moves the main record past it by the
 * shadow's SingleSize. The constructor adds every child in a fixed order and, when a shadow
 * exists, links each child to the same-named register that it fetches through the shadow's lookup
 * properties. IsCommittable is true only for a record that has a distinct shadow.
 */
namespace Melbenex.Tam.Rlid19 {
  
  
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
  public sealed class FilesystemSignals : global::Melbenex.Tam.Registers.RegisterComposite {
    
    /// <summary>
    /// Points either at a separate shadow record or back at this record, so ShadowOffset always has
    /// a record to read.
    /// </summary>
    private FilesystemSignals shadow;
    
    private FilesystemSignals(global::Melbenex.Tam.Registers.RegisterComposite parent, FilesystemSignals shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
        base(parent, offset, access, browsableState, name, unit, description, tags) {
      this.IsRecord = true;
      // A null argument marks a record without a shadow (the factory's shadow instance is one).
      // Its children then get no source register and needsShadow false.
      bool needsShadow = (shadow != null);
      this.shadow = (needsShadow ? shadow : this);
      // All six children take the record's access masked to Read; only Pad is created with
      // EditorBrowsableState.Never.
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> FlashStateReg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.FlashState : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "FlashState", "1", "Signals0");
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> PadReg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Pad : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Never, "Pad", "1", "Signals0");
      // The two WriteLimit registers are added without a converter, so only Flags1 and Flags2 get
      // hex display.
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> WriteLimitEmmcReg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.WriteLimitEmmc : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "WriteLimitEmmc", "1", "Number of bytes saved to flash, relaxed by 2MB per hour");
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> WriteLimitHttpReg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.WriteLimitHttp : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "WriteLimitHttp", "1", "Number of bytes saved to flash, relaxed by 2MB per hour");
      // Flags1 and Flags2 use unit "-"; the other children here use "1".
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Flags1Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Flags1 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "Flags1", "-", "Axis error flags");
      // Assigns the non-generic hex converter, used for these int registers, and only when the add
      // call returned a register.
      if ((Flags1Reg != null)) {
        Flags1Reg.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter(Flags1Reg);
      }
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Flags2Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Flags2 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "Flags2", "-", "Axis error flags");
      if ((Flags2Reg != null)) {
        Flags2Reg.Converter = new global::Melbenex.Tam.Registers.HexRegisterValueConverter(Flags2Reg);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Signals0 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> FlashState {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        // Looks up the child by the name used in the constructor. The bool result is ignored, and
        // the as cast yields null if no TamReadonlyRegister<int> of that name exists.
        this.TryGetNode("FlashState", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.ComponentModel.Description("Signals0 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("Pad", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Number of bytes saved to flash, relaxed by 2MB per hour [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> WriteLimitEmmc {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("WriteLimitEmmc", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Number of bytes saved to flash, relaxed by 2MB per hour [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> WriteLimitHttp {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("WriteLimitHttp", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Axis error flags")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Flags1 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("Flags1", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("Axis error flags")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Flags2 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        // Flags2 is the last child added; the constructor's use of shadow.Flags2 relies on this
        // getter finding it in the shadow.
        this.TryGetNode("Flags2", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    public override uint ShadowOffset {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent shadowFQ = this.shadow;
        // Equals the record's own offset when there is no separate shadow; otherwise it is the
        // shadow's offset, which the factory places before this record.
        return shadowFQ.Offset;
      }
    }
    
    public override bool IsCommittable {
      get {
        // False for the shadow itself and for any record built without one.
        return !(this == this.shadow);
      }
    }

    internal static FilesystemSignals CreateFilesystemSignals(global::Melbenex.Tam.Registers.RegisterComposite parent, FilesystemSignals shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      // Builds a shadow only when none is passed in and one is requested. A supplied shadow is
      // reused and the offset stays as given.
      if (((shadow == null) 
                  && needsShadow)) {
        shadow = new FilesystemSignals(parent, null, offset, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
        // Places the main record right after its shadow. For example, offset 0 with a shadow
        // SingleSize of 24 gives the shadow 0 and the main record 24.
        offset = (offset + shadow.SingleSize);
      }
      return new FilesystemSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
  }
}
