using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Versioning;
using System.Text;
using Melbenex.Tam.Registers;

namespace Melbenex.Tam.Rlid19 {
   [GeneratedCode("RegistersToCsharp.xsl", "41676")]
   public sealed class DigitalInputBits: TamReadonlyBitField {
      private DigitalInputBits shadow;

      private DigitalInputBits(RegisterComposite parent, DigitalInputBits shadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags): base(parent, offset, access, browsableState, name, unit, description, tags) {
         bool needsShadow = shadow != null;
         this.shadow = needsShadow ? shadow : this;
         var __DigIn1 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.DigIn1 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "DigIn1", "-", "Digital input 1");
         var __DigIn2 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.DigIn2 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "DigIn2", "-", "Digital input 2");
         var __DigIn3 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.DigIn3 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "DigIn3", "-", "Digital input 3");
         var __DigIn4 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.DigIn4 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "DigIn4", "-", "Digital input 4");
         var __DigIn5 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.DigIn5 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "DigIn5", "-", "Digital input 5");
         var __DigIn6 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.DigIn6 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "DigIn6", "-", "Digital input 6");
         var __Pad6and7 = AddTamReadonlyArray<uint>((needsShadow ? shadow.Pad6and7 : null), needsShadow, 2, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Never, "Pad6and7", "-", "Padding");
         var __EncIn0 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.EncIn0 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "EncIn0", "-", "Encoder input encIn0");
         var __EncIn1 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.EncIn1 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "EncIn1", "-", "Encoder input encIn1");
         var __EncIn2 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.EncIn2 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "EncIn2", "-", "Encoder input encIn2");
         var __EncIn3 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.EncIn3 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "EncIn3", "-", "Encoder input encIn3");
         var __OptionEncIn0 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.OptionEncIn0 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "OptionEncIn0", "-", "Option module input encIn0, if applicable");
         var __OptionEncIn1 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.OptionEncIn1 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "OptionEncIn1", "-", "Option module input encIn1, if applicable");
         var __OptionEncIn2 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.OptionEncIn2 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "OptionEncIn2", "-", "Option module input encIn2, if applicable");
         var __OptionEncIn3 = AddTamReadonlyRegister<bool>((needsShadow ? shadow.OptionEncIn3 : null), needsShadow, (access & RegisterAccess.Read), System.ComponentModel.EditorBrowsableState.Always, "OptionEncIn3", "-", "Option module input encIn3, if applicable");
      }

      internal static DigitalInputBits CreateDigitalInputBits(RegisterComposite parent, DigitalInputBits shadow, bool needsShadow, uint offset, RegisterAccess access, EditorBrowsableState browsableState, string name, string unit, string description, params RegisterTagAttribute[] tags) {
         if (shadow == null && needsShadow) {
            shadow = new DigitalInputBits(parent, null, offset, (access & RegisterAccess.Read), browsableState, name, unit, "<Shadow>", tags);
            offset += shadow.SingleSize;
         }
         return new DigitalInputBits(parent, shadow, offset, access, browsableState, name, unit, description, tags);
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Digital input 1")]
      public ITamReadonlyRegister<bool> DigIn1 {
         get {
            ((IRegisterComposite)this).TryGetNode("DigIn1", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Digital input 2")]
      public ITamReadonlyRegister<bool> DigIn2 {
         get {
            ((IRegisterComposite)this).TryGetNode("DigIn2", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Digital input 3")]
      public ITamReadonlyRegister<bool> DigIn3 {
         get {
            ((IRegisterComposite)this).TryGetNode("DigIn3", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Digital input 4")]
      public ITamReadonlyRegister<bool> DigIn4 {
         get {
            ((IRegisterComposite)this).TryGetNode("DigIn4", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Digital input 5")]
      public ITamReadonlyRegister<bool> DigIn5 {
         get {
            ((IRegisterComposite)this).TryGetNode("DigIn5", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Digital input 6")]
      public ITamReadonlyRegister<bool> DigIn6 {
         get {
            ((IRegisterComposite)this).TryGetNode("DigIn6", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), System.ComponentModel.Description("Padding")]
      public ITamReadonlyRegister<uint> Pad6and7 {
         get {
            ((IRegisterComposite)this).TryGetNode("Pad6and7", out var __result);
            return __result as ITamReadonlyRegister<uint>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Encoder input encIn0")]
      public ITamReadonlyRegister<bool> EncIn0 {
         get {
            ((IRegisterComposite)this).TryGetNode("EncIn0", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Encoder input encIn1")]
      public ITamReadonlyRegister<bool> EncIn1 {
         get {
            ((IRegisterComposite)this).TryGetNode("EncIn1", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Encoder input encIn2")]
      public ITamReadonlyRegister<bool> EncIn2 {
         get {
            ((IRegisterComposite)this).TryGetNode("EncIn2", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Encoder input encIn3")]
      public ITamReadonlyRegister<bool> EncIn3 {
         get {
            ((IRegisterComposite)this).TryGetNode("EncIn3", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Option module input encIn0, if applicable")]
      public ITamReadonlyRegister<bool> OptionEncIn0 {
         get {
            ((IRegisterComposite)this).TryGetNode("OptionEncIn0", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Option module input encIn1, if applicable")]
      public ITamReadonlyRegister<bool> OptionEncIn1 {
         get {
            ((IRegisterComposite)this).TryGetNode("OptionEncIn1", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Option module input encIn2, if applicable")]
      public ITamReadonlyRegister<bool> OptionEncIn2 {
         get {
            ((IRegisterComposite)this).TryGetNode("OptionEncIn2", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      [System.ComponentModel.Browsable(false), System.ComponentModel.Description("Option module input encIn3, if applicable")]
      public ITamReadonlyRegister<bool> OptionEncIn3 {
         get {
            ((IRegisterComposite)this).TryGetNode("OptionEncIn3", out var __result);
            return __result as ITamReadonlyRegister<bool>;
         }
      }

      public override uint ShadowOffset {
         get {
            IRegisterComponent __shadow = shadow;
            return __shadow.Offset;
         }
      }
   }
}
