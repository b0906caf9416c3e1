namespace Melbenex.Tam.Rlid19 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Melbenex.Tam.Registers;

    [GeneratedCode("RegistersToCsharp.xsl", "37655"), StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto, Pack=4)]
    public sealed class TestGeneratorOutput : RegisterComposite {
      private TestGeneratorOutput shadow;
      private TestGeneratorOutput(
         RegisterComposite parent,
         TestGeneratorOutput shadow,
         uint offset,
         RegisterAccess access,
         EditorBrowsableState browsableState,
         string name,
         string unit,
         string description, params RegisterTagAttribute[] tags)
         : base(parent, offset, access, browsableState, name, unit, description, tags) {

         this.shadow = shadow != null ? shadow : this;
           AddTamReadonlyRegister(
              shadow != null ? shadow.Output : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "Output",
              "",
              "Test signal added to the specified output",
new RegisterTagAttribute("AxisSignals.CurrentControllerTestSignal"), new RegisterTagAttribute("AxisSignals.PositionControllerTestSignal"));
           AddTamReadonlyRegister(
              shadow != null ? shadow.State : null, shadow != null,
              access & RegisterAccess.Read, EditorBrowsableState.Always,
              "State",
              "1",
              "Test signal state");
      }
      internal static TestGeneratorOutput CreateTestGeneratorOutput(
         RegisterComposite parent,
         TestGeneratorOutput shadow,
         bool needsShadow,
         uint offset,
         RegisterAccess access,
         EditorBrowsableState browsableState,
         string name,
         string unit,
         string description, params RegisterTagAttribute[] tags) {

         if (shadow == null && needsShadow) {
            shadow = new TestGeneratorOutput(
               parent,
               null,
               offset, access & RegisterAccess.Read, browsableState, name, unit, "<Shadow>", tags);
            offset += shadow.SingleSize;
         }
         return new TestGeneratorOutput(
            parent,
            shadow,
            offset, access, browsableState, name, unit, description, tags);
      }
      [Description("Test signal added to the specified output []"), Browsable(false)]
      public TamReadonlyRegister<float> Output {
        get {
          IRegisterComponent component;
          TryGetNode("Output", out component);
          return component as TamReadonlyRegister<float>;
        }
      }
      [Description("Test signal state [1]"), Browsable(false)]
      public TamReadonlyRegister<TestSignalCommand> State {
        get {
          IRegisterComponent component;
          TryGetNode("State", out component);
          return component as TamReadonlyRegister<TestSignalCommand>;
        }
      }
            /// <inheritdoc />
            public override uint ShadowOffset {
               get { return ((IRegisterComponent)shadow).Offset; }
            }
            /// <inheritdoc />
            public override bool IsCommittable { get { return !ReferenceEquals(this, shadow); } }
    }
}
