using System;
using System.ComponentModel;
using System.Linq;
using Melbenex.Tam.Registers;
using SchedulerCommand = Melbenex.TriaLink.SchedulerCommand;
using System.CodeDom.Compiler;
using ScheduleState = Melbenex.TriaLink.ScheduleState;
using Melbenex.Tam;

namespace Melbenex.Tam.Rlid1 {
  #region Schedules

  #region ScheduleEntryArray

  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  internal sealed class ScheduleEntryArray : RegisterComposite {

    private ScheduleEntryArray shadow;

    private ScheduleEntryArray(RegisterComposite parent, ScheduleEntryArray shadow, UInt32 offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool needsShadow = shadow != null;
      this.shadow = (needsShadow)? shadow : this;
      for (int i = 0; i < length; i++) {
        var child = ScheduleEntry.CreateScheduleEntry(this, (needsShadow) ? shadow[i] : null, needsShadow, this.ComponentOffset, access, browsableState, name + "[" + i + "]", unit, description, new RegisterTagAttribute[] {});
           AddComponent(child);
      }
    }

    internal static ScheduleEntryArray CreateScheduleEntryArray(RegisterComposite parent, ScheduleEntryArray shadow, bool needsShadow, UInt32 offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new ScheduleEntryArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new ScheduleEntryArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
    }

    [Category("Register"), Description("The number of elements in the register array")]
    public int Length {
      get { return Count; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Array/*'/>
    public override bool IsArray {
      get { return true; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Shadow/*'/>
    public override UInt32 ShadowOffset {
      get { return shadow.Offset; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Commit/*'/>
    public override Boolean IsCommittable {
      get { return !ReferenceEquals(this, shadow); }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Item/*'/>
    public ScheduleEntry this[int index] {
      get { return base[index] as ScheduleEntry; }
    }

    /// <include file='../Tam/Registers/RegisterTreeDoc.xml' path='RegisterTreeDoc/PredefinedImage/*'/>
    [Browsable(false)]
    public override TamNodeImage PredefinedImage {
      get { return TamNodeImage.RegisterComponentArray; }
    }
  }

  #endregion

  #region ScheduleArray

  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  internal sealed class ScheduleArray : RegisterComposite {

    private ScheduleArray shadow;

    private ScheduleArray(RegisterComposite parent, ScheduleArray shadow, UInt32 offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool needsShadow = shadow != null;
      this.shadow = (needsShadow)? shadow : this;
      for (int i = 0; i < length; i++) {
        var child = Schedule.CreateSchedule(this, (needsShadow) ? shadow[i] : null, needsShadow, this.ComponentOffset, access, browsableState, name + "[" + i + "]", unit, description, new RegisterTagAttribute[] {});
           AddComponent(child);
      }
    }

    internal static ScheduleArray CreateScheduleArray(RegisterComposite parent, ScheduleArray shadow, bool needsShadow, UInt32 offset, int length, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new ScheduleArray(parent, null, offset, length, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new ScheduleArray(parent, shadow, offset, length, access, browsableState, name, unit, description, tags);
    }

    [Category("Register"), Description("The number of elements in the register array")]
    public int Length {
      get { return Count; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Array/*'/>
    public override bool IsArray {
      get { return true; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Shadow/*'/>
    public override UInt32 ShadowOffset {
      get { return shadow.Offset; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Commit/*'/>
    public override Boolean IsCommittable {
      get { return !ReferenceEquals(this, shadow); }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Item/*'/>
    public Schedule this[int index] {
      get { return base[index] as Schedule; }
    }

    /// <include file='../Tam/Registers/RegisterTreeDoc.xml' path='RegisterTreeDoc/PredefinedImage/*'/>
    [Browsable(false)]
    public override TamNodeImage PredefinedImage {
      get { return TamNodeImage.RegisterComponentArray; }
    }
  }

  #endregion

  #region ScheduleEntry

  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  internal sealed class ScheduleEntry : RegisterComposite {

    private ScheduleEntry shadow;

    private ScheduleEntry(RegisterComposite parent, ScheduleEntry shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool needsShadow = shadow != null;
      this.shadow = (needsShadow)? shadow : this;
      var relativeSendTime = AddTamRegister<Int32>((needsShadow)? shadow.RelativeSendTime : null, needsShadow, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "RelativeSendTime", "ms", "The relative send time from when the schedule is started", new RegisterTagAttribute("Schedules.RelativeSendTime", null));
      var packetData = AddTamArray<Int32>((needsShadow)? shadow.PacketData : null, needsShadow, 8, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "PacketData", "-", "The Tria-Link message", new RegisterTagAttribute("Schedules.Packet", null, RegisterTagInheritance.None));
      if (packetData != null) {
         packetData.ElementConverterFactory = element => new HexRegisterValueConverter(element);
      }
    }

    internal static ScheduleEntry CreateScheduleEntry(RegisterComposite parent, ScheduleEntry shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new ScheduleEntry(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new ScheduleEntry(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    [Browsable(false), Description("The relative send time from when the schedule is started [ms]")]
    public TamRegister<Int32> RelativeSendTime {
      get { IRegisterComponent node; TryGetNode("RelativeSendTime", out node); return node as TamRegister<Int32>; }
    }

    [Browsable(false), Description("The Tria-Link message")]
    public TamArray<Int32> PacketData {
      get { IRegisterComponent node; TryGetNode("PacketData", out node); return node as TamArray<Int32>; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Shadow/*'/>
    public override UInt32 ShadowOffset {
      get { return shadow.Offset; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Commit/*'/>
    public override Boolean IsCommittable {
      get { return !ReferenceEquals(this, shadow); }
    }
  }

  #endregion

  #region SchedulerParameters

  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  internal sealed class SchedulerParameters : RegisterComposite {

    private SchedulerParameters shadow;

    private SchedulerParameters(RegisterComposite parent, SchedulerParameters shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool needsShadow = shadow != null;
      this.shadow = (needsShadow)? shadow : this;
      var entryCount = AddTamRegister<Int32>((needsShadow)? shadow.EntryCount : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "EntryCount", "1", "Number of used schedule entries", new RegisterTagAttribute("Schedules.Count", null));
      var entries = ScheduleEntryArray.CreateScheduleEntryArray(this, (needsShadow)? shadow.Entries : null, needsShadow, this.ComponentOffset, 8, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Entries", "-", "The individual [time-packet] entries of the schedule", new RegisterTagAttribute("Schedules.Entries", null, RegisterTagInheritance.None));
      this.AddComponent(entries);
    }

    internal static SchedulerParameters CreateSchedulerParameters(RegisterComposite parent, SchedulerParameters shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new SchedulerParameters(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new SchedulerParameters(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    [Browsable(false), Description("Number of used schedule entries [1]")]
    public TamRegister<Int32> EntryCount {
      get { IRegisterComponent node; TryGetNode("EntryCount", out node); return node as TamRegister<Int32>; }
    }

    [Browsable(false), Description("The individual [time-packet] entries of the schedule")]
    public ScheduleEntryArray Entries {
      get { IRegisterComponent node; TryGetNode("Entries", out node); return node as ScheduleEntryArray; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Shadow/*'/>
    public override UInt32 ShadowOffset {
      get { return shadow.Offset; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Commit/*'/>
    public override Boolean IsCommittable {
      get { return !ReferenceEquals(this, shadow); }
    }
  }

  #endregion

  #region SchedulerCommands

  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  internal sealed class SchedulerCommands : RegisterComposite {

    private SchedulerCommands shadow;

    private SchedulerCommands(RegisterComposite parent, SchedulerCommands shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool needsShadow = shadow != null;
      this.shadow = (needsShadow)? shadow : this;
      var commitParameter = AddTamRegister<Boolean>((needsShadow)? shadow.CommitParameter : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "CommitParameter", "-", "Commit the prepared schedule", new RegisterTagAttribute(CommitSwitchKey, "Schedule"));
      var command = AddTamRegister<SchedulerCommand>((needsShadow)? shadow.Command : null, needsShadow, access & RegisterAccess.ReadWriteNonPersistent, EditorBrowsableState.Always, "Command", "-", "Control schedule execution", new RegisterTagAttribute("Schedules.Command", null));
    }

    internal static SchedulerCommands CreateSchedulerCommands(RegisterComposite parent, SchedulerCommands shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new SchedulerCommands(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new SchedulerCommands(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    [Browsable(false), Description("Commit the prepared schedule")]
    public TamRegister<Boolean> CommitParameter {
      get { IRegisterComponent node; TryGetNode("CommitParameter", out node); return node as TamRegister<Boolean>; }
    }

    [Browsable(false), Description("Control schedule execution")]
    public TamRegister<SchedulerCommand> Command {
      get { IRegisterComponent node; TryGetNode("Command", out node); return node as TamRegister<SchedulerCommand>; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Shadow/*'/>
    public override UInt32 ShadowOffset {
      get { return shadow.Offset; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Commit/*'/>
    public override Boolean IsCommittable {
      get { return !ReferenceEquals(this, shadow); }
    }
  }

  #endregion

  #region SchedulerSignals

  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  internal sealed class SchedulerSignals : RegisterComposite {

    private SchedulerSignals shadow;

    private SchedulerSignals(RegisterComposite parent, SchedulerSignals shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      IsRecord = true;
      bool needsShadow = shadow != null;
      this.shadow = (needsShadow)? shadow : this;
      var state = AddTamReadonlyRegister<ScheduleState>((needsShadow)? shadow.State : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "State", "-", "Scheduler state", new RegisterTagAttribute("Schedules.State", null));
      var index = AddTamReadonlyRegister<Int32>((needsShadow)? shadow.Index : null, needsShadow, access & RegisterAccess.Read, EditorBrowsableState.Always, "Index", "1", "Index to last sent schedule entry", new RegisterTagAttribute("Schedules.Index", null));
    }

    internal static SchedulerSignals CreateSchedulerSignals(RegisterComposite parent, SchedulerSignals shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new SchedulerSignals(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new SchedulerSignals(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    [Browsable(false), Description("Scheduler state")]
    public TamReadonlyRegister<ScheduleState> State {
      get { IRegisterComponent node; TryGetNode("State", out node); return node as TamReadonlyRegister<ScheduleState>; }
    }

    [Browsable(false), Description("Index to last sent schedule entry [1]")]
    public TamReadonlyRegister<Int32> Index {
      get { IRegisterComponent node; TryGetNode("Index", out node); return node as TamReadonlyRegister<Int32>; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Shadow/*'/>
    public override UInt32 ShadowOffset {
      get { return shadow.Offset; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Commit/*'/>
    public override Boolean IsCommittable {
      get { return !ReferenceEquals(this, shadow); }
    }
  }

  #endregion

  #region Schedule

  [GeneratedCode("RegistersToCsharp.xsl", "24974")]
  internal sealed class Schedule : RegisterComposite {

    private Schedule shadow;

    private Schedule(RegisterComposite parent, Schedule shadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags)
      : base(parent, offset, access, browsableState, name, unit, description, tags) {
      bool needsShadow = shadow != null;
      this.shadow = (needsShadow)? shadow : this;
      var parameters = SchedulerParameters.CreateSchedulerParameters(this, (needsShadow)? shadow.Parameters : null, true, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Parameters", "-", "Schedule content", new RegisterTagAttribute(CommitGroupKey, "Schedule"));
      AddComponent(parameters);
      var commands = SchedulerCommands.CreateSchedulerCommands(this, (needsShadow)? shadow.Commands : null, needsShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Commands", "-", "Controls schedules and scheduler");
      AddComponent(commands);
      var signals = SchedulerSignals.CreateSchedulerSignals(this, (needsShadow)? shadow.Signals : null, needsShadow, this.ComponentOffset, access & RegisterAccess.ReadWrite, EditorBrowsableState.Always, "Signals", "-", "Scheduler state");
      AddComponent(signals);
    }

    internal static Schedule CreateSchedule(RegisterComposite parent, Schedule shadow, bool needsShadow, UInt32 offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
      if (shadow == null && needsShadow) {
        shadow = new Schedule(parent, null, offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
        offset += shadow.SingleSize;
      }
      return new Schedule(parent, shadow, offset, access, browsableState, name, unit, description, tags);
    }

    [Browsable(false), Description("Schedule content")]
    public SchedulerParameters Parameters {
      get { IRegisterComponent node; TryGetNode("Parameters", out node); return node as SchedulerParameters; }
    }

    [Browsable(false), Description("Controls schedules and scheduler")]
    public SchedulerCommands Commands {
      get { IRegisterComponent node; TryGetNode("Commands", out node); return node as SchedulerCommands; }
    }

    [Browsable(false), Description("Scheduler state")]
    public SchedulerSignals Signals {
      get { IRegisterComponent node; TryGetNode("Signals", out node); return node as SchedulerSignals; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Shadow/*'/>
    public override UInt32 ShadowOffset {
      get { return shadow.Offset; }
    }

    /// <include file='Components/RegisterDoc.xml' path='RegisterDoc/Commit/*'/>
    public override Boolean IsCommittable {
      get { return !ReferenceEquals(this, shadow); }
    }
  }

  #endregion


  #endregion
}
