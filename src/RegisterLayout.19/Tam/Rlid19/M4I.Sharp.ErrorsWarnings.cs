/*
 * Describes a record of eight read-only int registers: seven Pad registers hidden from editors,
 * and SystemRead, which stays visible. A static factory optionally builds a read-only shadow
 * record first and offsets the main record past it. The constructor then adds each child in a
 * fixed order and links it to the same-named child of the shadow, which it reads through the
 * shadow's name-lookup properties. ShadowOffset and IsCommittable report whether a distinct shadow
 * sits behind the record. No value converter is set on any child here, unlike the hex-formatted
 * records beside it.
 */
namespace Melbenex.Tam.Rlid19 {
  
  
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RegistersToCsharp.xsl", "37655")]
  public sealed class FileStates : global::Melbenex.Tam.Registers.RegisterComposite {
    
    /// <summary>
    /// Refers either to a separate shadow record or to this record itself. It is never left null
    /// once the constructor has run, because a null argument makes it point back at this.
    /// </summary>
    private FileStates shadow;
    
    private FileStates(global::Melbenex.Tam.Registers.RegisterComposite parent, FileStates shadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) : 
        base(parent, offset, access, browsableState, name, unit, description, tags) {
      this.IsRecord = true;
      // needsShadow is decided only by whether a shadow was passed in. The shadow instance built
      // by the factory therefore receives null here and adds its children without source
      // registers.
      bool needsShadow = (shadow != null);
      this.shadow = (needsShadow ? shadow : this);
      // Children are added in the order Pad1 to Pad6, then SystemRead, then Pad7. Each child
      // receives access masked to Read and, when there is a shadow, the shadow's same-named
      // register as its source. The Pad registers are created with EditorBrowsableState.Never,
      // while SystemRead uses Always.
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad1Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Pad1 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Never, "Pad1", "1", "Signals0");
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad2Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Pad2 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Never, "Pad2", "1", "Signals0");
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad3Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Pad3 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Never, "Pad3", "1", "Signals0");
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad4Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Pad4 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Never, "Pad4", "1", "Signals0");
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad5Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Pad5 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Never, "Pad5", "1", "Signals0");
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad6Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Pad6 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Never, "Pad6", "1", "Signals0");
      // SystemRead is the only child given unit "-" and the only one left browsable in editors;
      // its position between Pad6 and Pad7 is kept by the order of these calls.
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> SystemReadReg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.SystemRead : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Always, "SystemRead", "-", "The state of the file system/read.bin");
      // Reading shadow.Pad7 goes through that record's property, so the shadow's constructor must
      // already have added Pad7 or the source comes back null.
      global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad7Reg = this.AddTamReadonlyRegister(((global::Melbenex.Tam.Registers.ITamReadonlyRegister<int>)(needsShadow ? shadow.Pad7 : null)), needsShadow, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), global::System.ComponentModel.EditorBrowsableState.Never, "Pad7", "1", "Signals0");
    }
    
    /// <summary>
    /// Browsable(false) keeps the property out of property grids and EditorBrowsable(Never) hides
    /// it from code completion; the child register itself was also created with Never.
    /// </summary>
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.ComponentModel.Description("Signals0 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad1 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        // The lookup name must equal the name passed to AddTamReadonlyRegister. The bool result is
        // discarded and the as cast returns null unless the node is a TamReadonlyRegister<int>.
        this.TryGetNode("Pad1", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.ComponentModel.Description("Signals0 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad2 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("Pad2", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.ComponentModel.Description("Signals0 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad3 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("Pad3", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.ComponentModel.Description("Signals0 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad4 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("Pad4", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.ComponentModel.Description("Signals0 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad5 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("Pad5", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.ComponentModel.Description("Signals0 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad6 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("Pad6", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.Description("The state of the file system/read.bin")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> SystemRead {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        // Same name-based lookup as the Pad getters. Renaming the register in the constructor
        // without renaming it here would make this return null.
        this.TryGetNode("SystemRead", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    [global::System.ComponentModel.Browsable(false)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.ComponentModel.Description("Signals0 [1]")]
    public global::Melbenex.Tam.Registers.TamReadonlyRegister<int> Pad7 {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent node;
        this.TryGetNode("Pad7", out node);
        return (node as global::Melbenex.Tam.Registers.TamReadonlyRegister<int>);
      }
    }
    
    public override uint ShadowOffset {
      get {
        global::Melbenex.Tam.Registers.IRegisterComponent shadowFQ = this.shadow;
        // Returns the shadow's Offset. With no separate shadow this equals the record's own
        // offset; with one, it is the offset the factory gave the shadow, which lies SingleSize
        // bytes before this record.
        return shadowFQ.Offset;
      }
    }
    
    public override bool IsCommittable {
      get {
        // Only a record that has a distinct shadow counts as committable; the shadow itself and a
        // record created without one return false.
        return !(this == this.shadow);
      }
    }

    internal static FileStates CreateFileStates(global::Melbenex.Tam.Registers.RegisterComposite parent, FileStates shadow, bool needsShadow, uint offset, global::Melbenex.Tam.Registers.RegisterAccess access, global::System.ComponentModel.EditorBrowsableState browsableState, string name, string unit, string description, params global::Melbenex.Tam.Registers.RegisterTagAttribute[] tags) {
      // A shadow is created only when the caller passes none and asks for one. Passing an existing
      // shadow reuses it without shifting the offset, and needsShadow false with a null shadow
      // produces a record with no shadow.
      if (((shadow == null) 
                  && needsShadow)) {
        // The shadow takes the caller's offset, keeps only the Read bit of the access, and uses
        // "<Shadow>" in place of the description.
        shadow = new FileStates(parent, null, offset, (access & global::Melbenex.Tam.Registers.RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
        // Moves the main record past the shadow. For example, offset 40 and a shadow SingleSize of
        // 32 put the shadow at 40 and the main record at 72.
        offset = (offset + shadow.SingleSize);
      }
      // The main record keeps the caller's full access mask, but each of its children is still
      // masked to Read in the constructor.
      return new FileStates(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }
  }
}
