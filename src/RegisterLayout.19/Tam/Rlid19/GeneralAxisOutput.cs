using System;
using System.ComponentModel;
using System.CodeDom.Compiler;

using Melbenex.Tam.Registers;
using Melbenex.TriaLink;

namespace Melbenex.Tam.Rlid19 {
   /// <summary>Generated according to <see cref="Melbenex.Tam.Rlid19.RegisterLayout"/>
   ///	</summary>
   [GeneratedCode("RegistersToCsharp.xsl", "37655")]
   public sealed class GeneralAxisOutput : RegisterComposite {
   
      private GeneralAxisOutput shadow;
      private GeneralAxisOutput(RegisterComposite parent, GeneralAxisOutput shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) : base(parent, offset, access, browsableState, name, unit, description, tags) {
         var needsShadow = !(shadow is null);
         this.shadow = needsShadow ? shadow : this;
         var new_AxisState = AddTamReadonlyRegister<AxisState>((needsShadow ? shadow.AxisState : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "AxisState", "-", "Axis state", new RegisterTagAttribute("AxisSignals.State"));
         var new_AxisError = AddTamReadonlyRegister<AxisErrorIdentification>((needsShadow ? shadow.AxisError : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "AxisError", "-", "Axis error identification", new RegisterTagAttribute("AxisSignals.Error"));
         var new_Message = AddTamReadonlyArray<Int32>(needsShadow ? shadow.Message : null, needsShadow, (Int32)24, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Message", "-", "The error message detail");
         if (!(new_Message is null)) {
            new_Message.Converter = new Utf8StringRegisterValueConverter(new_Message);
            new_Message.ElementConverterFactory = element=>new HexRegisterValueConverter(element);
         }
         var new_MessageId = AddTamReadonlyRegister<Int32>((needsShadow ? shadow.MessageId : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "MessageId", "-", "The detailed error number of the axis");
         var new_Pad = AddTamRegister<Int32>((needsShadow ? shadow.Pad : null), needsShadow, (access & RegisterAccess.None), EditorBrowsableState.Always, "Pad", "-", "pad");
         var new_DigitalInputBits = AddTamReadonlyRegister<Int32>((needsShadow ? shadow.DigitalInputBits : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "DigitalInputBits", "-", "Digital input bits (ExtInOpt(3:0) [b15:b12]; ExtInEnc(3:0) [b11:b8]; DigIn(6:1) [b5:b0])");
         if (!(new_DigitalInputBits is null)) {
            new_DigitalInputBits.Converter = new HexRegisterValueConverter(new_DigitalInputBits);
         }
         var new_LedStatus = AddTamReadonlyRegister<LedColor>((needsShadow ? shadow.LedStatus : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "LedStatus", "-", "Control for LED Status, Green=1, Red=2");
         var new_TamRequest = AddTamReadonlyRegister<Int32>((needsShadow ? shadow.TamRequest : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "TamRequest", "struct", "Identifies the last axis command request", new RegisterTagAttribute("AxisSignals.TamRequest"));
         if (!(new_TamRequest is null)) {
            new_TamRequest.Converter = new HexRegisterValueConverter(new_TamRequest);
         }
         var new_CommandTimestamp = AddTamReadonlyRegister<UInt32>((needsShadow ? shadow.CommandTimestamp : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "CommandTimestamp", "10μs", "Timestamp when the last axis command was copied", new RegisterTagAttribute("InternalTags.CommandTime", "Axis"));
         if (!(new_CommandTimestamp is null)) {
            new_CommandTimestamp.Converter = new HexRegisterValueConverter<UInt32>(new_CommandTimestamp);
         }
         var new_MotorTemperature = AddTamReadonlyRegister<Single>((needsShadow ? shadow.MotorTemperature : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "MotorTemperature", "°C", "Temperature of the motor");
         var new_PowerStageTemperature = AddTamReadonlyRegister<Single>((needsShadow ? shadow.PowerStageTemperature : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "PowerStageTemperature", "°C", "Temperature of power stage");
         var new_Limits = AddTamReadonlyRegister<Int32>((needsShadow ? shadow.Limits : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Limits", "-", "Unequal to zero means, a positive (1) or negative (2) limit has been reached");
         var new_StateMerged = AddTamReadonlyRegister<Int32>((needsShadow ? shadow.StateMerged : null), needsShadow, (access & RegisterAccess.Read), EditorBrowsableState.Always, "StateMerged", "struct", "The merged drive, axis and isoTama states used for PLC applications");
         if (!(new_StateMerged is null)) {
            new_StateMerged.Converter = new HexRegisterValueConverter(new_StateMerged);
         }
         var new_EtherCAT = EtherCatAxisSignals.CreateEtherCatAxisSignals(this, needsShadow ? shadow.EtherCAT : null, needsShadow, ComponentOffset, (access & RegisterAccess.Read), EditorBrowsableState.Always, "EtherCAT", "-", "EtherCAT axis signals");
         AddComponent(new_EtherCAT);
         var new_Internals = AxisInternals.CreateAxisInternals(this, needsShadow ? shadow.Internals : null, needsShadow, ComponentOffset, (access & RegisterAccess.Read), EditorBrowsableState.Always, "Internals", "-", "Internal signals");
         AddComponent(new_Internals);
      }
   
      internal static GeneralAxisOutput CreateGeneralAxisOutput(RegisterComposite parent, GeneralAxisOutput shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags){
         if ((shadow is null) & needsShadow) {
            shadow = new GeneralAxisOutput(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
            offset += shadow.SingleSize;
         }
         return new GeneralAxisOutput(parent, shadow, offset, access, browsableState, name, unit, description, tags);
      }
      
      /// <summary>Axis state <c></c></summary>
      [Browsable(false)]
      [Description("Axis state")]
      public TamReadonlyRegister<AxisState> AxisState{
         get { TryGetNode("AxisState", out var node); return node as TamReadonlyRegister<AxisState>; }
      }
      
      /// <summary>Axis error identification <c></c></summary>
      [Browsable(false)]
      [Description("Axis error identification")]
      public TamReadonlyRegister<AxisErrorIdentification> AxisError{
         get { TryGetNode("AxisError", out var node); return node as TamReadonlyRegister<AxisErrorIdentification>; }
      }
      
      /// <summary>The error message detail <c></c></summary>
      [Browsable(false)]
      [Description("The error message detail")]
      public TamReadonlyArray<Int32> Message{
         get { TryGetNode("Message", out var node); return node as TamReadonlyArray<Int32>; }
      }
      
      /// <summary>The detailed error number of the axis <c></c></summary>
      [Browsable(false)]
      [Description("The detailed error number of the axis")]
      public TamReadonlyRegister<Int32> MessageId{
         get { TryGetNode("MessageId", out var node); return node as TamReadonlyRegister<Int32>; }
      }
      
      private TamRegister<Int32> Pad{
         get { TryGetNode("Pad", out var node); return node as TamRegister<Int32>; }
      }
      
      /// <summary>Digital input bits (ExtInOpt(3:0) [b15:b12]; ExtInEnc(3:0) [b11:b8]; DigIn(6:1) [b5:b0]) <c></c></summary>
      [Browsable(false)]
      [Description("Digital input bits (ExtInOpt(3:0) [b15:b12]; ExtInEnc(3:0) [b11:b8]; DigIn(6:1) [b5:b0])")]
      public TamReadonlyRegister<Int32> DigitalInputBits{
         get { TryGetNode("DigitalInputBits", out var node); return node as TamReadonlyRegister<Int32>; }
      }
      
      /// <summary>Control for LED Status, Green=1, Red=2 <c></c></summary>
      [Browsable(false)]
      [Description("Control for LED Status, Green=1, Red=2")]
      public TamReadonlyRegister<LedColor> LedStatus{
         get { TryGetNode("LedStatus", out var node); return node as TamReadonlyRegister<LedColor>; }
      }
      
      /// <summary>Identifies the last axis command request <c>struct</c></summary>
      [Browsable(false)]
      [Description("Identifies the last axis command request [" + "struct]")]
      public TamReadonlyRegister<Int32> TamRequest{
         get { TryGetNode("TamRequest", out var node); return node as TamReadonlyRegister<Int32>; }
      }
      
      /// <summary>Timestamp when the last axis command was copied <c>10μs</c></summary>
      [Browsable(false)]
      [Description("Timestamp when the last axis command was copied [" + "10μs]")]
      public TamReadonlyRegister<UInt32> CommandTimestamp{
         get { TryGetNode("CommandTimestamp", out var node); return node as TamReadonlyRegister<UInt32>; }
      }
      
      /// <summary>Temperature of the motor <c>°C</c></summary>
      [Browsable(false)]
      [Description("Temperature of the motor [" + "°C]")]
      public TamReadonlyRegister<Single> MotorTemperature{
         get { TryGetNode("MotorTemperature", out var node); return node as TamReadonlyRegister<Single>; }
      }
      
      /// <summary>Temperature of power stage <c>°C</c></summary>
      [Browsable(false)]
      [Description("Temperature of power stage [" + "°C]")]
      public TamReadonlyRegister<Single> PowerStageTemperature{
         get { TryGetNode("PowerStageTemperature", out var node); return node as TamReadonlyRegister<Single>; }
      }
      
      /// <summary>Unequal to zero means, a positive (1) or negative (2) limit has been reached <c></c></summary>
      [Browsable(false)]
      [Description("Unequal to zero means, a positive (1) or negative (2) limit has been reached")]
      public TamReadonlyRegister<Int32> Limits{
         get { TryGetNode("Limits", out var node); return node as TamReadonlyRegister<Int32>; }
      }
      
      /// <summary>The merged drive, axis and isoTama states used for PLC applications <c>struct</c></summary>
      [Browsable(false)]
      [Description("The merged drive, axis and isoTama states used for PLC applications [" + "struct]")]
      public TamReadonlyRegister<Int32> StateMerged{
         get { TryGetNode("StateMerged", out var node); return node as TamReadonlyRegister<Int32>; }
      }
      
      /// <summary>EtherCAT axis signals <c></c></summary>
      [Browsable(false)]
      [Description("EtherCAT axis signals")]
      public EtherCatAxisSignals EtherCAT{
         get { TryGetNode("EtherCAT", out var node); return node as EtherCatAxisSignals; }
      }
      
      /// <summary>Internal signals <c></c></summary>
      [Browsable(false)]
      [Description("Internal signals")]
      public AxisInternals Internals{
         get { TryGetNode("Internals", out var node); return node as AxisInternals; }
      }
      
      public override uint ShadowOffset {
         get { var parent = (IRegisterComponent)shadow; return parent.Offset; }
      }
      public override bool IsCommittable =>!ReferenceEquals(this, shadow);
   }
}
